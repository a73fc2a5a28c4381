/*
 * Bundles an exception with its spot. Only this assembly sets the fields, while outside code reads
 * Spot and Error.
 */
using System;

namespace RadioControl
{
	internal class LoadErrorEventArgs : EventArgs
	{
		internal Exception ErrorDetail;

		internal DxSpot SpotInfo;

		internal DateTime ReceivedAt;

		internal DateTime ParsedAt;

		internal LoadErrorEventArgs()
		{
		}

		public DxSpot Spot => SpotInfo;

		public Exception Error => ErrorDetail;
	}
}
