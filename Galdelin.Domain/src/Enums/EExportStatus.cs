/*
 * Lists the possible outcomes of an export, success or failure.
 */
namespace Galdelin.Domain.Enums;

public enum EExportStatus
{
    Succesful,
    Failed
}
