namespace Ixtelin.Synapse3.Sophia
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    /// <summary>
    /// The panel's data context: the device and the profile shown.
    /// </summary>
    public class SophiaVM : INotifyPropertyChanged
    {
        private SophiaProfile selectedProfile;

        public event PropertyChangedEventHandler PropertyChanged;

        public SophiaModel GetSophia { get; } = new SophiaModel();

        public SophiaProfile SelectedProfile
        {
            get { return selectedProfile; }
            set
            {
                selectedProfile = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedProfile"));
            }
        }

        /// <summary>
        /// The device's profile list itself, not a copy.
        /// </summary>
        public ObservableCollection<SophiaProfile> GetProfileList
        {
            get { return GetSophia.GetProfileList; }
        }
    }
}
