/*
 * Lists the step sub-types in blocks of a hundred per group: configure, input, command and check.
 */
namespace Galdelin.Domain.Enums.Modules.Steps;
/// <summary>
/// The hundreds digit is not the EStepType value. ConfigureKey is 106, in the 100 block, while
/// EStepType.Configure is 200, and Check sub-types sit at 4xx while EStepType.Check is 100.
/// </summary>
public enum EStepSubType
{
    None = 0,

    // Configure
    ConfigureOperatingTime = 100,
    ConfigureClass5 = 101,
    ConfigurePlateLoose = 102,
    ConfigurePto = 103,
    ConfigurePz = 104,
    /// <summary>
    /// No member has the value 105.
    /// </summary>
    ConfigureKey = 106,
    ConfigureDevice = 107,

    // Input
    InputOperatingTime = 200,
    InputLojack = 201,
    InputPto = 202,
    InputRRS = 203,
    InputT4 = 204,
    InputTv01 = 205,
    GenericInput = 206,

    // Command
    CommandImmobilizerOn = 300,
    CommandImmobilizerOff = 301,
    CommandMoveDeviceFromMultiviewer = 302,
    CommandPoll = 303,

    // Check
    CheckEquals = 400,
    CheckGreaterThan = 401,
    CheckLessThan = 402,
    CheckExists = 403,
    CheckNotEquals = 404

}
