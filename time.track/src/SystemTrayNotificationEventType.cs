namespace time.track
{
	/// <summary>
	/// The notice states a SystemTrayNotificationEventArgs carries. No notice is raised in
	/// this build yet, so no state is named.
	/// </summary>
	public enum SystemTrayNotificationEventType
	{
	}
}
