/*
 * Checks how ObjectIconMapper adds a colour suffix to an icon path from the device types, the
 * ignition state and the speed, and that an empty path is rejected.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Mappers.Objects;

namespace Galdelin.Domain.Tests;

/// <summary>
/// ObjectIconMapper's colour rules.
/// </summary>
public class ObjectIconMapperTests
{
    /// <summary>
    /// Read from the rows: Tape without GALDELIN_I gives purple; with GALDELIN_I, ignition on gives
    /// green, ignition off gives orange at speed 12 but red at 10 or with no speed, and unknown
    /// ignition gives grey; no types with ignition on also gives green.
    /// </summary>
    [Theory]
    [InlineData(new[] { EDeviceType.Tape }, true, null, "icons/car-purple.png")]
    [InlineData(new[] { EDeviceType.Tape, EDeviceType.Badge }, null, null, "icons/car-purple.png")]
    [InlineData(new[] { EDeviceType.Tape, EDeviceType.GALDELIN_I }, true, null, "icons/car-green.png")]
    [InlineData(new EDeviceType[0], true, null, "icons/car-green.png")]
    [InlineData(new[] { EDeviceType.GALDELIN_I }, false, 12.0, "icons/car-orange.png")]
    [InlineData(new[] { EDeviceType.GALDELIN_I }, false, 10.0, "icons/car-red.png")]
    [InlineData(new[] { EDeviceType.GALDELIN_I }, false, null, "icons/car-red.png")]
    [InlineData(new[] { EDeviceType.GALDELIN_I }, null, 50.0, "icons/car-grey.png")]
    public void MapIcon_AddsTheColourSuffix(EDeviceType[] types, bool? ignitionOn, double? speed, string expected)
    {
        Assert.Equal(expected, ObjectIconMapper.MapIcon("icons/car.png", types, ignitionOn, speed).ToString());
    }

    [Fact]
    public void MapIcon_EmptyUrl_Throws()
    {
        Assert.Throws<ArgumentException>(() => { ObjectIconMapper.MapIcon("", [EDeviceType.GALDELIN_I]); });
    }
}
