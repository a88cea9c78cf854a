/*
 * Lists the report kinds, with NONE as the default.
 */
namespace Galdelin.Domain.Enums.Reports;

public enum EReportType
{
    NONE,
    TAG_POSITION,
    MILEAGE_REGISTRATION,
    WORKING_HOURS,
    CO2_EMISSIONS,
	RIDES_MAP,
    ACTIVITY
}
