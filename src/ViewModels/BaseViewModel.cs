/*
 * Base for view models that bound views observe: setting Title stores it and raises
 * PropertyChanged named Title, even when the value is unchanged, and subclasses call
 * OnPropertyChanged to announce their own properties.
 */
using System.ComponentModel;

namespace AmazigConjugationApp.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        private string _title;

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
