namespace Dorvarex.Entity
{
    using System.Collections.Generic;

    /// <summary>
    /// Cette classe contient les differentes actions possibles avec le PNR après une recherhe de devis ou la creation d'une police d'assurance
    /// </summary>
    public class Policy
{

    public string PNRnumber { get; set; }
    public string SubscriberName { get; set; }
    public string companyCode { get; set; }
    public string InsuranceCopanyCodeName { get; set; }
    public string productCode { get; set; }
    public string InsuranceProductCodeName { get; set; }
    public string CityCode { get; set; }
    public string CurrencyUsed { get; set; }
    public string TotalPremiumAmount { get; set; }
    public string TripPriceIncludingInsurance { get; set; }
    public string SubscriptionDate { get; set; }
    public string ConfirmationNumber { get; set; }
    public string PolicyState { get; set; }
    /// <summary>
    /// Each entry carries that passenger's policy number and amounts.
    /// </summary>
    public List<PassengerPolicy> PassengersList { get; set; }
    public string departureDate { get; set; }
    public string arrivalDate { get; set; }
    public string departureAirport { get; set; }
    public string arrivalAirport { get; set; }
    public string idTransaction { get; set; }

    }
}
