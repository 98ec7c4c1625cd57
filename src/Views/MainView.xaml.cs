/*
 * Sets up the main view: after loading the parameter, label and airport-code dictionaries through
 * ServiceManager, it hides the interface and runs two background workers in a chain. The first
 * worker loads the profile and authentication data. Its completion handler applies the profile
 * language, fills the labels and the sales-report list, and then starts the second worker, which
 * checks the licence agreement. When that worker finishes, chekAccreditation builds the company
 * list and checks the PNR, and on success fills the passenger, subscriber and quotation parts
 * before the interface is shown. A progress bar is stepped from 10 up to 100 along this path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorvarex.webServiceManager;
using Dorvarex.Entity;

using System.Collections;
using System.Windows.Threading;
using System.ComponentModel;

namespace Dorvarex.Views
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Starts as "EN" and is replaced by the profile's language once the profile has loaded.
        /// </summary>
        public string codeLangue = "EN";

        public string globalCodeCompany = "";
        public string globalCodePays = "";
        public string globalCodeProduit = "";
        public string globalNomProduit = "";
        public string globalTypeCommssionProduit = "";
        public List<string> globalISHOListExtensionCode = new List<string>();
        private string globIshoppingMode = "";

        public MainView()
        {
            this.InitializeComponent();
            
            ServiceManager.initDicoParamAppli();
            ServiceManager.initDicoLibelle();
            ServiceManager.initiDicoAirportCode();

            // The interface stays hidden until the licence-check worker completes and makes it
            // visible again.
            isVisibleInterfaceSection(false);

            doLoadProfile();
        }

        private void doLoadProfile()
        {

            // New containers are created here, before the worker starts, so the profile load and
            // the later PNR check fill fresh objects.
            dicoCompProductList = new Hashtable();
            paramPricingREquestData = new PricingRequestData();

            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(worker_LoadProfile);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_LoadProfileCompleted);
            worker.RunWorkerAsync();
        }

        private void worker_LoadProfile(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, so the progress bar is changed through its
            // Dispatcher rather than directly.
            progessibeBarPerformingSearch.Dispatcher.Invoke(new Action(() => progessibeBarPerformingSearch.Value = 10), DispatcherPriority.Background);
            // myProfile and paramAuthenitcation are filled by reference here, and the completion
            // handler reads them afterwards.
            ServiceManager.loadProfile(ref myProfile, ref paramAuthenitcation);
        }

        private void worker_LoadProfileCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


            progessibeBarPerformingSearch.Dispatcher.Invoke(new Action(() => progessibeBarPerformingSearch.Value = 20), DispatcherPriority.Background);
            // Set before initLibelleAppli so that any read of codeLangue during that call sees the
            // profile language instead of "EN".
            codeLangue = myProfile.LanguageCodeUsed;
            initLibelleAppli();

            progessibeBarPerformingSearch.Dispatcher.Invoke(new Action(() => progessibeBarPerformingSearch.Value = 30), DispatcherPriority.Background);
            initCbSalesReport();
            progessibeBarPerformingSearch.Dispatcher.Invoke(new Action(() => progessibeBarPerformingSearch.Value = 60), DispatcherPriority.Background);

            // Starts the second worker; the interface is made visible only from that worker's
            // completion handler.
            doCheckProfileLicenceAgreement();
            checkProfileLicenceAgreement();            
        }
        
        private void doCheckProfileLicenceAgreement()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(worker_checkProfileLicenceAgreement);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_checkProfileLicenceAgreementCompleted);
            worker.RunWorkerAsync();
        }

        private void worker_checkProfileLicenceAgreement(object sender, DoWorkEventArgs e)
        {
            checkProfileLicenceAgreement();                              
        }

        private void worker_checkProfileLicenceAgreementCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
                chekAccreditation();
                isVisibleInterfaceSection(true);           
        }

        private void popupMainProgressBar_Opened(object sender, EventArgs e)
        {
        }

        private bool chekAccreditation()
        {
            // Checked by default; only a profile Mode of "1" leaves it unchecked.
            processMode.IsChecked = true;
            if (myProfile.Mode == "1") processMode.IsChecked = false;


            bool resultat = buildLvCompany();
            progessibeBarPerformingSearch.Dispatcher.Invoke(new Action(() => progessibeBarPerformingSearch.Value = 90), DispatcherPriority.Background);
            // The PNR check runs only if the company list was built and the profile error code is
            // not "2103"; otherwise the result of buildLvCompany is returned as is.
            if (resultat && myProfile.errorCode != "2103")
            {
                resultat = ServiceManager.checkPNR(ref myProfile, paramAuthenitcation, ref paramPricingREquestData, ref lvPassengers, ref paramSubscriber, ref lvOtherTripType);

                progessibeBarPerformingSearch.Dispatcher.Invoke(new Action(() => progessibeBarPerformingSearch.Value = 100), DispatcherPriority.Background);
                txt_pnrNumber.Content = paramPricingREquestData.LocatorCode;
                //Produits List initialisation at start of application
                doBuildLvProducts();
                // Passenger, subscriber and quotation data are built only when checkPNR succeeded
                // and the profile error code is "0", and nbItemIsho is passed by reference to
                // buildQotationList.
                if (resultat && myProfile.errorCode == "0")
                {
                    tabInformations.IsEnabled = true;
                    buildDataGridPassengers();
                    initCbSubcriber();
                    initFormlaireSubscriber();
                    initICS();
                    buildQotationList(ref nbItemIsho);
                    panelBtGetPriceSendDeeplink.Visibility = Visibility.Visible;

                }
                else
                {
                    // On failure, the profile's PNR status text is shown and tabInformations is
                    // left as it was.
                    lbl_messageStatusPNR.Text = myProfile.checkPNRstatus;
                }
            }

            return resultat;
        }
    }
}
