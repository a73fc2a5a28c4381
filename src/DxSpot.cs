/*
 * Holds one spot's details as plain strings. Each property's getter and setter pass the value
 * straight through, with no parsing, validation or null check.
 */
using System.Diagnostics;

namespace RadioControl
{
	public class DxSpot
	{
		/// <summary>
		/// The backing fields are hidden from the debugger, so watch windows show only the
		/// properties and not each value twice.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string call;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string spotter;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string comment;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string freq;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string band;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dxccCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string date;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string entity;

		public string Call
		{
			get
			{
				return call;
			}
			set
			{
				call = value;
			}
		}

		public string Spotter
		{
			get
			{
				return spotter;
			}
			set
			{
				spotter = value;
			}
		}

		public string Comment
		{
			get
			{
				return comment;
			}
			set
			{
				comment = value;
			}
		}

		/// <summary>
		/// Frequency is kept as text, so callers that compare or sort spots by it must parse it
		/// themselves.
		/// </summary>
		public string Freq
		{
			get
			{
				return freq;
			}
			set
			{
				freq = value;
			}
		}

		public string Band
		{
			get
			{
				return band;
			}
			set
			{
				band = value;
			}
		}

		public string DxccCode
		{
			get
			{
				return dxccCode;
			}
			set
			{
				dxccCode = value;
			}
		}

		/// <summary>
		/// Date is also plain text, and no format is enforced here.
		/// </summary>
		public string Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}

		public string Entity
		{
			get
			{
				return entity;
			}
			set
			{
				entity = value;
			}
		}
	}
}
