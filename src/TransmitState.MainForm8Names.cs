using System.Threading.Tasks;

namespace RadioControl
{
    public static partial class TransmitState
    {
        // The names under which MainForm8 sets the received audio's gains.
        public static int SubAudioGain { get => SecondaryGain; set => SecondaryGain = value; }
    }
}
