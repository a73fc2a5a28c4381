namespace RadioControl {
    public partial class MainForm9 : global::System.Windows.Forms.Form, IRecordStore {

        public void OnTimerElapsed5(object sender , System.Timers.ElapsedEventArgs e) { 
            radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}
