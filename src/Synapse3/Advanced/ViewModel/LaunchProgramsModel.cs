namespace Ixtelin.Synapse3.Advanced.ViewModel
{
    /// <summary>
    /// Whether the button launches a program or opens a website.
    /// </summary>
    public class LaunchProgramsModel
    {
        public bool SelectedProgram { get; set; }

        public bool SelectedWebsite { get; set; }
    }
}
