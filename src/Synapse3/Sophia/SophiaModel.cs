namespace Ixtelin.Synapse3.Sophia
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    /// <summary>
    /// The Sophia mouse: its profiles, the selected one, and the last button clicked on the panel.
    /// </summary>
    public class SophiaModel : INotifyPropertyChanged
    {
        private SophiaProfile selectedProfile;
        private string buttonActionName;

        public event PropertyChangedEventHandler PropertyChanged;

        public SophiaProfile SelectedProfile
        {
            get { return selectedProfile; }
            set
            {
                selectedProfile = value;
                OnPropertyChanged("SelectedProfile");
            }
        }

        public ObservableCollection<SophiaProfile> GetProfileList { get; } = new ObservableCollection<SophiaProfile>();

        /// <summary>
        /// The key of the button last clicked; the host listens to its changes.
        /// </summary>
        public string ButtonActionName
        {
            get { return buttonActionName; }
            set
            {
                buttonActionName = value;
                OnPropertyChanged("ButtonActionName");
            }
        }

        public bool IsFromMacro { get; set; }

        public bool IsRightHanded { get; set; } = true;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
