namespace Galdelin.Domain.Enums
{
	/// <summary>
	/// This type is used to define the type of push notification.
	/// </summary>
	public enum EPushNotificationType
	{
		/// <summary>
		/// Custom is 0, the default.
		/// </summary>
		Custom,

		AlarmDelayFilter
	}
}
