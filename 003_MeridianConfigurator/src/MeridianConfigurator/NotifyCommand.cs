/*
 * Notification kinds; their numeric values are 0 to 3 in declaration order.
 */
namespace MeridianConfigurator {
	public enum NotifyCommand {
		Connected,
		SentData,
		ReceivedData,
		Error
	}
}
