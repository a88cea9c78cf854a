/*
 * A Feature-shaped geozone whose geometry type defaults to "Polygon", with coordinates held as
 * lists of number pairs and optional radius and centre-point properties. Each nested object starts
 * non-null.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Geofencing
{
    public class GeozoneGeometry
    {
        public string Type { get; set; } = "Polygon";
        public List<List<double>> Coordinates { get; set; } = new();
    }

    public class GeozoneModel
    {
        public string Type { get; set; } = "Feature";
        public GeozoneGeometry Geometry { get; set; } = new();
        public GeozoneProperty Properties { get; set; } = new();
    }

    public class GeozoneProperty
    {
        public int? Radius { get; set; }
        public List<double> CenterPoint { get; set; }
    }
}
