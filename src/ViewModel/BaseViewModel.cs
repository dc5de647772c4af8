/*
 * Base for view models: subclasses call OnPropertyChanged with a property's name so that bound
 * views re-read it.
 */
using System.ComponentModel;

namespace ManageProfileTELVIDEX.ViewModel
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
