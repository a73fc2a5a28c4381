// Stand-in for Vcl.VclControl (Mitov, not served by NuGet): the base of the Mitov display
// controls. It joins the form's component container and takes the designer's initialisation
// calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Vcl
{
    public class VclControl : Control, ISupportInitialize
    {
        public VclControl(IContainer container)
        {
            container?.Add(this);
        }

        public VclBinaryData InternalData { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }
}
