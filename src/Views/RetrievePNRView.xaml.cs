/*
 * Code-behind for a UserControl defined in XAML, whose constructor only loads its markup.
 */
using System.Windows.Controls;
namespace Dorvarex.Views
{
    public partial class RetrievePNRView : UserControl
    {
        #region Constructors

        /// <summary>
        /// RetrievePNRView
        /// </summary>
        public RetrievePNRView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
