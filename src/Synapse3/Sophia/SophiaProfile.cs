/*
 * Builds a profile's default layout: one TOP VIEW group of eleven buttons. Each button is keyed by
 * a ButtonKeyType string and shows its default assignment's display string. Each offers one
 * function per AssignmentType, with DEFAULT selected. DeviceProfile, the local name and the
 * dual-mode flag stay unset until the caller fills them.
 */
namespace Ixtelin.Synapse3.Sophia
{
    using System;
    using System.Collections.ObjectModel;
    using Contract.Common;
    using Ixtelin.Synapse3.Common;
    using Ixtelin.Synapse3.Model;

    /// <summary>
    /// A profile of the Sophia mouse with its buttons.
    /// </summary>
    public class SophiaProfile
    {
        public SophiaProfile()
        {
            // The tests find this group by the exact name "TOP VIEW" with Single, so a rename or a
            // second group of that name fails them.
            ButtonGroup topView = new ButtonGroup { GroupName = "TOP VIEW" };
            AddButton(topView, ButtonKeyType.ButtonLeftClick, MouseAssignmentType.LeftClick);
            AddButton(topView, ButtonKeyType.ButtonRightClick, MouseAssignmentType.RightClick);
            AddButton(topView, ButtonKeyType.ButtonScrollClick, MouseAssignmentType.ScrollClick);
            AddButton(topView, ButtonKeyType.ButtonScrollUp, MouseAssignmentType.ScrollUp);
            AddButton(topView, ButtonKeyType.ButtonScrollDown, MouseAssignmentType.ScrollDown);
            // The DPI buttons default to stepping through sensitivity stages, shown as
            // "Sensitivity Stage Up" and "Sensitivity Stage Down".
            AddButton(topView, ButtonKeyType.DPIUp, SensitivityAssignmentType.SensitivityStepUp);
            AddButton(topView, ButtonKeyType.DPIDown, SensitivityAssignmentType.SensitivityStepDown);
            AddButton(topView, ButtonKeyType.ButtonMouse5, MouseAssignmentType.Button5);
            AddButton(topView, ButtonKeyType.ButtonMouse4, MouseAssignmentType.Button4);
            // The tilts repeat the side buttons' defaults, so "Mouse Button 5" and "Mouse Button
            // 4" each sit on two buttons, while Left Click stays on one.
            AddButton(topView, ButtonKeyType.SideFwdTiltRight, MouseAssignmentType.Button5);
            AddButton(topView, ButtonKeyType.SideFwdTiltLeft, MouseAssignmentType.Button4);
            GetSetButtonGroup = new ObservableCollection<ButtonGroup> { topView };
        }

        public Profile DeviceProfile { get; set; }

        public string ProfileNameLocal { get; set; }

        public bool IsDualMode { get; set; }

        public ObservableCollection<ButtonGroup> GetSetButtonGroup { get; set; }

        /// <summary>
        /// A button with its default assignment, offering every kind of assignment.
        /// </summary>
        private static void AddButton(ButtonGroup group, ButtonKeyType key, Enum defaultAssignment)
        {
            // GetStringValue gives null for a member without a StringValue. Every member passed
            // here has one, so AssignmentValue is never null for these eleven buttons.
            ButtonModel button = new ButtonModel { ButtonKey = UtilityFunctions.GetStringValue(key), AssignmentValue = UtilityFunctions.GetStringValue(defaultAssignment) };
            foreach (AssignmentType function in Enum.GetValues(typeof(AssignmentType)))
            {
                // Enum.GetValues yields the members in value order, so the list runs from DEFAULT
                // to IXTELIN HYPERSHIFT, with only DEFAULT selected.
                button.FunctionList.Add(new AssignmentFunctions { FunctionName = UtilityFunctions.GetStringValue(function), IsSelected = function == AssignmentType.Default });
            }
            group.ButtonList.Add(button);
        }
    }
}
