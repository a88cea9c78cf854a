/*
 * One location fix: its provider, optional coordinates, altitude and their accuracies, and a date.
 * It also holds an optional resolved address and country, plus the reverse-geocoding provider that
 * produced them.
 */
using Galdelin.Domain.Enums;
using System;

namespace Galdelin.Domain.Data.Location
{
    public class LocationInfo
    {
        public LocationProvider LocationProvider { get; set; }
        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public double? Accuracy { get; set; }

        public double? Altitude { get; set; }

        public double? AltitudeAccuracy { get; set; }
        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }

        public string ResolvedAddress { get; set; }

        public string Country { get; set; }

        public ELocationProvider? ReverseGeocodingProvider { get; set; }
    }
}
