namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// A kind of assignment a button offers, selected when the button holds it.
    /// </summary>
    public class AssignmentFunctions
    {
        public string FunctionName { get; set; }

        public bool IsSelected { get; set; }
    }
}
