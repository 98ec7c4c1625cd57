/*
 * A trip type code with start and end dates and an approximate double total.
 */
namespace Dorvarex.Entity
{
    using System;

    public class OtherTripType
    {
        public string TripTypeCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double ApproximateTotal { get; set; }
    }
}
