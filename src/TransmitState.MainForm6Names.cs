using System.Threading.Tasks;

namespace RadioControl
{
    // The names the mini radio window, MainForm6, uses for members of the network link.
    public static partial class TransmitState
    {
        public static int AfGain
        {
            get => PrimaryGain;
            set => PrimaryGain = value;
        }
    }
}
