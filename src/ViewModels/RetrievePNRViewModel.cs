using System;
using Travelport.MvvmHelper.ViewModels;
using Travelport.MvvmHelper; 

namespace Dorvarex.ViewModels
{
    /// <summary>
    /// RetrievePNRViewModel
    /// </summary>
    public class RetrievePNRViewModel : ViewModelBase
    {
        #region Properties

        string locator;

        /// <summary>
        /// Get or set the locator
        /// </summary>
        public string Locator
        {
            get
            {
                return locator;
            }

            set
            {
                locator = value;
                // Raised even when the value has not changed; the command's CanExecute reads
                // Locator.
                OnPropertyChanged("Locator");
            }
        }

        #endregion

        #region Other properties

        RelayCommand retrieveCommand;
        /// <summary>
        /// Gets the RetrieveCommand.
        /// </summary>
        public RelayCommand RetrieveCommand
        {
            get
            {
                // Created once on first get and then cached; it can run only while Locator is
                // non-empty, so a blank locator never reaches the terminal.
                return retrieveCommand ?? (retrieveCommand = new RelayCommand(ExecuteRetrieveCommand, o => String.IsNullOrEmpty(Locator) != true));
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RetrievePNRViewModel"/> class.
        /// </summary>
        public RetrievePNRViewModel()
        {
        }

        #endregion

        #region Commands

        /// <summary>
        /// Execute the RetrieveCommand
        /// </summary>
        /// <param name="parameter"></param>
        void ExecuteRetrieveCommand(Object parameter)
        {
            // Send
            Common.Helper.SendTerminalCommand(String.Format("*{0}", Locator), true);
        }

        #endregion
    }
}
