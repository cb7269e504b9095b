/*
 * Event data carrying one notification state. The state is fixed when the object is built and
 * handlers can only read it, through State.
 */
using System;

namespace time.track
{
	public class SystemTrayNotificationEventArgs : EventArgs
	{
		private readonly SystemTrayNotificationEventType state;

		public SystemTrayNotificationEventType State
		{
			get
			{
				return state;
			}
		}

		public SystemTrayNotificationEventArgs(SystemTrayNotificationEventType state)
		{
			this.state = state;
		}
	}
}
