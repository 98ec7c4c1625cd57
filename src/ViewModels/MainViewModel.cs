using Travelport.MvvmHelper.ViewModels;

namespace Dorvarex.ViewModels
{
    /// <summary>
    /// MainViewModel
    /// </summary>
    internal class MainViewModel : ViewModelBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MainViewModel"/> class.
        /// </summary>
        public MainViewModel()
        {
        }

        #endregion
    }
}
