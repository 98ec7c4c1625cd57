/*
 * Toolbar button for the SmartPoint PNR contextual toolbar; its click handler opens a host-created
 * dialog window showing MainView, bound to a MainViewModel, at a fixed size of 820 by 600.
 */
using Dorvarex.Common;
using Dorvarex.Views;
using Dorvarex.ViewModels;
using System.Windows;
using System.Windows.Controls;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.UI;



namespace Sample.PNRIconFiller.Controls
{
    public partial class ToolbarButton : SmartPnrContextualToolbarButton
    {
        public ToolbarButton()
        {
            InitializeComponent();
        }

        private void execDorvarex(object sender, RoutedEventArgs e)
        {
            var window = UIHelper.Instance.CreateNewSmartDialogWindow("DORVAREX_MAINVIEW_TEMPLATE");
            // Each call builds a new view and view model, so nothing carries over between openings
            // of the window.
            var view = new MainView { DataContext = new MainViewModel() };

            window.Content = view;
            window.Width = 820;
            window.Height = 600;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Title = "DorvaRex - Travel insurance Booking interface";
            
            window.Show();
        }



    }
}
