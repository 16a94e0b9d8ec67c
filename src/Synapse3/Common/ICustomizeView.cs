/*
 * Declares what a host calls on a device's customize panel. The example host sets the data
 * context, adds two profiles, selects one and calls AssignmentBinding before it shows
 * GetUserContrl. Many methods take that data context, here a SophiaVM, as a plain object argument.
 */
namespace Ixtelin.Synapse3.Common
{
    using System;
    using System.Windows.Controls;
    using Contract.Common;

    /// <summary>
    /// What the configurator host calls on a device's customize panel.
    /// </summary>
    public interface ICustomizeView
    {
        void AssignmentBinding();

        void SetDisabledState();

        void SetIsFromMacro(bool isFromMacro, object datacontext);

        void SetMacroName(string macroName);

        UserControl GetUserContrl();

        void ClearProfileList();

        void SetSelectedProfile(Profile objProfile, object datacontext);

        void SetDataContext(object objDataContext);

        Profile GetSelectedProfile();

        object GetDeviceObject();

        void AddProfileInProfileList(Profile objProfile, object datacontext);

        bool GetIsFromMacro(object datacontext);

        string GetButtonActionName(object datacontext);

        object GetSetButtonGroup(object datacontext);

        void SetIsDual(bool isDual, object datacontext);

        void SetProfileOnProfileChangeMapping(Guid profileID, object datacontext);
    }
}
