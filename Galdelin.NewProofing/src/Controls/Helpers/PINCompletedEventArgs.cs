/*
 * Event data carrying a PIN string, set at construction and writable afterwards.
 */
namespace Galdelin.NewProofing.Controls.Helpers;

public class PINCompletedEventArgs : EventArgs
{
	public string PIN { get; set; }

	public PINCompletedEventArgs(string pin)
	{
		PIN = pin;
	}
}
