/*
 * Vehicle details looked up for a licence plate.
 */
namespace Galdelin.NewProofing.Models
{
    public class SearchLicensePlateModel
    {
        public string LicensePlate { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// The nullable counts stay null when a value is absent, while fuel consumption figures and
        /// the build year are kept as text.
        /// </summary>
        public int? Seats { get; set; }
        public int? Cylinders { get; set; }
        public int? CylindersCapacity { get; set; }
        public string EnergyRating { get; set; }
        public string FuelType { get; set; }
        public string FuelConsumptionCity { get; set; }
        public string FuelConsumptionHighway { get; set; }
        public string FuelConsumptionAverage { get; set; }
        public string BuiltYear { get; set; }
        public int? CO2 { get; set; }
    }
}
