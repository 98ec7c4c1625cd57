/*
 * Holds application-wide state as public static fields on MainView: single profile, request and
 * report objects, plus lists and counters. Because they are static, every field is shared by all
 * MainView instances and by any code that reads MainView directly, and it lasts for the life of
 * the process. Each field is created when the type initializes, so the lists start empty and the
 * counters start at zero.
 */
using System.Collections.Generic;


using Dorvarex.Entity;

namespace Dorvarex.Views
{
    /// <summary>
    /// Logique d'interaction pour MainView.xaml
    /// </summary>
    public partial class MainView : System.Windows.Controls.UserControl
    {
        #region Declaration

        /// <summary>
        /// None of these fields is readonly, so assigning a new object replaces it for every
        /// reader, while changes made through an old reference stay in the old object.
        /// </summary>
        public static Profile myProfile = new Profile();
        public static Entity.Authentication paramAuthenitcation = new Entity.Authentication();
        public static List<Company> companyList = new List<Company>();
        public static List<Product> productList = new List<Product>();

        public static List<Passenger> lvPassengers = new List<Passenger>();

        public static List<PassengerPolicy> PassengerPolicyList = new List<PassengerPolicy>();

        public static List<OtherTripType> lvOtherTripType = new List<OtherTripType>();

        public static Subscriber paramSubscriber = new Subscriber();
        public static SupInformation paramSupInformation = new SupInformation();

        public static SendMail parametresEmail = new SendMail();

        public static PricingRequestData paramPricingREquestData = new PricingRequestData();

        public static IPCRequestData paramIPCRequestData = new IPCRequestData();

        public static Policy paramPolicy = new Policy();

        public static Voucher myVoucher = new Voucher();

        public static SalesReport paramSalesReport = new SalesReport();

        public static List<ICS> ICSlist = new List<ICS>();

        public static List<dataList> globalCountryList = new List<dataList>();

        public static List<dataList> globalRelationCideList = new List<dataList>();

        public static List<dataList> globalFopList = new List<dataList>();

        public static List<dataList> globalCreditCardTypeList = new List<dataList>();

        public static List<dataList> globalDocumentTypeList = new List<dataList>();

        public static List<dataList> globalReductionCodeList = new List<dataList>();

        public static List<dataList> globalCurrencyList = new List<dataList>();

        /// <summary>
        /// Count-like values use different types: nbPAx starts as the text "0", while the other two
        /// start as the integer zero.
        /// </summary>
        public static int nbItemIsho = 0;
        public static string nbPAx = "0";
        public static int globalIpax = 0;

        public static string gOldPricePerPax = "";

        /// <summary>
        /// A Hashtable stores untyped keys and values, so code that reads from it must cast what it
        /// takes out.
        /// </summary>
        public static System.Collections.Hashtable dicoCompProductList = new System.Collections.Hashtable();



        #endregion
    }
}
