// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Travelport.TravelData
{
    public class BookingFile
    {
        public string RecordLocator { get; set; }
        public string IataNumber { get; set; }
        public List<Segment> Segments { get; set; } = new List<Segment>();
        public List<AirSegment> AirSegments { get; set; } = new List<AirSegment>();
        public List<CarRentalSegment> CarRentalSegments { get; set; } = new List<CarRentalSegment>();
        public List<HotelSegment> HotelSegments { get; set; } = new List<HotelSegment>();
        public ReadOnlyCollection<Person> Passengers { get; set; } = new ReadOnlyCollection<Person>(new List<Person>());
        public ReadOnlyCollection<AirFiledFareQuote> FiledFares { get; set; } = new ReadOnlyCollection<AirFiledFareQuote>(new List<AirFiledFareQuote>());
        public Address DeliveryAddress { get; set; }
        public Address CustomerAddress { get; set; }
        public List<BookingFileEmailAddress> EmailAddresses { get; set; } = new List<BookingFileEmailAddress>();
        public List<BookingFilePhone> PhoneNumbers { get; set; } = new List<BookingFilePhone>();
        public FormOfPayment FormOfPayment { get; set; }
        public List<BookingFileRemark> GeneralRemarks { get; set; } = new List<BookingFileRemark>();
        public List<BookingFileInvoiceRemark> InvoiceRemarks { get; set; } = new List<BookingFileInvoiceRemark>();
    }

    public enum SegmentType
    {
        Air,
        Car,
        Cruise,
        Hotel,
        OtherService
    }

    public class Segment
    {
        public SegmentType SegmentType { get; set; }
        public int SegmentNumber { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
    }

    public class AirSegment : Segment
    {
        public AirSegment()
        {
            SegmentType = SegmentType.Air;
        }

        public PlaceInformation Origin { get; set; }
        public PlaceInformation Destination { get; set; }
        public bool Connection { get; set; }
    }

    public class CarRentalSegment : Segment
    {
        public CarRentalSegment()
        {
            SegmentType = SegmentType.Car;
        }

        public PlaceInformation Location { get; set; }
        public double ApproximateTotalAmount { get; set; }
        public MonetaryAmount RateTotal { get; set; }
    }

    public class HotelSegment : Segment
    {
        public HotelSegment()
        {
            SegmentType = SegmentType.Hotel;
        }

        public PlaceInformation PropertyLocation { get; set; }
        public List<OptionalDataItem> OptionalData { get; set; } = new List<OptionalDataItem>();
    }

    public class OtherSegment : Segment
    {
        public OtherSegment()
        {
            SegmentType = SegmentType.OtherService;
        }

        public string SegmentSubtype { get; set; }
        public string Description { get; set; }
    }

    public class PlaceInformation
    {
        public string Code { get; set; }
        public string CountryCode { get; set; }
    }

    public class MonetaryAmount
    {
        public CurrencyInformation Currency { get; set; }
    }

    public class OptionalDataItem
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public enum PassengerType
    {
        Adult,
        Child,
        Infant
    }

    public class Person
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string NameRemark { get; set; }
        public PassengerType PassengerType { get; set; }
    }

    public class AirFiledFareQuote
    {
        public List<Segment> Segments { get; set; } = new List<Segment>();
        public List<AirFare> Fares { get; set; } = new List<AirFare>();
    }

    public class AirFare
    {
        public List<Person> Passengers { get; set; } = new List<Person>();
        public double TotalAmount { get; set; }
    }

    public enum AddressType
    {
        Passenger
    }

    public class Address
    {
        public Address(string cityAndCountry, string name, string countryCode, string postalCode, string street, AddressType type)
        {
            CityAndCountry = cityAndCountry;
            Name = name;
            CountryCode = countryCode;
            PostalCode = postalCode;
            Street = street;
        }

        public string Name { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string CityAndCountry { get; set; }
        public string CountryCode { get; set; }
        public string State { get; set; }
    }

    public class BookingFileEmailAddress
    {
        public BookingFileEmailAddress(string address, bool isToAddress)
        {
            Address = address;
            IsToAddress = isToAddress;
        }

        public string Address { get; set; }
        public bool IsToAddress { get; set; }
    }

    public class BookingFilePhone
    {
        public string PhoneNumber { get; set; }
    }

    public class BookingFileRemark
    {
        public BookingFileRemark(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public enum InvoiceRemarksType
    {
        Invoice
    }

    public class BookingFileInvoiceRemark
    {
        public BookingFileInvoiceRemark(InvoiceRemarksType type, string text)
        {
            Type = type;
            Text = text;
        }

        public InvoiceRemarksType Type { get; }
        public string Text { get; }
    }

    public enum TypeOfPayment
    {
        Cash,
        CreditCard
    }

    public enum CreditCardIssuer
    {
        Invalid,
        MasterCard,
        AmericanExpress,
        DinersClub,
        Discover
    }

    public class CreditCard
    {
        internal readonly CreditCardIssuer Issuer;
        internal readonly string Number;
        internal readonly int ExpirationMonth;
        internal readonly int ExpirationYear;
        internal readonly string Cardholder;
        internal readonly string SecurityCode;

        public CreditCard(CreditCardIssuer issuer, string number, int expMonth, int expYear, string cardholder, string securityCode)
        {
            Issuer = issuer;
            Number = number;
            ExpirationMonth = expMonth;
            ExpirationYear = expYear;
            Cardholder = cardholder;
            SecurityCode = securityCode;
        }
    }

    public class FormOfPayment
    {
        private readonly TypeOfPayment type;
        private readonly CreditCard card;

        public FormOfPayment(TypeOfPayment type, CreditCard card)
        {
            this.type = type;
            this.card = card;
        }

        public bool TypeOfPaymentIsCredit
        {
            get { return type == TypeOfPayment.CreditCard; }
        }

        public bool TypeOfPaymentIsCash
        {
            get { return type == TypeOfPayment.Cash; }
        }

        // Issuer codes as the terminal writes them (CA, AX, DC, DS).
        public string IssuerCode
        {
            get
            {
                switch (card.Issuer)
                {
                    case CreditCardIssuer.MasterCard: return "CA";
                    case CreditCardIssuer.AmericanExpress: return "AX";
                    case CreditCardIssuer.DinersClub: return "DC";
                    case CreditCardIssuer.Discover: return "DS";
                }
                return string.Empty;
            }
        }

        public string CardSecurityCode
        {
            get { return card.SecurityCode; }
        }

        public string CreditCardNumber
        {
            get { return card.Number; }
        }

        public string CreditCardCardholder
        {
            get { return card.Cardholder; }
        }

        // A two-digit year is taken as 20yy; the date is the first day of the expiry month.
        public DateTime CreditCardExpirationDate
        {
            get { return new DateTime(card.ExpirationYear < 100 ? 2000 + card.ExpirationYear : card.ExpirationYear, card.ExpirationMonth, 1); }
        }
    }

    public class AgencyInformation
    {
        public string IsoCountryCode { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
        public string ZipCode { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string State { get; set; } = string.Empty;
        public CountryInformation Country { get; set; } = new CountryInformation();
    }

    public class CountryInformation
    {
        public string Name { get; set; } = string.Empty;
        public CurrencyInformation Currency { get; set; } = new CurrencyInformation();
    }

    public class CurrencyInformation
    {
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
    }

    public class SessionAreaInformation
    {
        public string SignOnIdentifier { get; set; } = string.Empty;
    }
}
