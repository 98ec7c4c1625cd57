using Travelport.MvvmHelper;


namespace Dorvarex.ViewModels
{
    /// <summary>
    /// Ties this view model to FlowDocumentView, the paragraph that Handler.MakeFlowDocument builds.
    /// </summary>
    [ViewAttribute(ViewType = typeof(Dorvarex.Views.FlowDocumentView))]
    public class FlowDocumentViewModel : Travelport.MvvmHelper.ViewModels.ViewModelBase
    {
    }
}
