using System;

namespace RadioControl
{
	public class StatusNotifier
	{
		public void RaiseStatusChanged()
		{
			// This does nothing when there are no subscribers, and handlers
			// receive null unless PendingArgs was set.
			this.StatusChanged?.Invoke(this, this.PendingArgs);
		}

		public event StatusNotifier.StatusChangedHandler StatusChanged;

		public EventArgs PendingArgs = null;

		public delegate void StatusChangedHandler(StatusNotifier sender, EventArgs e);
	}
}
