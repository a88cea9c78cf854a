/*
 * Converts between plain strings and PiiString values in both directions.
 */
namespace Galdelin.Domain.PII;

public interface IPiiEncoder
{
	string ToSystemString(PiiString piiString);

	PiiString ToPiiString(string str);
}
