namespace Ixtelin.Synapse3.Model
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// A named group of a device's buttons, such as the top view.
    /// </summary>
    public class ButtonGroup
    {
        public string GroupName { get; set; }

        public ObservableCollection<ButtonModel> ButtonList { get; set; } = new ObservableCollection<ButtonModel>();
    }
}
