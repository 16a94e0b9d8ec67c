namespace Ixtelin.Synapse3.Advanced.ViewModel
{
    public class SensitivityModel
    {
        public SensitivityModel(bool isXYSensitivityEnabled)
        {
            Stage = new SensitivityStage { IsXYSensitivityEnabled = isXYSensitivityEnabled };
        }

        public SensitivityStage Stage { get; private set; }
    }

    /// <summary>
    /// A sensitivity stage; Y counts only when X and Y are set apart.
    /// </summary>
    public class SensitivityStage
    {
        public bool IsXYSensitivityEnabled { get; set; }

        public int XValue { get; set; }

        public int YValue { get; set; }
    }
}
