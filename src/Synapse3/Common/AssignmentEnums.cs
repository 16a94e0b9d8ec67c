/*
 * Gives the enums whose members carry display strings through StringValue.
 * UtilityFunctions.GetStringValue returns the first attribute's Value, or null for a member
 * without one. SophiaProfile builds each button from these strings: its key from ButtonKeyType,
 * its shown default from a mouse or sensitivity member, and its function list from AssignmentType.
 * The tests tie HardwareKeyType strings to the saved MouseInput and DKMInput names, and
 * ButtonKeyType strings to the profile's buttons. Editing a string therefore changes the data that
 * other code matches against, not only the text on screen.
 */
namespace Ixtelin.Synapse3.Common
{
    public enum HyperShiftAssignmentType
    {
        /// <summary>
        /// The only member; its string is "Hypershift", while the AssignmentType entry for this
        /// kind reads "IXTELIN HYPERSHIFT".
        /// </summary>
        [StringValue("Hypershift")] Hypershift
    }

    /// <summary>
    /// The device's inputs; each string is the name of the persisted MouseInput or DKMInput member.
    /// </summary>
    public enum HardwareKeyType
    {
        /// <summary>
        /// Left through SideBack must parse as MouseInput members. The test round-trips each one
        /// through Enum.Parse, so changing "SideFrwd" to "SideForward" would fail it.
        /// </summary>
        [StringValue("Left")] HCLeft,
        [StringValue("Middle")] HCMiddle,
        [StringValue("Right")] HCRight,
        [StringValue("ScrollUp")] HCScrollUp,
        [StringValue("ScrollDown")] HCScrollDown,
        [StringValue("SideFrwd")] HCSideFrwd,
        [StringValue("SideBack")] HCSideBack,
        /// <summary>
        /// These four parse as DKMInput members, not MouseInput ones; the DPI buttons and tilts are
        /// saved in that second field.
        /// </summary>
        [StringValue("DPIUp")] DPIUp,
        [StringValue("DPIDn")] DPIDn,
        [StringValue("SideFrwdTiltLeft")] HCSideFrwdTiltLeft,
        [StringValue("SideFrwdTiltRight")] HCSideFrwdTiltRight
    }

    /// <summary>
    /// The top view's button keys.
    /// </summary>
    public enum ButtonKeyType
    {
        /// <summary>
        /// Every string here is the ButtonKey of one top-view button in SophiaProfile. The test
        /// needs the two sets to be equal, so each string must stay unique.
        /// </summary>
        [StringValue("LeftClick")] ButtonLeftClick,
        [StringValue("RightClick")] ButtonRightClick,
        [StringValue("ScrollClick")] ButtonScrollClick,
        [StringValue("ScrollUp")] ButtonScrollUp,
        [StringValue("ScrollDown")] ButtonScrollDown,
        /// <summary>
        /// The key string differs from the member name: DPIUp's key is "SensitivityStageUp". The
        /// profile gives this button "Sensitivity Stage Up" as its default.
        /// </summary>
        [StringValue("SensitivityStageUp")] DPIUp,
        [StringValue("SensitivityStageDown")] DPIDown,
        [StringValue("MouseButton5")] ButtonMouse5,
        [StringValue("MouseButton4")] ButtonMouse4,
        /// <summary>
        /// "Button5" and "MouseButton5" are separate keys. Both buttons still default to "Mouse
        /// Button 5", so that text shows on two buttons.
        /// </summary>
        [StringValue("Button5")] SideFwdTiltRight,
        [StringValue("Button4")] SideFwdTiltLeft
    }

    public enum SensitivityAssignmentType
    {
        /// <summary>
        /// These strings become a button's AssignmentValue text. The profile's DPI buttons use the
        /// two "Stage" entries.
        /// </summary>
        [StringValue("Sensitivity Up")] SensitivityUp,
        [StringValue("Sensitivity Down")] SensitivityDown,
        [StringValue("Cycle Sensitivity")] SensitivityCycle,
        [StringValue("Sensitivity Stage Up")] SensitivityStepUp,
        [StringValue("Sensitivity Stage Down")] SensitivityStepDown,
        [StringValue("Cycle Sensitivity Stages")] SensitivityCycleStep
    }

