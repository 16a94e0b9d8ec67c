namespace Ixtelin.Synapse3.Advanced.ViewModel
{
    /// <summary>
    /// A button assigned to act on another device.
    /// </summary>
    public class InterdeviceModel
    {
        public InterdeviceTarget SelectedDevice { get; set; }
    }

    public class InterdeviceTarget
    {
        public string Device { get; set; }
    }
}
