/*
 * Lists the connectivity kinds, where Description attributes give the display text.
 */
using System.ComponentModel;

namespace Galdelin.Domain.Enums
{
	public enum EConnectivity
	{
		/// <summary>
		/// The identifier cannot start with a digit, so the "4G" text is held in the Description.
		/// </summary>
		[Description("4G")]
		FourG,
		LoRaWAN,
		[Description("LoRaWAN + DETECTOR")]
		LoRaWAN_DETECTOR
	}
}
