// Stand-in for the remote XML insurance engine: the <brasavan> functions carried by the Transaction
// operation, with a small fixed catalogue of companies and products and the policies booked (or
// pending behind a payment link) since the server started, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace XmlEngine
{
    public partial class XmlEngineServer
    {
        class Company
        {
            public string Code, Country, Name;
            public bool DeepLink;              // sells through payment links
        }

        class Product
        {
            public string Company, Country, Code, Name, Family, Parameter;
            public double Rate, Commission;   // premium in % of the trip value; commission in % of the premium
            public bool PerPax;                // one policy per passenger
            public string[][] Guarantees;      // optional guarantees: code, name, extra % of the trip value
        }

        class Booking
        {
            public XElement Search;            // the row listed by IPC, with its element names
            public string Agency, Agent, Phone;
            public List<string> Names;

            public string Field(string name)
            {
                return (string)Search.Element(name) ?? "";
            }
        }

        static readonly Company[] Companies =
        {
            new Company { Code = "AAA", Country = "FR", Name = "Assur Voyage" },
            new Company { Code = "BBB", Country = "IT", Name = "Viaggi Sicuri", DeepLink = true },
        };

        static readonly Product[] Products =
        {
            new Product { Company = "AAA", Country = "FR", Code = "ANNUL", Name = "Cancellation", Family = "ANN", Parameter = "T-V-I-SC-Y", Rate = 3.5, Commission = 12.5, Guarantees = new string[0][] },
            new Product { Company = "AAA", Country = "FR", Code = "MULTI", Name = "Multirisk", Family = "MUL", Parameter = "T-F-I-SC-Y", Rate = 5.5, Commission = 15,
                Guarantees = new[] { new[] { "SPORT", "Winter sports", "0.8" }, new[] { "CAPITAL", "Extra capital", "0.5" } } },
            new Product { Company = "AAA", Country = "FR", Code = "ASSIST", Name = "Assistance", Family = "ASS", Parameter = "T-F-I-HC", Rate = 2, Commission = 10, Guarantees = new string[0][] },
            new Product { Company = "BBB", Country = "IT", Code = "BAGAGLI", Name = "Baggage", Family = "BAG", Parameter = "T-F", Rate = 1.5, Commission = 10, Guarantees = new string[0][] },
            new Product { Company = "BBB", Country = "IT", Code = "INDIV", Name = "Individual multirisk", Family = "PKG", Parameter = "T-V-I-SC-N-N", Rate = 5, Commission = 12, PerPax = true, Guarantees = new string[0][] },
            new Product { Company = "BBB", Country = "IT", Code = "GRUPPO", Name = "Group cover", Family = "MUL", Parameter = "G-F-I-SC-Y-N", Rate = 4, Commission = 8, Guarantees = new string[0][] },
        };

        // Units per euro.
        static readonly Dictionary<string, double> Rates = new Dictionary<string, double>
        {
            { "EUR", 1 }, { "USD", 1.1 }, { "GBP", 0.85 }, { "CHF", 0.95 }, { "CAD", 1.5 }, { "JPY", 160 }, { "MAD", 10.8 }, { "XOF", 655.957 },
        };

        static readonly Dictionary<string, double> Discounts = new Dictionary<string, double> { { "FAM", 10 }, { "SEN", 5 }, { "STU", 5 } };

        const string Europe = "AT BE BG CH CY CZ DE DK EE ES FI FR GB GR HR HU IE IS IT LT LU LV MT NL NO PL PT RO SE SI SK";
        const long MinimumPremiumPerPax = 5000;

        readonly List<Booking> bookings = new List<Booking>();
        readonly Dictionary<string, SortedSet<string>> agents = new Dictionary<string, SortedSet<string>>();
        readonly Dictionary<string, string> reports = new Dictionary<string, string>();
        int sequence;
        string status, message;

        /// <summary>
        /// Answers one &lt;brasavan&gt; request with the &lt;brasavan&gt; reply of its function.
        /// </summary>
        string Transaction(string request)
        {
            if (string.IsNullOrEmpty(request)) throw new ArgumentException("Empty request");
            XElement transaction = XElement.Parse(request).Element("transaction");
            if (transaction == null) throw new ArgumentException("No transaction");
            string function = (string)transaction.Elements("action").Attributes("function").FirstOrDefault() ?? "";
            XElement parameters = transaction.Elements("parameters").Elements().FirstOrDefault() ?? new XElement("listElement" + function);
            status = "OK";
            message = "";
            XElement list;
            switch (function)
            {
                case "checkAccess":
                    if (V(transaction, "authentication", "user") == "") Refuse("Unknown user");
                    list = null;
                    break;
                case "CheckProfile": list = CheckProfile(parameters); break;
                case "Convert": list = ConvertAmount(parameters); break;
                case "ListProfile": list = ListProfile(parameters); break;
                case "SendEmail": list = SendEmail(parameters); break;
                case "SalesReport": list = SalesReport(parameters); break;
                case "IPV": list = Ipv(parameters); break;
                case "IPD": list = Ipd(parameters); break;
                case "ISHO": list = Isho(parameters); break;
                case "IPP": list = Ipp(parameters); break;
                case "IPB": list = Ipb(parameters); break;
                case "IPC": list = Ipc(parameters); break;
                case "IRO": list = Iro(parameters); break;
                default: throw new ArgumentException("Unknown function " + function);
            }

            XElement reply = new XElement("transaction",
                new XElement("action", new XAttribute("function", function)),
                new XElement("authentication",
                    new XElement("user", V(transaction, "authentication", "user")),
                    new XElement("password", "*******"),
                    new XElement("status", status),
                    new XElement("message", message)));
            if (list != null) reply.Add(new XElement("parameters", list));
            string xml = new XElement("brasavan", reply).ToString();
            // The plug-in escapes every '&' of these replies itself before reading them.
            if (function == "SendEmail" || function == "IPV" || function == "IPD" || function == "ISHO" || function == "IPP" || function == "IPB")
                xml = xml.Replace("&amp;", "&");
            return xml;
        }

        void Refuse(string text)
        {
            status = "KO";
            message = text;
        }

        XElement CheckProfile(XElement p)
        {
            XElement list = new XElement(p);
            string agency = V(p, "agencyCode"), signIn = V(p, "SignIN");
            if (agency != "" && signIn != "")
            {
                if (!agents.ContainsKey(agency)) agents[agency] = new SortedSet<string>();
                agents[agency].Add(signIn);
            }
            string language = V(p, "LanguageCodeUsed");
            if (!"FR EN ES".Split(' ').Contains(language)) language = V(p, "LanguageCode");
            if (!"FR EN ES".Split(' ').Contains(language)) language = "EN";
            string currency = V(p, "CurrencyCode").Replace("[UPDATE]", "").Trim();
            if (currency == "") currency = "EUR";
            list.SetElementValue("LanguageCodeUsed", language);
            list.SetElementValue("CurrencyCode", currency);
            list.SetElementValue("CurrencyName", currency);
            list.SetElementValue("DecimalPoint", V(p, "DecimalPoint") == "," ? "," : ".");
            // No licence is ever granted here: training mode, agreement not accepted, every key
            // refused (a request for a key, "ASK", included).
            list.SetElementValue("Mode", "0");
            list.SetElementValue("LicenceAccepted", "0");
            list.SetElementValue("LicenceKey", V(p, "LicenceKey") == "" ? "" : "UNCORRECT");
            return list;
        }

        XElement ConvertAmount(XElement p)
        {
            XElement list = new XElement(p);
            string source = (string)p.Elements("amountTOconvert").Attributes("currency").FirstOrDefault() ?? "";
            string target = V(p, "currency");
            if (!Rates.ContainsKey(source) || !Rates.ContainsKey(target))
            {
                Refuse("Unknown currency " + (Rates.ContainsKey(source) ? target : source));
                return list;
            }
            double amount = Number(V(p, "amountTOconvert"));
            list.SetElementValue("amountConverted", Math.Round(amount / Rates[source] * Rates[target]).ToString(Inv));
            return list;
        }

        XElement ListProfile(XElement p)
        {
            SortedSet<string> codes;
            if (!agents.TryGetValue(V(p, "agencyCode"), out codes)) Refuse("No agent for agency " + V(p, "agencyCode"));
            return new XElement("listElementListProfile", new XElement("List", codes == null ? "" : string.Join(";", codes)));
        }

        /// <summary>
        /// Mails are acknowledged, not sent. The objects CHK_PENDING, INSURED and SAVE_PNR_NUMBER are
        /// requests answered in body and type.
        /// </summary>
        XElement SendEmail(XElement p)
        {
            string body = "", type = "";
            switch (V(p, "object"))
            {
                case "CHK_PENDING":
                    body = string.Join(";", bookings.Where(b => b.Field("pnrNumber") == V(p, "body") && b.Field("policyNumber").StartsWith("DLK-"))
                        .Select(b => b.Field("idTransaction")));
                    break;
                case "INSURED":
                    Booking insured = bookings.FirstOrDefault(b => b.Field("policyNumber") == V(p, "body"));
                    if (insured != null)
                    {
                        body = string.Join(";", insured.Names);
                        type = insured.Phone;
                    }
                    break;
                case "SAVE_PNR_NUMBER":
                    string[] numbers = V(p, "body").Split(',');
                    foreach (Booking b in bookings.Where(b => numbers.Contains(b.Field("policyNumber"))))
                        b.Search.SetElementValue("pnrNumber", V(p, "type"));
                    body = V(p, "body");
                    type = V(p, "type");
                    break;
                default:
                    if (V(p, "emailAddress") == "") Refuse("No recipient");
                    break;
            }
            return new XElement("listElementSendEmail", new XElement("body", body), new XElement("type", type));
        }

        /// <summary>
        /// Lists the agency's policies subscribed between the two dates in a text document served at
        /// urlDocument.
        /// </summary>
        XElement SalesReport(XElement p)
        {
            XElement list = new XElement(p);
            string start = V(p, "startDateStat"), end = V(p, "endDateStat"), agent = V(p, "selectedAgentCode"), company = V(p, "selectedCompany");
            List<Booking> rows = bookings.Where(b => b.Agency == V(p, "idAgency")
                && string.CompareOrdinal(b.Field("subscriptionDate"), start) >= 0 && string.CompareOrdinal(b.Field("subscriptionDate"), end) <= 0
                && (agent == "" || agent == "*" || agent == b.Agent)
                && (company == "" || company.Split(',').Contains(b.Field("companyCode") + b.Field("companyCountry")))).ToList();
            if (rows.Count == 0)
            {
                Refuse("No data");
                return list;
            }
            string reportType = V(p, "reportType");
            string file = V(p, "idAgency") + "_" + start + "_" + end + (reportType.EndsWith(".pdf") ? ".pdf" : ".txt");
            List<string> lines = new List<string> { "Sales report " + reportType + " " + V(p, "idAgency") + " " + start + "-" + end,
                "subscriptionDate;policyNumber;company;product;subscriber;agent;state;grossPremium;commission" };
            foreach (Booking b in rows)
                lines.Add(string.Join(";", b.Field("subscriptionDate"), b.Field("policyNumber"), b.Field("companyCode") + b.Field("companyCountry"),
                    b.Field("productCode"), b.Field("subscriberName"), b.Agent, b.Field("state"),
                    Units(b.Field("grossPremium")), Units(b.Field("commissionValue"))));
            reports[file] = string.Join("\r\n", lines) + "\r\n";
            list.SetElementValue("urlDocument", Url("report/" + file));
            list.SetElementValue("outputFileName", file);
            return list;
        }

        XElement Ipv(XElement p)
        {
            XElement list = new XElement("listElementIPV");
            if (V(p, "agency", "idAgency") == "")
                return Error(list, "2103", "Agency not accredited");
            Error(list, "0", "");
            foreach (Company c in Companies)
                list.Add(new XElement("company", new XAttribute("code", c.Code), new XAttribute("country", c.Country),
                    new XAttribute("name", c.Name), new XAttribute("aisLink", Url("doc/" + c.Code + c.Country + "-ais")),
                    new XAttribute("apiProvider", "0")));
            return list;
        }

        XElement Ipd(XElement p)
        {
            XElement list = new XElement("listElementIPD");
            List<Product> products = ProductsOf(p).ToList();
            if (products.Count == 0)
                return Error(list, "2103", "Product unavailable");
            Error(list, "0", "");
            list.Add(new XElement("discounts", Discounts.Keys.Where(k => k != "FAM").Select(k =>
                new XElement("discount", new XAttribute("ref", k), k == "SEN" ? "Senior" : "Student"))));
            list.Add(new XElement("documentIdList", "PP-Passport;ID-Identity card;"));
            foreach (string family in Products.Select(pr => pr.Family).Distinct())
                list.Add(new XElement("productISHO", family));
            Company company = Companies.First(c => c.Code == products[0].Company);
            list.Add(new XElement("TASlink", new XAttribute("email", "Y"), Url("tas/" + V(p, "agency", "idAgency"))));
            if (company.DeepLink) list.Add(new XElement("deepLink", "1"));
            list.Add(new XElement("help", new XAttribute("ref", company.Name),
                string.Join("/cr1", products.Select(pr => pr.Name + ": " + pr.Rate.ToString(Inv) + "% of the trip value"))));
            foreach (Product pr in products)
                list.Add(new XElement("product",
                    new XElement("code", pr.Code),
                    new XElement("name", pr.Name),
                    new XElement("ifLink", IfLink(pr)),
                    new XElement("commission", pr.Commission.ToString("0.00", Inv)),
                    new XElement("parameter", pr.Parameter),
                    pr.Guarantees.Select(g => new XElement("optionalGuarantee", new XElement("code", g[0]), new XElement("name", g[1])))));
            return list;
        }

        /// <summary>
        /// Quotes of one company for one product family; premiums here are in currency units.
        /// </summary>
        XElement Isho(XElement p)
        {
            XElement list = new XElement("listElementISHO");
            Error(list, "0", "");
            string family = V(p, "insurance", "productType");
            foreach (Product pr in ProductsOf(p).Where(pr => pr.Family == family))
            {
                long[] premium = Price(pr, p);
                list.Add(new XElement("product",
                    new XElement("code", pr.Code),
                    new XElement("name", pr.Name),
                    new XElement("ifLink", IfLink(pr)),
                    new XElement("grossPremium", Units(premium[0].ToString(Inv))),
                    new XElement("commissionValue", Units((premium[0] - premium[1]).ToString(Inv))),
                    new XElement("parameter", pr.Parameter)));
            }
            return list;
        }

        /// <summary>
        /// The quote echoes the whole request (the plug-in turns it back into the IPB request of a
        /// modification) with the premiums, links and quotation number added.
        /// </summary>
        XElement Ipp(XElement p)
        {
            XElement list = new XElement(p);
            Product pr = ProductsOf(p).FirstOrDefault(x => x.Code == V(p, "insurance", "code"));
            if (pr == null)
                return Error(list, "2103", "Product unavailable");
            Error(list, "0", "");
            long[] premium = Price(pr, p);
            Child(list, "agency").SetElementValue("commissionValue", premium[0] - premium[1]);
            XElement country = Child(Child(list, "travel"), "country");
            bool europe = country.Elements("destination").All(d => Europe.Split(' ').Contains(d.Value.Trim()));
            country.SetElementValue("geoZone", europe ? "EUR" : "WLD");
            country.SetElementValue("geoZoneName", europe ? "Europe" : "World");
            XElement insurance = Child(list, "insurance");
            string quotation = V(insurance, "quotationNumber");
            if (quotation == "") quotation = "Q" + (++sequence).ToString("D6");
            insurance.SetElementValue("quotationNumber", quotation);
            insurance.SetElementValue("reference", quotation);
            insurance.SetElementValue("name", pr.Name);
            insurance.SetElementValue("documentLink", Url("voucher/" + quotation + ".png"));
            insurance.SetElementValue("ifLink", IfLink(pr));
            insurance.SetElementValue("grossPremium", premium[0]);
            insurance.SetElementValue("premiumWithoutCom", premium[1]);
            SetPassengerPremiums(list, premium);
            // A quote sent as a payment link is kept as a pending policy of the PNR, numbered "DLK-...".
            if (V(insurance, "supplementaryInfo", "suppInfo") == "DEEPLINK")
                Book(list, pr, "DLK-" + NewPolicyNumber(pr), (V(list, "travel", "subscriber", "lastName") + " " + V(list, "travel", "subscriber", "firstName")).Trim(),
                    list.Elements("passenger").Count(), premium[0], premium[1], list.Elements("passenger").Select(x => V(x, "lastName") + "/" + V(x, "firstName")).ToList());
            return list;
        }

        /// <summary>
        /// Books the priced policy (one policy per passenger for a per-passenger product) and keeps
        /// it for IPC, IRO, SalesReport and SendEmail. A policyNumber in the request modifies that
        /// policy, which keeps its number.
        /// </summary>
        XElement Ipb(XElement p)
        {
            XElement list = new XElement(p);
            Product pr = ProductsOf(p).FirstOrDefault(x => x.Code == V(p, "insurance", "code"));
            if (pr == null)
                return Error(list, "2103", "Product unavailable");
            if (pr.PerPax && !p.Elements("passenger").Any())
                return Error(list, "2002", "No passenger");
            Error(list, "0", "");
            long[] premium = Price(pr, p);
            XElement insurance = Child(list, "insurance");
            string modified = V(insurance, "policyNumber");
            if (modified != "" && !pr.PerPax && bookings.Any(b => b.Field("policyNumber") == modified))
                bookings.RemoveAll(b => b.Field("policyNumber") == modified);
            else
                modified = "";
            string number = modified != "" ? modified : NewPolicyNumber(pr);
            insurance.SetElementValue("policyNumber", pr.PerPax ? "NUMPOLICE_PER_PAX" : number);
            insurance.SetElementValue("name", pr.Name);
            insurance.SetElementValue("documentLink", Url("voucher/" + number + ".png"));
            insurance.SetElementValue("ifLink", IfLink(pr));
            insurance.SetElementValue("grossPremium", premium[0]);
            insurance.SetElementValue("premiumWithoutCom", premium[1]);
            if (V(insurance, "subscriptionDate") == "") insurance.SetElementValue("subscriptionDate", DateTime.Today.ToString("yyyyMMdd"));
            XElement travelPrice = Child(Child(list, "travel"), "travelPrice");
            travelPrice.SetElementValue("TotalGrossTVwithInsurance", Amount(V(travelPrice, "TotalGrossTV")) + premium[0]);
            SetPassengerPremiums(list, premium);

            List<XElement> passengers = list.Elements("passenger").ToList();
            List<string> names = passengers.Select(x => V(x, "lastName") + "/" + V(x, "firstName")).ToList();
            string subscriber = V(list, "insurance", "groupName");
            if (subscriber == "") subscriber = (V(list, "travel", "subscriber", "lastName") + " " + V(list, "travel", "subscriber", "firstName")).Trim();
            if (!pr.PerPax)
            {
                foreach (XElement passenger in passengers)
                {
                    passenger.SetElementValue("policyNumber", number);
                    passenger.SetElementValue("documentLink", Url("voucher/" + number + ".png"));
                }
                Book(list, pr, number, subscriber, passengers.Count, premium[0], premium[1], names);
            }
            for (int i = 0; pr.PerPax && i < passengers.Count; i++)
            {
                string paxNumber = i == 0 ? number : NewPolicyNumber(pr);
                passengers[i].SetElementValue("policyNumber", paxNumber);
                passengers[i].SetElementValue("documentLink", Url("voucher/" + paxNumber + ".png"));
                long paxPremium = premium[2 + i];
                long paxNet = premium[0] == 0 ? 0 : (long)Math.Round((double)premium[1] * paxPremium / premium[0]);
                Book(list, pr, paxNumber, (V(passengers[i], "lastName") + " " + V(passengers[i], "firstName")).Trim(), 1, paxPremium, paxNet, new List<string> { names[i] });
            }
            return list;
        }

        void Book(XElement ipb, Product pr, string number, string subscriber, int nbPax, long gross, long net, List<string> names)
        {
            XElement travel = Child(ipb, "travel"), insurance = Child(ipb, "insurance");
            string pnr = V(insurance, "newPnrNumber");
            if (pnr == "") pnr = V(insurance, "pnrNumber");
            string[] parameter = pr.Parameter.Split('-');
            string itinerary = V(travel, "airportList", "itinerary");
            if (itinerary == "") itinerary = V(travel, "airportList", "departureAirport") + "-" + V(travel, "airportList", "arrivalAirport");
            XElement totalGrossTV = travel.Elements("travelPrice").Elements("TotalGrossTV").FirstOrDefault();
            string currencyUsed = totalGrossTV == null ? "" : (string)totalGrossTV.Attribute("currency") ?? "";
            XElement search = new XElement("search",
                new XElement("companyCode", pr.Company),
                new XElement("companyCountry", pr.Country),
                new XElement("companyName", Companies.First(c => c.Code == pr.Company).Name),
                new XElement("productCode", pr.Code),
                new XElement("productName", pr.Name),
                new XElement("extension", string.Concat(insurance.Elements("optionalGuarantee").Select(g => "[" + V(g, "code") + "]"))),
                new XElement("reductionCode", V(insurance, "reductionCode")),
                new XElement("modifyUntil", parameter.Length == 5 && parameter[4] == "Y" ? V(travel, "departureDate") : ""),
                new XElement("HTLAmount", V(travel, "travelPrice", "HTLamount")),
                new XElement("CARrentalAmount", V(travel, "travelPrice", "CARrentalAmount")),
                new XElement("subscriptionDate", DateTime.Today.ToString("yyyyMMdd")),
                new XElement("subscriberName", subscriber),
                new XElement("pnrNumber", pnr == "" ? "NOPNR" : pnr),
                new XElement("policyNumber", number),
                new XElement("idTransaction", V(ipb, "header", "idTransaction")),
                new XElement("documentLink", Url("voucher/" + number + ".png")),
                new XElement("ifLink", IfLink(pr)),
                new XElement("defaultCurrency", V(ipb, "agency", "currency")),
                new XElement("currencyUsed", currencyUsed == "" ? V(ipb, "agency", "currency") : currencyUsed),
                new XElement("grossPremium", gross),
                new XElement("commissionValue", gross - net),
                new XElement("state", "C"),
                new XElement("departureDate", V(travel, "departureDate")),
                new XElement("arrivalDate", V(travel, "arrivalDate")),
                new XElement("airportList", itinerary),
                new XElement("nbPax", nbPax));
            bookings.Add(new Booking { Search = search, Agency = V(ipb, "agency", "idAgency"), Agent = V(ipb, "agency", "travelAgentCode"),
                Phone = V(travel, "subscriber", "phone"), Names = names });
        }

        /// <summary>
        /// Policy search, or with searching/type "C" the cancellation of searching/policyNumber.
        /// </summary>
        XElement Ipc(XElement p)
        {
            XElement searching = Child(Child(p, "header"), "searching");
            XElement header = new XElement("header");
            XElement list = new XElement("listElementIPC", header);
            if (V(searching, "type") == "C")
            {
                List<Booking> found = bookings.Where(b => b.Field("policyNumber") == V(searching, "policyNumber")).ToList();
                string error = found.Count == 0 ? "2100" : found.All(b => b.Field("state") == "C") ? "0" : "2101";
                found.ForEach(b => b.Search.SetElementValue("state", "Q"));
                header.Add(new XElement("searching", new XElement("result", error == "0" ? "Y" : "N")));
                Error(list, error, error == "2100" ? "Unknown policy" : error == "2101" ? "Policy already cancelled" : "");
                return list;
            }
            Error(list, "0", "");
            string name = V(searching, "name"), number = V(searching, "policyNumber"), date = V(searching, "date"), agency = V(p, "agency", "idAgency");
            foreach (Booking b in bookings.Where(b => (agency == "" || b.Agency == agency)
                && (name == "" || name == "/" || b.Field("subscriberName").IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                && (number == "" || b.Field("policyNumber") == number)
                && (date == "" || b.Field("subscriptionDate") == date)))
                list.Add(new XElement(b.Search));
            return list;
        }

        /// <summary>
        /// Forced cancellation: rolls back every policy booked under header/idTransaction.
        /// </summary>
        XElement Iro(XElement p)
        {
            XElement list = new XElement("listElementIRO", new XElement("header", new XElement("idTransaction", V(p, "header", "idTransaction"))));
            List<Booking> found = bookings.Where(b => V(p, "header", "idTransaction") != "" && b.Field("idTransaction") == V(p, "header", "idTransaction")).ToList();
            if (found.Count == 0)
                return Error(list, "2100", "Unknown transaction");
            if (found.Any(b => b.Field("state") != "C"))
                return Error(list, "2101", "Policy already cancelled");
            found.ForEach(b => b.Search.SetElementValue("state", "Q"));
            return Error(list, "0", "");
        }

        /// <summary>
        /// Premiums in thousandths: [0] gross, [1] net (without commission), then one gross premium
        /// per passenger, shared out by trip value.
        /// </summary>
        static long[] Price(Product pr, XElement p)
        {
            List<XElement> passengers = p.Elements("passenger").ToList();
            int nbPax = Math.Max(1, passengers.Count);
            double rate = pr.Rate;
            foreach (string code in p.Elements("insurance").Elements("optionalGuarantee").Select(g => V(g, "code")))
                rate += pr.Guarantees.Where(g => g[0] == code).Sum(g => Number(g[2]));
            double discount;
            if (Discounts.TryGetValue(V(p, "insurance", "reductionCode"), out discount)) rate = rate * (100 - discount) / 100;
            long gross = Math.Max((long)Math.Round(Amount(V(p, "travel", "travelPrice", "TotalGrossTV")) * rate / 100), MinimumPremiumPerPax * nbPax);
            long net = (long)Math.Round(gross * (100 - pr.Commission) / 100);
            double percentage = Number(V(p, "agency", "commissionPercentage"));
            if (V(p, "agency", "grossPremiumWanted") != "")
                gross = Amount(V(p, "agency", "grossPremiumWanted"));
            else if (V(p, "agency", "grossPremiumPerPaxWanted") != "")
                gross = Amount(V(p, "agency", "grossPremiumPerPaxWanted")) * nbPax;
            else if (percentage > 0)
                gross = (long)Math.Round(net * (100 + percentage) / 100);
            gross = Math.Max(gross, net);

            long[] premium = new long[2 + passengers.Count];
            premium[0] = gross;
            premium[1] = net;
            long tripTotal = passengers.Sum(x => Amount(V(x, "grossTripValue")));
            long shared = 0;
            for (int i = 0; i < passengers.Count; i++)
            {
                premium[2 + i] = i == passengers.Count - 1 ? gross - shared
                    : tripTotal > 0 ? (long)Math.Round((double)gross * Amount(V(passengers[i], "grossTripValue")) / tripTotal) : gross / passengers.Count;
                shared += premium[2 + i];
            }
            return premium;
        }

        static void SetPassengerPremiums(XElement list, long[] premium)
        {
            int i = 0;
            foreach (XElement passenger in list.Elements("passenger"))
            {
                XElement tripValue = Child(passenger, "grossTripValue");
                tripValue.Value = Amount(tripValue.Value).ToString(Inv);
                passenger.SetElementValue("grossPremium", premium[2 + i++]);
                passenger.Element("grossPremium").SetAttributeValue("currency", (string)tripValue.Attribute("currency") ?? "");
            }
        }

        IEnumerable<Product> ProductsOf(XElement p)
        {
            XElement company = p.Element("company");
            string code = company == null ? "" : (string)company.Attribute("code");
            string country = company == null ? "" : (string)company.Attribute("country");
            return Products.Where(pr => pr.Company == code && pr.Country == country);
        }

        string NewPolicyNumber(Product pr)
        {
            return pr.Company + pr.Country + "-" + DateTime.Today.ToString("yyyyMMdd") + "-" + (++sequence).ToString("D6");
        }

        string IfLink(Product pr)
        {
            return Url("doc/" + pr.Company + pr.Country + "-" + pr.Code + "-if");
        }

        string Url(string path)
        {
            return "http://127.0.0.1:" + port + "/" + path;
        }

        /// <summary>
        /// Sets header/error and header/error_message of a listElement.
        /// </summary>
        static XElement Error(XElement list, string error, string text)
        {
            XElement header = Child(list, "header");
            header.SetElementValue("error", error);
            header.SetElementValue("error_message", text);
            return list;
        }

        /// <summary>
        /// The first child of that name, added when missing.
        /// </summary>
        static XElement Child(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            if (child == null) parent.Add(child = new XElement(name));
            return child;
        }

        /// <summary>
        /// Text of the element at this path below e, or "".
        /// </summary>
        static string V(XElement e, params string[] path)
        {
            foreach (string name in path)
            {
                e = e == null ? null : e.Element(name);
            }
            return e == null ? "" : e.Value.Trim();
        }

        /// <summary>
        /// A thousandths amount as sent (current-culture double × 1000), rounded to an integer.
        /// </summary>
        static long Amount(string text)
        {
            return (long)Math.Round(Number(text));
        }

        static string Units(string thousandths)
        {
            return (Number(thousandths) / 1000).ToString("0.00", Inv);
        }
    }
}
