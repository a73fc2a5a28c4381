/*
 * Writes a fixed message to radioLink.auxPort4 each time a timer elapses.
 */
using System;
using System.IO.Ports;
	using System.Windows.Forms;
	using System.Data.SQLite;
	using System.Timers;
	using Newtonsoft.Json;
	using System.ServiceProcess;
	using System.Runtime;
	using NAudio.Wave;
	
	namespace RadioControl
	{
		public partial class MainForm9 : Form, IRecordStore // MAIN FORM
		{
			public void OnTimerElapsed3(Object sender, ElapsedEventArgs e) 
			{
				// Each tick writes ifGeneralInfo followed by embedded string 18086 as a single
				// concatenated string.
				radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
			}
		}
	}
