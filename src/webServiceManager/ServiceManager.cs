/*
 * Builds a user profile from the terminal session and checks it against a remote XML service, then
 * reads the current booking file into a pricing request. loadProfile fills the profile from
 * agency, session and culture settings and stores the agency code and sign-in in the shared Dico
 * store. It then calls chkWsXBE and, only if that passes, updateProfile, which overwrites
 * language, currency and licence fields with the server's reply. checkPNR uses fields that
 * updateProfile sets, such as LanguageCodeUsed for message keys and CurrencyCode as the conversion
 * target. It resets and refills the caller's passenger list, subscriber and pricing data through
 * ref parameters, and reports problems as localized text in checkPNRstatus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Travelport.TravelData;

namespace Dorvarex.webServiceManager
{
    partial class ServiceManager
    {

      /// <summary>
      /// Returns true only when the service access check and then the profile check both succeed.
      /// The host settings are read outside any try block, so an exception while reading them
      /// reaches the caller. The two service calls, by contrast, report their failures as false.
      /// </summary>
      public static bool loadProfile(ref Dorvarex.Entity.Profile myProfile, ref Dorvarex.Entity.Authentication paramAuthenitcation)
        {
            bool returnOk = false;
           
               
                // Every value below comes from the connection of the current terminal control: the
                // user settings, agency information, active session area and connection type.
                Travelport.Smartpoint.Common.HostUserSettings UserSettings = Travelport.Smartpoint.Helpers.UI.UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings;

                AgencyInformation AgencyInformation = UserSettings.CurrentAgencyInformation;
             
                SessionAreaInformation Area = UserSettings.CurrentSession.ActiveArea;

                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;

                Travelport.Smartpoint.Common.ConnectionType typeConnection = Travelport.Smartpoint.Helpers.UI.UIHelper.Instance.CurrentTEControl.Connection.ConnectionType;

                string CityCode;
                string AgencyCode;
                string AgencyPseudoCityCode;
                string SignIN;
                string iataCode;
                string CountryCode;
                string CountryName;
                string AgencyName;
                string AgencyAddress; 
                string AgencyZipCode;
                string AgencyCity;
                string LanguageCode;
                string LanguageName;
                string CurrencyCode;
                string CurrencyName;


                AgencyPseudoCityCode = UserSettings.CurrentPcc;
                SignIN = Area.SignOnIdentifier;
                // The IATA code starts empty here and is set later by checkPNR from the booking
                // file.
                iataCode = "";
                CountryCode = AgencyInformation.IsoCountryCode; // FR
                CountryName = AgencyInformation.Country.Name.ToUpper(); // FRANCE
                AgencyName = AgencyInformation.Name;
                AgencyAddress = AgencyInformation.Address;
                AgencyZipCode = AgencyInformation.ZipCode;
                AgencyCity = AgencyInformation.City;
                CityCode = UserSettings.LocalCity.CityCode;
                string CountryIsoCode3 = AgencyInformation.State;
                CurrencyCode = AgencyInformation.Country.Currency.Code; // EUR
                CurrencyName = AgencyInformation.Country.Currency.Name.ToUpper();
                // LanguageName keeps the culture's English name up to the opening parenthesis. For
                // "French (France)", IndexOf gives 7 and Substring(0, 6) gives "French", which is
                // upper-cased when it is stored on the profile.
                LanguageCode = culture.TwoLetterISOLanguageName.ToUpper(); // FR 
                LanguageName = culture.EnglishName;
                int posChar = LanguageName.IndexOf("(");
                LanguageName = LanguageName.Substring(0, posChar-1).Trim();


                // The agency code joins the local city code, the CODE_GDS value from Dico and the
                // pseudo city code, with no separator between them.
                myProfile.agencyCode = CityCode + Dorvarex.Entity.Dico.GetValue<string>("CODE_GDS") + AgencyPseudoCityCode;
                myProfile.SignIN = SignIN;
                myProfile.iataCode = iataCode;

                myProfile.CountryCode = CountryCode;
                myProfile.CountryName = CountryName;
                myProfile.AgencyName = AgencyName;
                myProfile.AgencyAddress = AgencyAddress;
                myProfile.AgencyZipCode = AgencyZipCode;
                myProfile.AgencyCity = AgencyCity;
                myProfile.AgencyCityCode = CityCode;
                myProfile.LanguageCode = LanguageCode;
                myProfile.LanguageName = LanguageName.ToUpper();
                myProfile.CurrencyCode = CurrencyCode;
                myProfile.CurrencyName = CurrencyName;
                // The date is formatted as dd/MM/yyyy in the invariant culture, so the separators
                // are slashes whatever the user's culture.
                myProfile.LastConnection = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                myProfile.codeGds = Dorvarex.Entity.Dico.GetValue<string>("CODE_GDS");
                myProfile.Group = "0";


                // Stores the agency code and sign-in in the shared Dico store under fixed keys,
                // where any code using the same keys can read them back.
                Dorvarex.Entity.Dico.SetValue("CURRENT_AGENCY_CODE", myProfile.agencyCode);
                Dorvarex.Entity.Dico.SetValue("CURRENT_SIGN_IN", SignIN);


                // Valide accès XBE service
                returnOk = chkWsXBE(ref paramAuthenitcation);
                // When the access check fails, updateProfile is skipped, and the profile keeps
                // only the values read from the host settings.
                if (returnOk)
                {
                    // Valide mon profile
                    returnOk = updateProfile(ref myProfile, paramAuthenitcation);
                }

            
            return returnOk;
        }

        /// <summary>
        /// Sends a check-profile request built from the profile and authentication and copies the
        /// server's settings into the profile. The result starts as true and becomes false on any
        /// status other than "OK", or on any exception, which is logged.
        /// </summary>
        public static bool updateProfile(ref Dorvarex.Entity.Profile myProfile, Dorvarex.Entity.Authentication paramAuthenitcation)
        {
            bool returnOk = true;

            try
            {
                XBEsoapClient.BrasavanXmlEngineWsSoapClient clientService = GetClient();
                Dorvarex.Factory.checkProfile checkProfileRequest = new Dorvarex.Factory.checkProfile();
                string requestCheckProfile = checkProfileRequest.CreateRequest(myProfile, paramAuthenitcation);
                // The request XML goes out in a single Transaction call. The reply string is then
                // parsed into checkProfileResponse.
                string resultCheckProfile = clientService.Transaction(requestCheckProfile);

                Dorvarex.Response.checkProfileResponse cpr = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.checkProfileResponse>(resultCheckProfile);
                string statusCheckProfile = cpr.transaction.authentication.status; // OK
                // Only the exact string "OK" counts as success. Any other status, including a
                // missing one, leaves the profile's earlier values in place.
                if (statusCheckProfile == "OK")
                {

                    string LanguageCodeUsed = cpr.transaction.parameters.listElementCheckProfile.LanguageCodeUsed;
                    myProfile.LanguageCodeUsed = LanguageCodeUsed; // EN
                    // The language label is looked up in Dico under the returned code plus
                    // "-LIBELLE_LANGUE". For example, "EN" is looked up as "EN-LIBELLE_LANGUE".
                    myProfile.LanguageNameUsed = Dorvarex.Entity.Dico.GetValue<string>(LanguageCodeUsed + "-LIBELLE_LANGUE"); // ANGLAIS
                    // The server's currency replaces the one read from the host settings. checkPNR
                    // converts car, hotel and cruise amounts into this currency.
                    myProfile.CurrencyCode = cpr.transaction.parameters.listElementCheckProfile.CurrencyCode;
                    myProfile.CurrencyName = cpr.transaction.parameters.listElementCheckProfile.CurrencyName;
                    myProfile.EmailAddress = cpr.transaction.parameters.listElementCheckProfile.EmailAddress;
                    myProfile.Mode = cpr.transaction.parameters.listElementCheckProfile.Mode;
                    myProfile.DecimalPoint = cpr.transaction.parameters.listElementCheckProfile.DecimalPoint;
                    myProfile.LicenceAccepted = cpr.transaction.parameters.listElementCheckProfile.LicenceAccepted;
                    myProfile.LicenceKey = cpr.transaction.parameters.listElementCheckProfile.LicenceKey;
                    // errorCode is cleared on every successful check.
                    myProfile.errorCode = ""; // code retour clé saisie
                    // A "CORRECT" reply is turned into an empty key. After a successful check, a
                    // blank LicenceKey therefore stands for that reply.
                    if (myProfile.LicenceKey == "CORRECT") myProfile.LicenceKey = "";



                }
                else
                {
                    returnOk = false;
                }

            }
            catch (Exception e)
            {
                returnOk = false;
                // Only the exception message is logged, with the checkProfile tag; the caller sees
                // nothing but false.
                Dorvarex.ViewModels.Utilitaires.writeLog("Erreur : [checkProfile] - " + e.Message);
            }

            return returnOk;
        }


        /// <summary>
        /// Checks access to the XML service with the credentials from Dico. Unlike updateProfile,
        /// only a "KO" status fails here; any other status, including a missing one, passes. If
        /// Items or authentication is empty, First() throws, and the catch turns that into false.
        /// The credentials are written into the authentication object itself, so the caller's
        /// object holds them after the call, and loadProfile passes that object on to
        /// updateProfile.
        /// </summary>
        public static bool chkWsXBE(ref Dorvarex.Entity.Authentication paramAuthenitcation)
        {
            bool returnOk = true;
            try
            {
                XBEsoapClient.BrasavanXmlEngineWsSoapClient clientService = GetClient();
                Dorvarex.Factory.checkAccesRequestFactory checkAccesXBE = new Dorvarex.Factory.checkAccesRequestFactory();
              

                paramAuthenitcation.userID = Dorvarex.Entity.Dico.GetValue<string>("wsUser");
                paramAuthenitcation.pwd = Dorvarex.Entity.Dico.GetValue<string>("wsPwd");

                string requestCheckWsXBE = checkAccesXBE.CreateRequest(paramAuthenitcation);
                string resultCheckWsXBE = clientService.Transaction(requestCheckWsXBE);


                Dorvarex.Response.checkWsXBEResponse CWXR = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.checkWsXBEResponse>(resultCheckWsXBE);
                string statusCheckWsXBE = CWXR.Items.First().authentication.First().status; // OK
                string messageCheckWsXBE = CWXR.Items.First().authentication.First().message;
                if (statusCheckWsXBE == "KO")
                {
                    returnOk = false;
                }


            }
            catch (Exception)
            {
                returnOk = false;
              
            }

            return returnOk;
        }


        /// <summary>
        /// Reads the current booking file into the pricing request, the passenger list, the
        /// subscriber and the list of non-flight trip entries. It returns false when there are no
        /// usable segments or no passengers, and explains why in myProfile.checkPNRstatus. Outputs
        /// are reset first, so values from an earlier call do not remain. Any exception inside the
        /// main block gives false and the PNR_FAILED message, naming the section held in label.
        /// </summary>
        public static bool checkPNR(ref Entity.Profile myProfile, Dorvarex.Entity.Authentication paramAuthentication,  ref Entity.PricingRequestData paramPricingREquestData, ref List<Entity.Passenger> lvPassengers, ref Entity.Subscriber paramSubscriber, ref List<Dorvarex.Entity.OtherTripType> lvOtherTripType)
        {
            
            bool returnOk = true;
            

            // oneWay starts as "1" and is cleared only by the return-leg test in the flight loop.
            paramPricingREquestData.oneWay = "1";    // 1 = une direction sinon aller / retour
            myProfile.checkPNRstatus = "";
            string label = "";

            // In the direct-sell case, placeholder passengers are appended to this cleared list.
            // Otherwise the list is replaced by a new one from GetPassengers.
            lvPassengers.Clear();
            paramSubscriber.LastName = "";
            paramSubscriber.FirstName = "";


          
            string destinationCountryCode = "";
            string destinationAirportCode = "";
          

            Dorvarex.Entity.subscriberAddress paramaddress = new Dorvarex.Entity.subscriberAddress();

           
           
            // htTripType maps each trip type code to the raw type of its first segment. htCountry
            // acts as a set of country codes shared by the flight, car and hotel passes, so each
            // country is listed once. htTripPricePerTypePax maps a passenger type to a price
            // string.
            Hashtable htTripType = new Hashtable();                  // type prestataire fournisseurs
            Hashtable htCountry = new Hashtable();                   // code IOS PAYS
            Hashtable htTripPricePerTypePax = new Hashtable();       // Acheté par passager (ADT/CHD/INF)
            // The two lists grow together for flight origins, car locations and hotel locations,
            // and the final flight destination is appended to both at the end. The cruise pass
            // adds a country only, so after it the two lists can differ in length.
            List<string> CountryCodeList = new List<string>();
            List<string> AirportCodeList = new List<string>();

            // ---FLT
            DateTime pDeparture = System.DateTime.Now;
            // Each pair of dates defaults to the current time and is overwritten only when
            // segments of that type exist. The defaults still reach the CAR and HTL entries of
            // lvOtherTripType when those segments are absent.
            DateTime pArrival = System.DateTime.Now;

            // ---CAR
            DateTime rStartDate = System.DateTime.Now;
            // Car dates become the earliest start and the latest end over all car segments.
            DateTime rEndDate = System.DateTime.Now;

            // ---HTL
            DateTime hStartDate = System.DateTime.Now;
            // Hotel dates are widened in the same way as the car dates.
            DateTime hEndDate = System.DateTime.Now;

            // ---CRU
            DateTime cStartDate = System.DateTime.Now;
            // Cruise dates are never read from segments; the cruise pass sets them to fixed
            // offsets from the current time.
            DateTime cEndDate = System.DateTime.Now;


            // Validation PNR pour Dorvarex
             
            double TotalPriceVAT = 0;
            // nbPax is reset to 0 and is not set anywhere else in this method.
            paramPricingREquestData.nbPax = 0;

            paramPricingREquestData.numPolicyList = new List<string>();
        
            paramPricingREquestData.itinerary = "";

            // label is updated as each section starts, so the catch at the end can name the
            // section that failed.
            try
            {

                Travelport.TravelData.BookingFile bookingFile = Dorvarex.Common.Helper.GetBookingFile();

                List<string> tripType = new List<string>();
                label = "PNR_SEGMENT";

                // With no segments, the failure text is set, but processing continues. The later
                // check for an empty htTripType then replaces this text with the same segment
                // message plus the dashboard message.
                if (bookingFile.Segments.Count == 0 )
                {
                    myProfile.checkPNRstatus = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-PNR_SEGMENT_NULL") + "\n";
                    returnOk = false;
                }
                else
                {

                    // on affecte le numero de PNR qui nous sera retourné
                    paramPricingREquestData.LocatorCode = bookingFile.RecordLocator;

                    // On affecte le code Iata présent sur le PNR
                    myProfile.iataCode = bookingFile.IataNumber;

                    string TripType;
                    foreach (Travelport.TravelData.Segment segment in bookingFile.Segments)
                    {

                        // Segments that GetTripType maps to "OTH" are ignored for pricing.
                        TripType = GetTripType(segment.SegmentType);

                        if (TripType != "OTH")
                        {
                            // Each trip type is recorded once, and tripType keeps the order in
                            // which types are first seen. For example, segments FLT, HTL, FLT give
                            // ["FLT","HTL"].
                            if (!htTripType.ContainsKey(TripType))
                            {
                                htTripType.Add(TripType, segment.SegmentType.ToString().Trim());
                                tripType.Add(TripType);
                            }

                        }
                    
                    }
                    paramPricingREquestData.TripTypeList = tripType;

                }


                // Chercher les types prestations
                if (htTripType.ContainsKey("FLT"))
                {
                    // The flight span runs from the start of the first air segment to the end of
                    // the last one, so it depends on the booking order of the segments.
                    pDeparture = bookingFile.AirSegments.First().StartDateTime;
                    pArrival = bookingFile.AirSegments.Last().EndDateTime;


                    // retourner les informations liés aux pays
                    foreach (var airSegment in bookingFile.AirSegments)
                    {
                        
                        // The destination check runs before the origin check in the same pass. A
                        // country first reached as a destination is therefore never added to
                        // CountryCodeList here; it is only appended later, through destinationCountryCode.
                        if (!htCountry.ContainsKey(airSegment.Destination.CountryCode))
                        {

                            // Only non-connection segments record their destination. As a result,
                            // destinationCountryCode and destinationAirportCode end up holding the destination of the last such
                            // segment in the booking order.
                            if (airSegment.Connection == false)
                            {
                                // On inclut que les vols direct

                                htCountry.Add(airSegment.Destination.CountryCode, airSegment.Destination.CountryCode);

                                destinationCountryCode = airSegment.Destination.CountryCode;
                                destinationAirportCode = airSegment.Destination.Code;

                            }

                        }

                        // An origin country is recorded once, together with the origin airport of
                        // the first segment that leaves from it.
                        if (!htCountry.ContainsKey(airSegment.Origin.CountryCode))
                        {
                            htCountry.Add(airSegment.Origin.CountryCode, airSegment.Origin.CountryCode);

                            CountryCodeList.Add(airSegment.Origin.CountryCode);
                            AirportCodeList.Add(airSegment.Origin.Code);
                        }
                        else
                        {

                            // An origin country that has already been seen and equals the last
                            // non-connection destination country, on a segment that lands elsewhere
                            // than that destination airport, means the trip goes back, so the request
                            // stops being one-way. Because of this, the order of the segments matters.
                            if (airSegment.Origin.CountryCode == destinationCountryCode && airSegment.Destination.Code != destinationAirportCode) paramPricingREquestData.oneWay = "";

                        }

                    }


                }


                // startCAR and endCAR stay "" without car segments and become "-" once a car
                // segment is read. The passenger section uses them to decide on direct-sell
                // passengers.
                string startCAR = "";
                string endCAR = "";
                bool first = true;
                // intCARCurrency sums the car amounts in thousandths as an integer. It is divided
                // by 1000 wherever currency units are needed.
                int intCARCurrency = 0;

                if (htTripType.ContainsKey("CAR"))
                {
                    foreach (var carSegment in bookingFile.CarRentalSegments)
                    {

                        if (!htCountry.ContainsKey(carSegment.Location.CountryCode))
                        {
                            htCountry.Add(carSegment.Location.CountryCode, carSegment.Location.CountryCode);
                            CountryCodeList.Add(carSegment.Location.CountryCode);
                            // For cars and hotels, the AirportCodeList entry is the Dico value
                            // keyed by the country code, not an airport taken from the segment.
                            AirportCodeList.Add(Dorvarex.Entity.Dico.GetValue<string>(carSegment.Location.CountryCode));
                        }

                        // The first car segment sets both dates. Later ones only move the start
                        // earlier or the end later. The flag first is shared and is reset before
                        // the hotel pass.
                        if (first == true)
                        {
                            startCAR = "-";
                            endCAR = "-";
                            rStartDate = carSegment.StartDateTime;
                            rEndDate = carSegment.EndDateTime;
                            first = false;
                        }
                        else
                        {

                            if (carSegment.StartDateTime < rStartDate)
                            {
                                rStartDate = carSegment.StartDateTime;
                            }

                            if (carSegment.EndDateTime > rEndDate)
                            {
                                rEndDate = carSegment.EndDateTime;
                            }
                        }


                        // Each approximate total is multiplied by 1000, turned into a string and
                        // converted from the rental currency into the profile currency. The result
                        // is converted to an int and added to the running sum.
                        intCARCurrency += Convert.ToInt32(getAmountConverted(paramAuthentication, (carSegment.ApproximateTotalAmount * 1000).ToString(), carSegment.RateTotal.Currency.Code, myProfile.CurrencyCode));
                    }

                    // Divides the thousandths back into currency units; for example, 123450
                    // becomes 123.45.
                    TotalPriceVAT = TotalPriceVAT + (double.Parse(intCARCurrency.ToString(), System.Globalization.CultureInfo.InvariantCulture) / 1000);

                    // Without flights, every passenger type gets the price "0". Filling the table
                    // makes it non-empty, so the hotel and cruise passes skip their own fill, and
                    // the passenger section goes on to the filed-fare loop.
                    if (!htTripType.ContainsKey("FLT"))
                    {
                        var passengers = bookingFile.Passengers;

                        foreach (var p in passengers)
                        {
                            if (!htTripPricePerTypePax.ContainsKey(GetPassengerType(p.PassengerType)))
                            {
                                htTripPricePerTypePax.Add(GetPassengerType(p.PassengerType), "0");
                            }
                        }

                    }

                }

                // The CAR entry is added whether or not the booking has car segments. Without
                // them, it carries the default dates and a total of 0.
                lvOtherTripType.Add(
                        new Entity.OtherTripType()
                        {
                            TripTypeCode = "CAR",
                            StartDate = rStartDate,
                            EndDate = rEndDate,
                            ApproximateTotal = (double.Parse(intCARCurrency.ToString(), System.Globalization.CultureInfo.InvariantCulture) / 1000)
                        });


                string startHTL = "";
                string endHTL = "";
                first = true;

                int intHTLCurrency = 0;

                if (htTripType.ContainsKey("HTL"))
                {


                    foreach (Travelport.TravelData.HotelSegment hotelSegment in bookingFile.HotelSegments)
                    {

                        if (!htCountry.ContainsKey(hotelSegment.PropertyLocation.CountryCode))
                        {
                            htCountry.Add(hotelSegment.PropertyLocation.CountryCode, hotelSegment.PropertyLocation.CountryCode);
                            CountryCodeList.Add(hotelSegment.PropertyLocation.CountryCode);
                            AirportCodeList.Add(Dorvarex.Entity.Dico.GetValue<string>(hotelSegment.PropertyLocation.CountryCode));
                        }

                        if (first == true)
                        {
                            startHTL = "-";
                            endHTL = "-";
                            hStartDate = hotelSegment.StartDateTime;
                            hEndDate = hotelSegment.EndDateTime;
                            first = false;
                        }
                        else
                        {

                            if (hotelSegment.StartDateTime < hStartDate)
                            {
                                hStartDate = hotelSegment.StartDateTime;
                            }

                            if (hotelSegment.EndDateTime > hEndDate)
                            {
                                hEndDate = hotelSegment.EndDateTime;
                            }
                        }

                        // ---------------------------------------------------------
                        //  Tarif public
                        foreach (var keyword in hotelSegment.OptionalData)
                        {

                            if (keyword.Code == "TR")
                            {

                                // A TR keyword is read as a three-letter currency followed by
                                // digits, and the number is multiplied by 10. For example,
                                // "EUR15000" gives "EUR" and 150000 before conversion. A remainder
                                // that is not an integer makes int.Parse throw into the outer
                                // catch.
                                string DataCurrency = keyword.Description.Substring(0, 3);
                                int amountTotal = int.Parse(keyword.Description.Replace(DataCurrency,"")) * 10 ;

                                intHTLCurrency += Convert.ToInt32(getAmountConverted(paramAuthentication, amountTotal.ToString(), DataCurrency, myProfile.CurrencyCode));

                            }

                        }


                       

                    }

                    TotalPriceVAT = TotalPriceVAT + (double.Parse(intHTLCurrency.ToString(), System.Globalization.CultureInfo.InvariantCulture) / 1000);

                    // Fills zero prices only when no earlier pass filled the table and there is no
                    // flight.
                    if (htTripPricePerTypePax.Count == 0 && !htTripType.ContainsKey("FLT"))
                    {

                        var passengers = bookingFile.Passengers;

                        foreach (var p in passengers)
                        {
                            if (!htTripPricePerTypePax.ContainsKey(GetPassengerType(p.PassengerType)))
                            {
                                htTripPricePerTypePax.Add(GetPassengerType(p.PassengerType), "0");
                            }
                        }
                    }



                }

                // As with the cars, the HTL entry is added even when there are no hotel segments,
                // with the default dates and a total of 0.
                lvOtherTripType.Add(
                            new Entity.OtherTripType()
                            {
                                TripTypeCode = "HTL",
                                StartDate = hStartDate,
                                EndDate = hEndDate,
                                ApproximateTotal = (double.Parse(intHTLCurrency.ToString(), System.Globalization.CultureInfo.InvariantCulture) / 1000)
                            });
            



                first = true;
                int intCRUCurrency = 0;
                // The cruise pass reads no cruise segment data. It adds the fixed country "FR",
                // dates three and ten days from now, and a fixed USD amount string converted to
                // the profile currency.
                if (htTripType.ContainsKey("CRU"))
                {

                    CountryCodeList.Add("FR");

                   cStartDate = System.DateTime.Now.AddDays(3);
                   cEndDate = System.DateTime.Now.AddDays(10);

                    intCRUCurrency += Convert.ToInt32(getAmountConverted(paramAuthentication, "4500600", "USD", myProfile.CurrencyCode));

                    lvOtherTripType.Add(
                      new Entity.OtherTripType()
                      {
                          TripTypeCode = "CRU",
                          StartDate = cStartDate,
                          EndDate = cEndDate,
                          ApproximateTotal = (double.Parse(intCRUCurrency.ToString(), System.Globalization.CultureInfo.InvariantCulture) / 1000)
                      });

                    TotalPriceVAT = TotalPriceVAT + (double.Parse(intCRUCurrency.ToString(), System.Globalization.CultureInfo.InvariantCulture) / 1000);


                    if (htTripPricePerTypePax.Count == 0 && !htTripType.ContainsKey("FLT"))
                    {
                        var passengers = bookingFile.Passengers;

                        foreach (var p in passengers)
                        {
                            if (!htTripPricePerTypePax.ContainsKey(GetPassengerType(p.PassengerType)))
                            {
                                htTripPricePerTypePax.Add(GetPassengerType(p.PassengerType), "0");
                            }
                        }

                    }

                }



                List<DateTime> dStartDate = new List<DateTime>();


                
                // The departure date is the earliest start among the trip types present.
                if (htTripType.ContainsKey("FLT")) dStartDate.Add(pDeparture);
                if (htTripType.ContainsKey("CAR")) dStartDate.Add(rStartDate);
                if (htTripType.ContainsKey("HTL")) dStartDate.Add(hStartDate);
                if (htTripType.ContainsKey("CRU")) dStartDate.Add(cStartDate);


                // Min throws on an empty list, so the date is set only when at least one trip type
                // was found. It is formatted as yyyyMMdd.
                if(htTripType.Count>0) paramPricingREquestData.DepartureDate = dStartDate.Min().ToString("yyyyMMdd");

                List<DateTime> dEndDate = new List<DateTime>();
                if (htTripType.ContainsKey("FLT")) dEndDate.Add(pArrival);
                if (htTripType.ContainsKey("CAR")) dEndDate.Add(rEndDate);
                if (htTripType.ContainsKey("HTL")) dEndDate.Add(hEndDate);
                if (htTripType.ContainsKey("CRU")) dEndDate.Add(cEndDate);

                // The arrival date is the latest end among the trip types present, in the same
                // format and under the same guard.
                if (htTripType.Count > 0) paramPricingREquestData.ArrivalDate = dEndDate.Max().ToString("yyyyMMdd");

                // The last non-connection flight destination is appended after all origin, car,
                // hotel and cruise entries.
                if (destinationCountryCode != "") CountryCodeList.Add(destinationCountryCode);
                paramPricingREquestData.CountryCodeList = CountryCodeList;

                if (destinationAirportCode != "") AirportCodeList.Add(destinationAirportCode);
                paramPricingREquestData.airportCodeList = AirportCodeList;


                // Joins the airport list with "*" onto the itinerary cleared at the start. For
                // example, ["CDG","JFK"] gives "CDG*JFK".
                string separator = "";
                foreach (string code in paramPricingREquestData.airportCodeList)
                {
                     paramPricingREquestData.itinerary = paramPricingREquestData.itinerary + separator + code;
                     separator = "*";
                }


                /// Retour Passager
                label = "PNR_PASSENGER";
                // GetPassengers adds each passenger's price to TripPriceVAT. Its starting value of
                // 0 makes the result the flight total.
                double TripPriceVAT = 0;

                bool directSell = false;

                // With no passengers, car segments add a placeholder passenger numbered "1", named
                // "-" and "-". Hotel segments add another only when their markers equal the car
                // markers, which holds only when both car and hotel segments exist. Hotels alone
                // therefore add no passenger and the check fails.
                if (bookingFile.Passengers.Count() == 0)
                {
                    // direct Sell de Kayak
                    if (!string.IsNullOrEmpty(endCAR.Trim()))
                    {
                        addPaxDirectSell("1", startCAR, endCAR, ref lvPassengers);
                        directSell = true;
                    }

                    if (!string.IsNullOrEmpty(endHTL.Trim()))
                    {
                        if (string.Compare(startCAR, startHTL) == 0 && string.Compare(endCAR, endHTL) == 0)
                        {
                            string numPax = (lvPassengers.Count + 1).ToString();
                            addPaxDirectSell(numPax, startHTL, endHTL, ref lvPassengers);
                            directSell = true;
                        }
                    }

                    if (directSell == false)
                    {
                        myProfile.checkPNRstatus = myProfile.checkPNRstatus + Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-PNR_PASSENGER_NULL")  + "\n";
                        returnOk = false;

                    }

                }
                else
                {


                    // Without filed fares and with an empty table, every passenger type gets "0".
                    // Otherwise, only fare quotes whose first segment is a flight set prices. The
                    // first fare found for a type wins, and its total is formatted as "0.00" in
                    // the invariant culture.
                    if (bookingFile.FiledFares.Count == 0 && htTripPricePerTypePax.Count == 0)
                    {
                        var passengers = bookingFile.Passengers;

                        foreach (var p in passengers)
                        {
                            if (!htTripPricePerTypePax.ContainsKey(GetPassengerType(p.PassengerType)))
                            {
                                htTripPricePerTypePax.Add(GetPassengerType(p.PassengerType), "0");
                            }

                        }
                    }
                    else
                    {


                        foreach (var fares in bookingFile.FiledFares)
                        {

                            var segmentsPerFiled = fares.Segments;

                            if (GetTripType(segmentsPerFiled.First().SegmentType) == "FLT")
                            {

                                foreach (var fare in fares.Fares)
                                {
                                    var paxList = fare.Passengers;

                                    foreach (var pax in paxList)
                                    {

                                        if (!htTripPricePerTypePax.ContainsKey(GetPassengerType(pax.PassengerType)))
                                        {
                                            if (GetTripType(segmentsPerFiled.First().SegmentType) == "FLT")
                                            {
                                                htTripPricePerTypePax.Add(GetPassengerType(pax.PassengerType), fare.TotalAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                                            }
                                            else
                                            {
                                                htTripPricePerTypePax.Add(GetPassengerType(pax.PassengerType), "0");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // GetPassengers looks up every passenger's type in the table. A type that is
                    // missing from it, such as a passenger not covered by any flight fare, is
                    // priced "0".
                    lvPassengers = GetPassengers( bookingFile.Passengers, myProfile, htTripPricePerTypePax, ref TripPriceVAT);

                }


                // The pricing request holds the same list object as lvPassengers. The later email
                // and phone assignments through PassengersList therefore also show up in the
                // caller's list.
                paramPricingREquestData.PassengersList = lvPassengers;
                // TravelPriceFLT is formatted in the current culture, so its decimal separator can
                // be a comma.
                paramPricingREquestData.TravelPriceFLT = TripPriceVAT.ToString("0.00");


                // The car, hotel and cruise amounts are stored as integer thousandths, not as
                // currency units.
                paramPricingREquestData.CARrentalAmount = intCARCurrency.ToString();
                paramPricingREquestData.HTLamount = intHTLCurrency.ToString();
                paramPricingREquestData.CRUamount = intCRUCurrency.ToString();
             


                // The overall total is the car, hotel and cruise totals plus the flight total.
                TotalPriceVAT = TotalPriceVAT + TripPriceVAT;
                paramPricingREquestData.TravelPriceAmountVAT = TotalPriceVAT.ToString("0.00");

                // Retour client
                label = "PNR_CUSTOMER_ADDRESS";
                string CustomerStreet = "";
                string CustomerZipCode = "";
                string CustomerCity = "";
                string CustomerCountryCode = "";
                string CustomerState = "";

                // The delivery address is used when present, and the customer address only when it
                // is null. With neither, the subscriber names stay "" and every address field is
                // an empty string.
                if (bookingFile.DeliveryAddress !=null)
                {
                    // A name such as "A/B" gives FirstName "A" and LastName "B". Without a slash,
                    // a space is split on in the same way, and only the first two parts are kept:
                    // "A B C" gives "A" and "B".
                    if (bookingFile.DeliveryAddress.Name.Contains("/")) { 

                        string[] Customername = System.Text.RegularExpressions.Regex.Split(bookingFile.DeliveryAddress.Name, "/");
                        paramSubscriber.LastName = (Customername[1]);
                        paramSubscriber.FirstName =  Customername[0];

                    }
                    else
                    {
                        if (bookingFile.DeliveryAddress.Name.Trim().Contains(" "))
                        {

                            string[] Customername = System.Text.RegularExpressions.Regex.Split(bookingFile.DeliveryAddress.Name, " ");
                            paramSubscriber.LastName =Customername[1];
                            paramSubscriber.FirstName = Customername[0];

                        }
                        else
                        {
                            // A one-word name goes to LastName, and FirstName stays "".
                            paramSubscriber.LastName = bookingFile.DeliveryAddress.Name;
                        }
                    }

                    CustomerStreet = bookingFile.DeliveryAddress.Street;
                    CustomerZipCode = bookingFile.DeliveryAddress.PostalCode;
                    CustomerCity = bookingFile.DeliveryAddress.CityAndCountry;
                    CustomerCountryCode = bookingFile.DeliveryAddress.CountryCode;
                    CustomerState = bookingFile.DeliveryAddress.State;

                }
                else
                {
                    if (bookingFile.CustomerAddress != null)
                    {

                        // The customer address follows the same name rules as the delivery
                        // address.
                        if (bookingFile.CustomerAddress.Name.Contains("/"))
                        {

                            string[] Customername = System.Text.RegularExpressions.Regex.Split(bookingFile.CustomerAddress.Name, "/");
                            paramSubscriber.LastName = (Customername[1]);
                            paramSubscriber.FirstName =  Customername[0];

                        }
                        else
                        {
                            if (bookingFile.CustomerAddress.Name.Trim().Contains(" "))
                            {

                                string[] Customername = System.Text.RegularExpressions.Regex.Split(bookingFile.CustomerAddress.Name, " ");
                                paramSubscriber.LastName = (Customername[1]);
                                paramSubscriber.FirstName =  Customername[0];

                            }
                            else
                            {
                                paramSubscriber.LastName = bookingFile.CustomerAddress.Name;
                            }
                        }


                        CustomerStreet = bookingFile.CustomerAddress.Street;
                        CustomerZipCode = bookingFile.CustomerAddress.PostalCode;
                        CustomerCity = bookingFile.CustomerAddress.CityAndCountry;
                        CustomerCountryCode = bookingFile.CustomerAddress.CountryCode;
                        CustomerState = bookingFile.CustomerAddress.State;


                    }
                }


                paramaddress.Street = CustomerStreet;
                paramaddress.ZipCode = CustomerZipCode;
                paramaddress.City = CustomerCity;
                paramaddress.CountryCode = CustomerCountryCode;
                paramaddress.State = CustomerState;

                paramSubscriber.Address = paramaddress;
                paramPricingREquestData.Subscriber = paramSubscriber;


                // Email
                label = "PNR_EMAIL_ADDRESS";

                // i counts every address, whether it is a To address or not. The subscriber takes
                // the first address only if it is a To address, and any non-To address overwrites
                // it, so the last non-To address wins. Every "--" is replaced by "_".
                if (bookingFile.EmailAddresses != null)
                {

                    int i = 0;

                    foreach (var emailAddress in bookingFile.EmailAddresses)
                    {

                        if (emailAddress.IsToAddress == true)
                        {
                            if (i == 0) paramSubscriber.emailAddress = emailAddress.Address.Replace("--", "_");

                            if (paramPricingREquestData.PassengersList.Count > 0)
                            {
                                // With a single address, it goes to passenger 0. With several,
                                // address i goes to passenger i-1, so the first address is never
                                // given to a passenger, nor are addresses past the last passenger.
                                if (bookingFile.EmailAddresses.Count == 1)
                                {

                                paramPricingREquestData.PassengersList[i].email = emailAddress.Address.Replace("--", "_");

                                }else
                                {
                                    if (i > 0 && i <= paramPricingREquestData.PassengersList.Count)
                                    {
                                       paramPricingREquestData.PassengersList[i - 1].email = emailAddress.Address.Replace("--", "_");
                                    }
                                }
                            }
                        }
                        else
                        {
                            paramSubscriber.emailAddress = emailAddress.Address.Replace("--", "_");
                        }

                        i++;

                    }

                }


                // Phone Number
                label = "PNR_CUSTOMER_PHONENUMBER";

                if (bookingFile.PhoneNumbers != null)
                {


                    // Takes only the first non-empty phone number, for both the subscriber and the
                    // first passenger, and then stops.
                    foreach (Travelport.TravelData.BookingFilePhone bfp in bookingFile.PhoneNumbers)
                    {

                        if (!string.IsNullOrEmpty(bfp.PhoneNumber))
                        {
                            paramSubscriber.phoneNumber =  bfp.PhoneNumber;
                            if(paramPricingREquestData.PassengersList.Count>0) paramPricingREquestData.PassengersList[0].phone = bfp.PhoneNumber;
                            break;
                        }


                    }

                }


                // Payment
                label = "PNR_FORM_OF_PAYMENT";

                // Payment has its own try block, so a failure while reading it only clears
                // formOfPayment and does not fail the check. When both flags are set, "CA"
                // replaces "CC". The expiry date is written as a two-digit month and year with a
                // slash.
                try
                {
                    if (bookingFile.FormOfPayment.TypeOfPaymentIsCredit)
                    {
                        paramSubscriber.formOfPayment = "CC";
                        paramSubscriber.creditCardType = bookingFile.FormOfPayment.IssuerCode;
                        paramSubscriber.secretCode = bookingFile.FormOfPayment.CardSecurityCode;
                        paramSubscriber.creditCardNumber = bookingFile.FormOfPayment.CreditCardNumber;
                        if (!string.IsNullOrEmpty(bookingFile.FormOfPayment.CreditCardCardholder)) paramSubscriber.cardHolder = bookingFile.FormOfPayment.CreditCardCardholder;
                        paramSubscriber.expirationDate = bookingFile.FormOfPayment.CreditCardExpirationDate.ToString("MM/yy", System.Globalization.CultureInfo.InvariantCulture);

                    }

                    if (bookingFile.FormOfPayment.TypeOfPaymentIsCash)
                    {
                        paramSubscriber.formOfPayment = "CA";
                    }
                }
                catch (Exception)
                {
                    paramSubscriber.formOfPayment = "";
                }

                // The locator set from the booking at the start is cleared here and restored only
                // on success, so a failed check returns an empty locator.
                paramPricingREquestData.LocatorCode = "";

                if (returnOk == true)
                {
                    paramPricingREquestData.LocatorCode = string.IsNullOrEmpty(bookingFile.RecordLocator) ? "" : bookingFile.RecordLocator;
                }
                else
                { 
                    // The failure text becomes the PNR_MESSAGE_INFO text, then the messages
                    // gathered so far, then a newline and the DASHBOARD_MESSAGE text.
                    myProfile.checkPNRstatus = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-PNR_MESSAGE_INFO") + myProfile.checkPNRstatus;
                    myProfile.checkPNRstatus = myProfile.checkPNRstatus + "\n" + Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-DASHBOARD_MESSAGE");
                }

                // When no trip type was found, either because there were no segments or only "OTH"
                // ones, the whole status text is replaced and the check fails.
                if (htTripType.Count == 0)
                {
                    myProfile.checkPNRstatus = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-PNR_SEGMENT_NULL") + "\n" + Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-DASHBOARD_MESSAGE");
                    returnOk = false;

                }

            }
            catch (Exception)
            {
                // The status text is replaced, not appended to, with the PNR_FAILED text.
                // $PNR_SEGMENT in it becomes the current label; for example, a failure while
                // reading emails names "PNR_EMAIL_ADDRESS".
                returnOk = false;
                // Impossible de vérifier le PNR, vous pouvez migrer votre PNR sur une nouvelle rechereche
                myProfile.checkPNRstatus = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-PNR_FAILED").Replace("$PNR_SEGMENT",label);
                
            }


            return returnOk;
        }



        /// <summary>
        /// Fetches the booking file on every read; nothing is cached between reads.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Travelport.TravelData.Person> Passengers
        {
             get
            {
                Travelport.TravelData.BookingFile bookingFile = Dorvarex.Common.Helper.GetBookingFile();
                return bookingFile.Passengers;
            }
        }

        /// <summary>
        /// Like Passengers, this fetches the booking file on each read and returns its filed fare
        /// quotes.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Travelport.TravelData.AirFiledFareQuote> readAirFiledFareQuote
        {
            get
            {
                Travelport.TravelData.BookingFile bookingFile = Dorvarex.Common.Helper.GetBookingFile();
                return bookingFile.FiledFares;
            }
        }

     
        /// <summary>
        /// Builds one entry per passenger, numbered from "1" in booking order. Each passenger's
        /// type price is added to paramTripPriceFLT, which accumulates onto the caller's value
        /// rather than starting again from zero.
        /// </summary>
        private static List<Entity.Passenger> GetPassengers(System.Collections.ObjectModel.ReadOnlyCollection<Person> passengers,  Entity.Profile myProfile ,Hashtable tripPricePerTypePax, ref double paramTripPriceFLT )

        {

            List<Entity.Passenger> p = new List<Entity.Passenger>();

            int iPassengers = 0;

            foreach (var passenger in passengers)
            {

                iPassengers++;

                string passengerFirstName = passenger.FirstName;
                string passengerGender = getGender(passengerFirstName);
                // Cuts the title suffix off the first name: "ANNAMRS" gives the gender "MRS" and
                // the first name "ANNA". A name with no title is left unchanged.
                passengerFirstName = passengerFirstName.Substring(0, passenger.FirstName.Length - passengerGender.Length);

                // A type missing from the table counts as "0". The value is parsed in the
                // invariant culture, so "120.50" becomes 120.5.
                paramTripPriceFLT = paramTripPriceFLT + double.Parse((tripPricePerTypePax[GetPassengerType(passenger.PassengerType)] ?? "0").ToString(), System.Globalization.CultureInfo.InvariantCulture);

                string passengerBirthDate = "";
                // The birth date is filled only from a name remark in ddMMMyy form; otherwise it
                // stays "".
                if (!String.IsNullOrEmpty(passenger.NameRemark)) passengerBirthDate = getBirthDate(passenger.NameRemark);

              
                // TripPriceVAT swaps both "," and "." for the profile's DecimalPoint. For example,
                // "120.50" with "," gives "120,50".
                p.Add(
                    new Entity.Passenger()
                    {
                        NumPax = iPassengers.ToString(),
                        Gender = passengerGender,
                        Firstname = passengerFirstName,
                        Lastname = passenger.LastName,
                        Type = GetPassengerType(passenger.PassengerType), // dummy for submit calcul
                        TripPriceVAT = ((tripPricePerTypePax[GetPassengerType(passenger.PassengerType)] ?? "0").ToString()).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint),
                        Birthdate = passengerBirthDate
                    }
                    );

            }

            return p;

        }

        /// <summary>
        /// Adds a placeholder passenger with gender "M", type "ADT" and a price of "0.00". In
        /// checkPNR, the name parameters receive the "-" markers.
        /// </summary>
        private static void addPaxDirectSell(string pNumPax ,string firstName, string  lastName, ref List<Entity.Passenger>p)
        {

            p.Add(
                new Entity.Passenger()
                {
                    NumPax = pNumPax,
                    Gender = "M",
                    Firstname = firstName,
                    Lastname = lastName,
                    Type = "ADT", // dummy for submit calcul
                    TripPriceVAT = "0.00"
                }
            );
        }

        private static string  getBirthDate(string strDate)
        {
            string txt = "";

            try
            {
                // Name remarks are read as dates like "05MAR80" in the invariant culture and kept
                // as "05/03/1980". Anything else gives an empty birth date instead of an error.
                txt = DateTime.ParseExact(strDate, "ddMMMyy", System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                txt = "";
            }

            return txt;
        }

        /// <summary>
        /// The reverse of getBirthDate: "05/03/1980" gives "05MAR80", and any input not in
        /// dd/MM/yyyy form gives "".
        /// </summary>
        private static string putBirthDate(string strDate)
        {
            string txt = "";

            try
            {
                // 05/03/1980
                txt = DateTime.ParseExact(strDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString("ddMMMyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                txt = "";
            }

            return txt;
        }

        /// <summary>
        /// Tries the titles in list order and, for the first one found anywhere in the string,
        /// returns everything from its last occurrence to the end. Because "MR" comes before "MRS",
        /// "ANNAMRS" matches "MR" at position 4 and still returns "MRS". A string of one character
        /// or less, or one with no title, gives "".
        /// </summary>
        private static string getGender(string FirstNameWithGender)
        {

            string getGenderDesc = "";
            string[] listGender = { "MR", "MRS", "MS", "MISS", "MSTR", "CAPT", "DR" };
            int posChar = -1;

            if (FirstNameWithGender.Length > 1)
            {
                for (int iTotalGender = 0; iTotalGender < listGender.Length; iTotalGender++)
                {
                    posChar = FirstNameWithGender.LastIndexOf(listGender[iTotalGender]);
                    if (posChar > -1)
                    {
                        getGenderDesc = FirstNameWithGender.Substring(posChar);
                        break;
                    }
                }
            }
            return getGenderDesc;

        }

        /// <summary>
        /// Maps a title to a one-letter gender: "MR" gives "M", and "MS", "MRS" and "MISS" give
        /// "F". Anything else, including "MSTR", "CAPT", "DR" and "", gives "M".
        /// </summary>
        public static string GetXmlGender(string passengerGender)
        {

            string stGender;
            switch (passengerGender)
            {
                case "MR":
                    stGender = "M";
                    break;

                case "MS":
                case "MRS":
                case "MISS":
                    stGender = "F";
                    break;

                default:
                    stGender = "M";
                    break;
            }

            return stGender;

        }
    }
}
