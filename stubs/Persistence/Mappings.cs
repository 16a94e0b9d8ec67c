// Stand-in for the persistence service's mapping contract and client. The persistence service is
// not part of this project and is not rebuilt: these classes hold only the members the panel
// reads, and the client reads a profile's saved mappings from Data/Mappings/<profile id>.xml
// beside the program.
namespace Contract.MappingsLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Contract.Common;

    public enum MouseInput { None, Left, Middle, Right, ScrollUp, ScrollDown, SideFrwd, SideBack }

    public enum DKMInput { None, DPIUp, DPIDn, SideFrwdTiltLeft, SideFrwdTiltRight }

    public enum MappingGroup { Mouse, Key, Sensitivity, Macro, Multimedia, Windows8Charms, WindowsShortcut, Profile, Launch, Disable, HyperShift }

    public enum SensitivityAssignment { SensitivityUp, SensitivityDown, SensitivityCycle, SensitivityStepUp, SensitivityStepDown, SensitivityCycleStep }

    public enum MouseAssignment { LeftClick, RightClick, ScrollClick, ScrollUp, ScrollDown, ScrollLeft, ScrollRight, XButton1, XButton2 }

    public enum Windows8CharmsAssignment { LaunchMenu, MediaPlayPause, MediaStop, MediaNextTrack, MediaPrevTrack, MediaEject, MediaSelect, MediaHome, MediaBack, MediaForward, MediaFavourites, MediaOpen, MediaRefresh }

    public enum WindowsShortcutAssignment { LockMachine, SwitchUser, SecurityOptions, TaskManager, ShowDesktop, Launcher, Run, FileExplorer, ClipboardHistory }

    public enum MultimediaAssignment { VolumeUp, VolumeDown, VolumeMute, Mute, PlayPause, Stop, NextTrack, PrevTrack, Eject, WWWStop, WWWRefresh }

    public enum MacroPlaybackOption { OnceOnPress, OnceOnRelease, WhileHolding, WhileHoldingRepeat, RepeatToggle }

    public class TurboMode
    {
        public bool IsTurbo { get; set; }

        public int KeysPerSecond { get; set; }
    }

    public class SensitivityGroup
    {
        public SensitivityAssignment SensitivityAssignment { get; set; }

        public bool Independent { get; set; }

        public string X { get; set; }

        public string Y { get; set; }
    }

    public class MouseGroup
    {
        public MouseAssignment MouseAssignment { get; set; }

        public TurboMode TurboMode { get; set; }
    }

    public class KeyAssignment
    {
        public int Scancode { get; set; }
    }

    public class KeyGroup
    {
        public KeyAssignment KeyAssignment { get; set; }

        public TurboMode TurboMode { get; set; }
    }

    public class Windows8CharmsGroup
    {
        public Windows8CharmsAssignment Windows8CharmsAssignment { get; set; }
    }

    public class WindowsShortcutGroup
    {
        public WindowsShortcutAssignment WindowsShortcutAssignment { get; set; }
    }

    public class ProfileGroup
    {
        public string Name { get; set; }
    }

    public class MacroGroup
    {
        public Guid Id { get; set; }

        public int RepeatCount { get; set; }

        public MacroPlaybackOption MacroPlaybackOption { get; set; }
    }

    public class MultimediaGroup
    {
        public MultimediaAssignment MultimediaAssignment { get; set; }
    }

    public class LaunchGroup
    {
        public string Path { get; set; }

        public string Url { get; set; }
    }

    public class Mapping
    {
        public bool IsHyperShift { get; set; }

        public bool IsDefault { get; set; }

        public MouseInput MouseInput { get; set; }

        public DKMInput DKMInput { get; set; }

        public MappingGroup MappingGroup { get; set; }

        public SensitivityGroup SensitivityGroup { get; set; }

        public MouseGroup MouseGroup { get; set; }

        public KeyGroup KeyGroup { get; set; }

        public Windows8CharmsGroup Windows8CharmsGroup { get; set; }

        public WindowsShortcutGroup WindowsShortcutGroup { get; set; }

        public ProfileGroup ProfileGroup { get; set; }

        public MacroGroup MacroGroup { get; set; }

        public MultimediaGroup MultimediaGroup { get; set; }

        public LaunchGroup LaunchGroup { get; set; }
    }

    public class Mappings
    {
        public List<Mapping> MappingList { get; set; } = new List<Mapping>();
    }

    public class MappingClient
    {
        /// <summary>
        /// The saved mappings of one profile; no saved file gives an empty list.
        /// </summary>
        public Mappings GetMappings(Guid profileId)
        {
            return DataFile.Read(Path.Combine("Mappings", profileId + ".xml"), new Mappings());
        }
    }
}
