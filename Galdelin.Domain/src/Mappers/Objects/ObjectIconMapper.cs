/*
 * Builds a coloured variant of an object's icon URL by appending a suffix to the file name from
 * device types and vehicle state.
 */
using Galdelin.Domain.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Galdelin.Domain.Mappers.Objects
{
    public static class ObjectIconMapper
    { 
        public static ReadOnlySpan<char> MapIcon(string iconUrl, IList<EDeviceType> deviceTypes, bool? ignitionOn = null, double? lastReportedSpeed = null)
        {
            // The name is read twice: this copy is the search text for Replace, while the next
            // becomes the suffixed replacement.
            var filename = Path.GetFileNameWithoutExtension(iconUrl);
            
            var newFilename = Path.GetFileNameWithoutExtension(iconUrl);
            // A non-empty list of only Tape or Badge devices gives purple. An empty list falls
            // through to the ignition rules.
            if (deviceTypes.Any() && deviceTypes.All(x => x == EDeviceType.Tape || x == EDeviceType.Badge))
                newFilename += "-purple";
            else
                newFilename += ignitionOn switch
                {
                    true => "-green",
                    false => lastReportedSpeed switch
                    {
                        > 10 => "-orange",
                        _ => "-red"
                    },
                    null => "-grey"
                };
            
            // Replaces every occurrence of the bare name, e.g. "/icons/car.png" becomes
            // "/icons/car-green.png" when ignition is on; speed 12 with ignition off gives orange,
            // and speed 10 or null gives red.
            return iconUrl.Replace(filename, newFilename);
        }
    }
}