    public enum MouseAssignmentType
    {
        /// <summary>
        /// The test removes spaces and uppercases, so "Left Click" compares as "LEFTCLICK". Exactly
        /// one top-view button may default to it.
        /// </summary>
        [StringValue("Left Click")] LeftClick,
        [StringValue("Right Click")] RightClick,
        [StringValue("Scroll Click")] ScrollClick,
        [StringValue("Scroll Up")] ScrollUp,
        [StringValue("Scroll Down")] ScrollDown,
        [StringValue("Scroll Left")] ScrollLeft,
        [StringValue("Scroll Right")] ScrollRight,
        [StringValue("Mouse Button 5")] Button5,
        [StringValue("Mouse Button 4")] Button4
    }

    public enum Windows8CharmsAssignmentType
    {
        [StringValue("Launch Menu")] LaunchMenu,
        /// <summary>
        /// "Play / Pause" also appears in MultimediaAssignmentType, so the text alone does not tell
        /// which kind a button holds; ButtonModel.Assignment carries the kind.
        /// </summary>
        [StringValue("Play / Pause")] MediaPlayPause,
        [StringValue("Stop")] MediaStop,
        [StringValue("Next Track")] MediaNextTrack,
        [StringValue("Previous Track")] MediaPrevTrack,
        [StringValue("Eject")] MediaEject,
        [StringValue("Select")] MediaSelect,
        [StringValue("Home")] MediaHome,
        [StringValue("Back")] MediaBack,
        [StringValue("Forward")] MediaForward,
        [StringValue("Favourites")] MediaFavourites,
        [StringValue("Open")] MediaOpen,
        [StringValue("Refresh")] MediaRefresh
    }

    public enum WindowsShortcutAssignmentType
    {
        [StringValue("Lock Machine")] LockMachine,
        [StringValue("Switch User")] SwitchUser,
        [StringValue("Security Options")] SecurityOptions,
        [StringValue("Task Manager")] TaskManager,
        [StringValue("Show Desktop")] ShowDesktop,
        [StringValue("Launcher")] Launcher,
        [StringValue("Run")] Run,
        [StringValue("File Explorer")] FileExplorer,
        [StringValue("Clipboard History")] ClipboardHistory
    }

    public enum MultimediaAssignmentType
    {
        [StringValue("Volume Up")] VolumeUp,
        [StringValue("Volume Down")] VolumeDown,
        [StringValue("Mute Volume")] VolumeMute,
        [StringValue("Play / Pause")] PlayPause,
        [StringValue("Stop")] Stop,
        [StringValue("Next Track")] NextTrack,
        [StringValue("Previous Track")] PreviousTrack,
        [StringValue("Eject")] Eject,
        [StringValue("Browser Stop")] WWWStop,
        [StringValue("Browser Refresh")] WWWRefresh
    }

    /// <summary>
    /// The kind of a button's assignment; each string is the name of the function it selects.
    /// </summary>
    public enum AssignmentType
    {
        /// <summary>
        /// SophiaProfile.AddButton adds one FunctionName per member, in this order, and marks only
        /// "DEFAULT" as selected. The test lists all twelve strings.
        /// </summary>
        [StringValue("DEFAULT")] Default,
        [StringValue("MOUSE")] Mouse,
        [StringValue("SENSITIVITY")] Sensitivity,
        [StringValue("MACRO")] Macro,
        [StringValue("KEYBOARD FUNCTION")] Key,
        [StringValue("WINDOWS 8 CHARMS")] Windows8Charms,
        [StringValue("WINDOWS SHORTCUTS")] WindowsShortcut,
        [StringValue("SWITCH PROFILE")] SwitchProfile,
        [StringValue("MULTIMEDIA")] Multimedia,
        [StringValue("LAUNCH PROGRAM")] Launch,
        [StringValue("DISABLE")] Disable,
        [StringValue("IXTELIN HYPERSHIFT")] HyperShift
    }

    public enum PlayBackOptionsEnum
    {
        /// <summary>
        /// OnceOnPress's "Play Once" is the option a new MacrosConfigrationModel starts with.
        /// </summary>
        [StringValue("Play Once")] OnceOnPress,
        [StringValue("Play Once On Release")] OnceOnRelease,
        [StringValue("Play While Holding")] WhileHolding,
        [StringValue("Repeat While Holding")] WhileHoldingRepeat,
        [StringValue("Toggle Repeat")] RepeatToggle
    }
}
