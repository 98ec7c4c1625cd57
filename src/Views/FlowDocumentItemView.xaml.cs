/*
 * Code-behind for an inline Span defined in XAML, whose constructor only loads that markup.
 */
using System;

using Travelport.Smartpoint;

using Travelport.MvvmHelper;

namespace Dorvarex.Views
{
    public partial class FlowDocumentItemView: System.Windows.Documents.Span
    {
        #region Constructors

        public FlowDocumentItemView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
