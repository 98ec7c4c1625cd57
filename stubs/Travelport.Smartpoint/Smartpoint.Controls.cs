// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Travelport.Smartpoint.Common;

namespace Travelport.Smartpoint.Controls
{
    public class SmartPnrContextualToolbarButton : Button
    {
    }

    public class PnrViewerControl
    {
        public ObservableCollection<SmartPnrContextualToolbarButton> PnrContextualToolbar { get; } = new ObservableCollection<SmartPnrContextualToolbarButton>();
    }

    public class TEControl
    {
        public HostConnection Connection { get; } = new HostConnection();
    }
}
