/*
 * Exposes a set of static string and double properties, each of which reads and writes one static
 * field of the form, so any code can get or set these values without a form instance. It also
 * checks whether a point lies inside any attached screen. The StateChanged event gets custom add
 * and remove accessors that update the shared connectionState delegate field through a
 * compare-and-swap retry loop, so handlers can be attached or detached from several threads
 * without a lock.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IRecordStore
	{
		#region Properties
		/// <summary>
		/// Static, so one value is shared by every MainForm6 instance and can be read before any
		/// form exists; the setter stores whatever it is given, null included, with no checks, and
		/// every property below follows the same pattern.
		/// </summary>
		public static string RadioInformation1
		{
			get { return manualUrl; }
			set { manualUrl = value; }
		}
		public static string RadioInformation2
		{
			get { return forumUrl; }
			set { forumUrl = value; }
		}
		public static string RadioInformation3
		{
			get { return radioInformation3Value; }
			set { radioInformation3Value = value; }
		}
		public static string RadioInformation4
		{
			get { return companyName; }
			set { companyName = value; }
		}
		public static string RadioInformation5
		{
			get { return productName; }
			set { productName = value; }
		}
		public static string RadioInformation6
		{
			get { return applicationTitle; }
			set { applicationTitle = value; }
		}
		public static string RadioInformation7
		{
			get { return radioInformation7Value; }
			set { radioInformation7Value = value; }
		}
		public static string riRadioInformation_A
		{
			get { return radioInformationAValue; }
			set { radioInformationAValue = value; }
		}
		public static string ReadMeter0
		{
			get { return readMeter0Value; }
			set { readMeter0Value = value; }
		}
		public static string ReadMeter1
		{
			get { return connectFailedText; }
			set { connectFailedText = value; }
		}
		public static string ReadMeter2
		{
			get { return readMeter2Value; }
			set { readMeter2Value = value; }
		}
		public static string Meter3Reading
		{
			get { return busyText; }
			set { busyText = value; }
		}
		public static string Meter4Reading
		{
			get { return doneText; }
			set { doneText = value; }
		}
		public static string Meter5Reading
		{
			get { return cancelText; }
			set { cancelText = value; }
		}
		public static string ReadMeter6
		{
			get { return confirmText; }
			set { confirmText = value; }
		}
		public static string ReadMeter7
		{
			get { return promptText; }
			set { promptText = value; }
		}
		public static string ReadMeter8
		{
			get { return readMeter8Value; }
			set { readMeter8Value = value; }
		}
		public static string rsRadioStatus
		{
			get { return failureText; }
			set { failureText = value; }
		}
		public static string rtClarifierStatus
		{
			get { return receiveClarifierStatusValue; }
			set { receiveClarifierStatusValue = value; }
		}
		public static string scScan
		{
			get { return retryText; }
			set { retryText = value; }
		}
		public static string sdQSKDelay
		{
			get { return idleText; }
			set { idleText = value; }
		}
		/// <summary>
		/// One of three double-valued properties; like the string ones, it passes the value
		/// straight to and from its field with no rounding or range check.
		/// </summary>
		public static double shiftValue
		{
			get { return refreshInterval; }
			set { refreshInterval = value; }
		}
		public static string shWidth
		{
			get { return exitText; }
			set { exitText = value; }
		}
		public static string shSubWidth
		{
			get { return loadingText; }
			set { loadingText = value; }
		}
		public static string smSMeter
		{
			get { return savingText; }
			set { savingText = value; }
		}
		public static string smSubSMeter
		{
			get { return subSignalMeterValue; }
			set { subSignalMeterValue = value; }
		}
		public static string smhHighResSMeter
		{
			get { return highResSignalMeterValue; }
			set { highResSignalMeterValue = value; }
		}
		public static string sqSquelch
		{
			get { return columnHeader; }
			set { columnHeader = value; }
		}
		public static string sqSubSquelch
		{
			get { return rowHeader; }
			set { rowHeader = value; }
		}
		public static string tsTXWStatus
		{
			get { return groupHeader; }
			set { groupHeader = value; }
		}
		public static string txSet
		{
			get { return sectionHeader; }
			set { sectionHeader = value; }
		}
		public static string ulUnlockPLLStatus
		{
			get { return noteText; }
			set { noteText = value; }
		}
		public static string voxDelay
		{
			get { return tipText; }
			set { tipText = value; }
		}
		public static string voxGain
		{
			get { return linkText; }
			set { linkText = value; }
		}
		public static string voxStatus
		{
			get { return hintText; }
			set { hintText = value; }
		}
		public static string vsVFOSelect
		{
			get { return placeholderText; }
			set { placeholderText = value; }
		}
		public static string xtClarifierStatus
		{
			get { return searchText; }
			set { searchText = value; }
		}
		public static string vfFilter
		{
			get { return filterText; }
			set { filterText = value; }
		}
		public static string vfSubFilter
		{
			get { return sortText; }
			set { sortText = value; }
		}
		public static string k3WriteCommand
		{
			get { return legendText; }
			set { legendText = value; }
		}
		public static string k3WriteModeCommand
		{
			get { return axisLabel; }
			set { axisLabel = value; }
		}
		public static string ftSplit
		{
			get { return deviceId; }
			set { deviceId = value; }
		}
		public static string bandwidth
		{
			get { return bandwidthValue2; }
			set { bandwidthValue2 = value; }
		}
		public static string subBandWidth
		{
			get { return scriptPath; }
			set { scriptPath = value; }
		}
		public static string ctcssTone
		{
			get { return ctcssToneValue; }
			set { ctcssToneValue = value; }
		}
		public static string dcsTone
		{
			get { return commandText; }
			set { commandText = value; }
		}
		public static double sculanSpan
		{
			get { return scopeSpanValue; }
			set { scopeSpanValue = value; }
		}
		/// <summary>
		/// Has its own field, separate from sculanSpan's, so setting one span leaves the other
		/// unchanged.
		/// </summary>
		public static double sculanSpanVFOB
		{
			get { return scopeSpanVfoBValue; }
			set { scopeSpanVfoBValue = value; }
		}
		public static string sculanMode
		{
			get { return currentFile; }
			set { currentFile = value; }
		}
		public static string stSplit
		{
			get { return lastError; }
			set { lastError = value; }
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Tests the point against the bounds of each screen Windows reports and stops at the first
		/// match.
		/// </summary>
		private bool IsPointOnScreen(Point point)
		{
			// All four comparisons are strict, so the point must lie inside a screen's rectangle,
			// not on its Left or Top edge; for bounds (0,0)-(1920,1080), the point (100,100)
			// returns true and (2000,100) fails this screen.
			foreach (Screen screen in Screen.AllScreens) if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom) return true;
			// Reached when no screen contains the point, which includes the case where
			// Screen.AllScreens is empty.
			return false;
		}
		#endregion
		/// <summary>
		/// Writes to connectionState go through Interlocked.CompareExchange instead of a lock, so
		/// concurrent subscribers cannot overwrite each other's change.
		/// </summary>
		public event MainForm6.ConnectionState2 StateChanged
		{
			add
			{
				MainForm6.ConnectionState2 current, previous;
				// Takes a snapshot of the current invocation list; the loop builds on this
				// snapshot and checks that it is still current before storing.
				current = connectionState;
				do
				{
					previous = current;
					// Delegates are immutable, so Combine returns a new list and leaves the
					// previous one untouched; when previous is null, the result is just value,
					// which makes the first handler the whole list.
					MainForm6.ConnectionState2 combined = (MainForm6.ConnectionState2)System.Delegate.Combine(previous, value);
					// Stores combined only if the field still holds previous, and returns the
					// value it found; if another thread changed the field in between, the loop
					// retries with that newer value so neither change is lost.
					current = System.Threading.Interlocked.CompareExchange<MainForm6.ConnectionState2>(ref connectionState, combined, previous);
				} while (!ReferenceEquals(current, previous));
			}
			remove
			{
				MainForm6.ConnectionState2 current, previous;
				current = connectionState;
				do
				{
					previous = current;
					// Remove takes out the last matching occurrence of value; it returns null when
					// that was the only handler and returns previous unchanged if value was never
					// subscribed.
					MainForm6.ConnectionState2 remaining = (MainForm6.ConnectionState2)System.Delegate.Remove(previous, value);
					// Same compare-and-swap as in add: the loop repeats until the field held
					// exactly the snapshot that remaining was built from.
					current = System.Threading.Interlocked.CompareExchange<MainForm6.ConnectionState2>(ref connectionState, remaining, previous);
				} while (!ReferenceEquals(current, previous));
			}
		}
	}
}
