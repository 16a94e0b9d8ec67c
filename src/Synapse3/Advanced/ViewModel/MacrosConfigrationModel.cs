/*
 * Holds a macro assignment's settings: how many times it repeats, and its playback option, which
 * starts as the "Play Once" string of PlayBackOptionsEnum.OnceOnPress.
 */
namespace Ixtelin.Synapse3.Advanced.ViewModel
{
    using Ixtelin.Synapse3.Common;

    public class MacrosConfigrationModel
    {
        public int RepeatCount { get; set; }

        public PlaybackOption SelectedPlybackOption { get; set; } = new PlaybackOption { Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.OnceOnPress) };
    }

    /// <summary>
    /// How a macro plays, a PlayBackOptionsEnum string.
    /// </summary>
    public class PlaybackOption
    {
        public string Option { get; set; }
    }
}
