// Stand-in for Vcl.VclComponent (Mitov, not served by NuGet): the base of the non-visual Mitov
// components. It joins the form's component container and takes the designer's initialisation
// calls.
using System.ComponentModel;

namespace Vcl
{
    public class VclComponent : Component, ISupportInitialize
    {
        public VclComponent()
        {
        }

        public VclComponent(IContainer container)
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
