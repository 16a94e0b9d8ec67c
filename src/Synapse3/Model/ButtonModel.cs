namespace Ixtelin.Synapse3.Model
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// One button of the device and its assignment.
    /// </summary>
    public class ButtonModel
    {
        public string ButtonKey { get; set; }

        /// <summary>
        /// The assignment's text, drawn on the button.
        /// </summary>
        public string AssignmentValue { get; set; }

        /// <summary>
        /// The kind of assignment, an AssignmentType string.
        /// </summary>
        public string Assignment { get; set; }

        public bool IsMapped { get; set; }

        public bool IsFocused { get; set; }

        public bool IsDisabled { get; set; }

        public bool IsMacro { get; set; }

        public bool IsInvalidForOBM { get; set; }

        public bool IsInterDeviceNotConnected { get; set; }

        /// <summary>
        /// The settings of the assignment: one of the assignment models.
        /// </summary>
        public object ButtonAssignmentModel { get; set; }

        public ObservableCollection<AssignmentFunctions> FunctionList { get; set; } = new ObservableCollection<AssignmentFunctions>();

        public TurboMode TurboMode { get; set; } = new TurboMode();
    }
}
