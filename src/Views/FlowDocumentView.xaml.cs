/*
 * Code-behind for a SmartParagraph defined in XAML, whose constructor only loads that markup.
 */
using Travelport.Smartpoint;
using Travelport.MvvmHelper;

namespace Dorvarex.Views
{
    public partial class FlowDocumentView : SmartParagraph
    {
        #region Constructors

        public FlowDocumentView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
