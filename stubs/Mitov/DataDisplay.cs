// Stand-in for Mitov.PlotLab.DataDisplay (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DataDisplay : global::Vcl.VclControl
    {
        public DataDisplay(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public uint RefreshInterval { get; set; }
        public global::Mitov.PlotLab.DisplayTitle Title { get; set; } = new global::Mitov.PlotLab.DisplayTitle();
        public global::Mitov.PlotLab.DisplayToolBar ToolBar { get; set; } = new global::Mitov.PlotLab.DisplayToolBar();
        public global::Mitov.PlotLab.DisplayTrails Trails { get; set; } = new global::Mitov.PlotLab.DisplayTrails();
        public global::Mitov.PlotLab.DisplayZoom Zooming { get; set; } = new global::Mitov.PlotLab.DisplayZoom();
        public new event System.EventHandler MouseDoubleClick;
        public event System.EventHandler<global::Mitov.PlotLab.ZoomChangedEventArgs> ZoomChanged;

        /// <summary>Zooms the view to the given X and Y ranges.</summary>
        public void ZoomTo(double xMin, double xMax, double yMin, double yMax)
        {
            if (Zooming != null)
            {
                Zooming.XMin = xMin;
                Zooming.XMax = xMax;
                Zooming.YMin = yMin;
                Zooming.YMax = yMax;
            }
            Invalidate();
            OnZoomChanged();
        }

        /// <summary>Raises ZoomChanged, as each change of the view's zoom does.</summary>
        protected void OnZoomChanged()
        {
            ZoomChanged?.Invoke(this, new global::Mitov.PlotLab.ZoomChangedEventArgs());
        }

        protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            MouseDoubleClick?.Invoke(this, e);
        }
    }
}
