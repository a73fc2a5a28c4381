// Stand-in for Mitov.SignalLab.GenericReal (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class GenericReal : CommonRealFilter
    {
        public GenericReal(global::System.ComponentModel.IContainer arg0) { }
        public event global::Mitov.SignalLab.ProcessRealNotify ProcessData;
        public void SendData(global::Mitov.SignalLab.RealBuffer arg0) { }
        public void SendStartCommand(int arg0) { }
    }
}
