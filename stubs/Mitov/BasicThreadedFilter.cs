// Stand-in for Mitov.SignalLab.BasicThreadedFilter (Mitov SignalLab, not served by NuGet): only
// what the project calls. The base of the signal components; this stand-in processes each block
// in the thread that sends it, so Threading is a setting kept, not a worker.
namespace Mitov.SignalLab
{
    public class BasicThreadedFilter : Vcl.VclComponent
    {
        public BasicThreadedFilter(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public Threading Threading { get; set; }

        /// <summary>Hooks a sink pin of this component to the method that takes its blocks.</summary>
        internal static OpenWire.Proxy.SinkPin Hook(OpenWire.Proxy.SinkPin pin, System.Action<object> onData, System.Action<double> onStart = null)
        {
            if (pin != null)
            {
                pin.OnData = onData;
                pin.OnStart = onStart;
            }
            return pin;
        }
    }
}
