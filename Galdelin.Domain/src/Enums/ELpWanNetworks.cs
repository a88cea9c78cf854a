/*
 * Lists the LPWAN networks. NNNCO is pinned to 7, so no member has the value 6, and COMSOL through
 * NETMORE run from 8 to 18.
 */
namespace Galdelin.Domain.Enums;

public enum ELpWanNetworks
{
	STOCK,
	PROXIMUS,
	KPN,
	TTN,
	HELIUM,
	OBJENIOUS,
	NNNCO = 7,
	COMSOL,
	SWISSCOM,
	DIGITA,
	ORANGE,
	COMCAST,
	EVERYNET,
	SENET,
	CRA,
	SIGFOX,
	TTI,
	NETMORE
}
