namespace Ixtelin.Synapse3.Advanced.ViewModel
{
    // The assignment kinds whose settings are all in the button's AssignmentValue.

    public class DefaultModel
    {
    }

    public class Windows8CharmsModel
    {
    }

    public class WindowsShortcutsModel
    {
    }

    public class SwitchProfileModel
    {
    }

    public class KeyboardFunctionModel
    {
    }

    public class DisableModel
    {
    }

    public class HypershiftModel
    {
    }
}
