namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// A button's turbo: the assignment repeats TurboSpeed times a second while held.
    /// </summary>
    public class TurboMode
    {
        public bool IsEnabled { get; set; }

        public int TurboSpeed { get; set; }
    }
}
