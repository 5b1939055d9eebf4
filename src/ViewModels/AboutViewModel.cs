/*
 * Backs the conjugation page: Verbe and Time are bound inputs, ConjugateCommand builds a
 * GroupServices from them and publishes its list through ConjugationResult, and ClearCommand
 * resets all three. Each setter raises OnPropertyChanged with its property name so the bound view
 * refreshes.
 */
using AmazigConjugationApp.Services;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace AmazigConjugationApp.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
		private string _verbe;
		private string _time;
		private ObservableCollection<string> _conjugationResult;

		public string Verbe
		{
			get
			{
				return _verbe;
			}
			set
			{
				_verbe = value;
				OnPropertyChanged("Verbe");
			}
		}

		public string Time
		{
			get
			{
				return _time;
			}
			set
			{
				_time = value;
				OnPropertyChanged("Time");
			}
		}

		public GroupServices GroupServices { get; private set; }

        public ObservableCollection<string> ConjugationResult
		{
			get
			{
				return _conjugationResult;
			}
			set
			{
				_conjugationResult = value;
				OnPropertyChanged("ConjugationResult");
			}
		}

		public AboutViewModel()
        {
            Title = "Sefti";
            ConjugateCommand = new Command(Conjugate);
            ClearCommand = new Command(Clear);
        }

        private void Clear(object obj)
        {
            Verbe = string.Empty;
            Time = string.Empty;
            // Empties the list object in place, which is the same list GroupServices exposes; the
            // null check covers clearing before any conjugation has run.
            ConjugationResult?.Clear();
        }

        private async void Conjugate(object obj)
        {
            // An empty verb or an unset or cleared tense shows an alert instead.
            if (!string.IsNullOrEmpty(Verbe) && !string.IsNullOrEmpty(Time))
            {
                // Maps the displayed tense labels to service keys; any other label falls through
                // to "contenuous".
                string time = Time == "Urmir" ? "futur" : Time == "Izri" ? "passé" : Time == "Izri ibaw" ? "passé-neg" : "contenuous";
                // A new GroupServices is built on every run, so each result list replaces the
                // previous one, e.g. Time "Urmir" passes the key "futur".
                GroupServices = new GroupServices(Verbe, time);
                ConjugationResult = GroupServices.ConjugatedVerbesList;
            }
            else
            {
                // Because the method is async void, the command returns without waiting for the
                // alert to close.
                await Application.Current.MainPage.DisplayAlert("Tamawt !", "Ilaq ad tessidfed isefka-nnek", "Ok");
            }
        }

        public ICommand ConjugateCommand { get; }
        public ICommand ClearCommand { get; }
        
    }
}
