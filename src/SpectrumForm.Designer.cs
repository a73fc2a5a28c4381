using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class SpectrumForm : System.Windows.Forms.Form
	{

		#region C#

		public void SelectCaptureDevice()
		{
			if (samplingRate == 2000000)
			{
			}
			else if (samplingRate == 192000)
			{
				try
				{
					if (audioInMain.Opened)
					{
						audioInMain.Close();
					}
					bool selected = ((Mitov.AudioLab.DSDevice)audioInMain.AudioCaptureDevice).ShowDeviceSelctDialog();
					if ((((Mitov.AudioLab.DSDevice)audioInMain.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(703)) || (((Mitov.AudioLab.DSDevice)audioInMain.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(712)) || string.IsNullOrEmpty(((Mitov.AudioLab.DSDevice)audioInMain.AudioCaptureDevice).DeviceName))
					{
						System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(727));
						ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						ElmeLix.Properties.Settings.Default.ASIODeviceName = ((Mitov.AudioLab.DSDevice)audioInMain.AudioCaptureDevice).DeviceName;
						ElmeLix.Properties.Settings.Default.Save();

						bool opened = audioInMain.Open();
						audioInMain.Enabled = true;
					}
				}
				catch (Exception)
				{
					ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
				}
			}
			else if (samplingRate == 96000)
			{
				try
				{
					if (audioIn96k.Opened)
					{
						audioIn96k.Close();
					}
					bool selected = ((Mitov.AudioLab.DSDevice)audioIn96k.AudioCaptureDevice).ShowDeviceSelctDialog();
					if ((((Mitov.AudioLab.DSDevice)audioIn96k.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(703)) || (((Mitov.AudioLab.DSDevice)audioIn96k.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(712)) || string.IsNullOrEmpty(((Mitov.AudioLab.DSDevice)audioIn96k.AudioCaptureDevice).DeviceName))
					{
						System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(727));
						ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						ElmeLix.Properties.Settings.Default.ASIODeviceName = ((Mitov.AudioLab.DSDevice)audioIn96k.AudioCaptureDevice).DeviceName;
						ElmeLix.Properties.Settings.Default.Save();

						bool opened = audioIn96k.Open();
						audioIn96k.Enabled = true;
					}
				}
				catch (Exception)
				{
					ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
				}
			}
			else if (samplingRate == 48000)
			{
				try
				{
					if (audioIn48k.Opened)
					{
						audioIn48k.Close();
					}
					((Mitov.AudioLab.DSDevice)audioIn48k.AudioCaptureDevice).ShowDeviceSelctDialog();
					if ((((Mitov.AudioLab.DSDevice)audioIn48k.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(703)) || (((Mitov.AudioLab.DSDevice)audioIn48k.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(712)) || string.IsNullOrEmpty(((Mitov.AudioLab.DSDevice)audioIn48k.AudioCaptureDevice).DeviceName))
					{
						System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(727));
						ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						ElmeLix.Properties.Settings.Default.ASIODeviceName = ((Mitov.AudioLab.DSDevice)audioIn48k.AudioCaptureDevice).DeviceName;
						ElmeLix.Properties.Settings.Default.Save();

						audioIn48k.Open();
						audioIn48k.Enabled = true;
					}
				}
				catch (Exception)
				{
					ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
				}
			}
			else if (samplingRate == 44100)
			{
				try
				{
					if (audioIn44k.Opened)
					{
						audioIn44k.Close();
					}
					bool selected = ((Mitov.AudioLab.DSDevice)audioIn44k.AudioCaptureDevice).ShowDeviceSelctDialog();
					if ((((Mitov.AudioLab.DSDevice)audioIn44k.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(703)) || (((Mitov.AudioLab.DSDevice)audioIn44k.AudioCaptureDevice).DeviceName == EmbeddedStrings.ReadString(712)) || string.IsNullOrEmpty(((Mitov.AudioLab.DSDevice)audioIn44k.AudioCaptureDevice).DeviceName))
					{
						System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(727));
						ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						ElmeLix.Properties.Settings.Default.ASIODeviceName = ((Mitov.AudioLab.DSDevice)audioIn44k.AudioCaptureDevice).DeviceName;
						ElmeLix.Properties.Settings.Default.Save();

						audioIn44k.Open();
						audioIn44k.Enabled = true;
					}
				}
				catch (Exception)
				{
					ElmeLix.Properties.Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
				}
			}
		}

		public void OpenCaptureForRate()
		{
			try
			{
				if (samplingRate == 2000000)
				{
				}
				else if (samplingRate != 250000)
				{
					if (samplingRate == 192000)
					{
						bool opened = audioInMain.Open();
					}
					else if (samplingRate == 96000)
					{
						bool opened = audioIn96k.Open();
					}
					else if (samplingRate == 48000)
					{
						audioIn48k.Open();
					}
					else if (samplingRate == 44100)
					{
						bool opened = audioIn44k.Open();
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(158172) + ex);

			}
		}
		#endregion

	}
}
