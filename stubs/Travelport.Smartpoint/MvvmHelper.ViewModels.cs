// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System.ComponentModel;

namespace Travelport.MvvmHelper.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
