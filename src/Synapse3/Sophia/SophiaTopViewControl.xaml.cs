/*
 * Code-behind for a WPF top-view panel of eleven mouse-button borders, each with a label, an
 * invalid marker, a connector line, two pointer shapes and a circle, kept in step with the button
 * groups of the selected profile on a SophiaVM data context. Stored mappings are loaded through
 * MappingClient, and GetKeyMappings turns each into a ButtonModel's label, function selection and
 * assignment model. AssignmentBinding then writes those models into labels, colors, enable states
 * and the selection highlight. Mouse handlers add hover, click-to-focus and tooltip behavior, and
 * the public methods let a host drive profiles, dual mode and macro state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Ixtelin.Synapse3.Model;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Advanced.ViewModel;
using System.Windows.Media.Effects;
using System.Windows.Media;
using Contract.MappingsLib;
using Contract.MacroLib;
using System.Threading;
using Contract.Common;

namespace Ixtelin.Synapse3.Sophia
{
    public partial class SophiaTopViewControl : UserControl, ICustomizeView
    {
        #region Variables
        BrushConverter converter;
        /// <summary>
        /// Name of the circle shape that stays stroked while the pointer moves from border to
        /// border. UpdateSelectionStyle stores it when a border is selected, UpdateCircleColors
        /// spares that one circle when it clears strokes on hover and leave, and AssignmentBinding
        /// resets it to null for each unmapped button, after which no circle is spared.
        /// </summary>
        string selectedCircle;
        /// <summary>
        /// Switches the click handler into macro mode. In this mode a click moves the IsFocused
        /// flag onto the clicked button, unless that button is already mapped to something other
        /// than MacroName, and the selection is repainted whatever the dirty check returns.
        /// SetIsFromMacro sets it together with the device model's own IsFromMacro.
        /// </summary>
        public bool IsFromMacro;
        /// <summary>
        /// Compared with a button's AssignmentValue in the click handler. A mapped button whose
        /// value equals this name is still treated as free and takes the focus. Set through
        /// SetMacroName and read on every later macro-mode click.
        /// </summary>
        public string MacroName;
        /// <summary>
        /// A new client is created each time GetKeyMappings meets a macro mapping; it is used only
        /// to resolve a macro id to its name.
        /// </summary>
        MacroClient objMacroClient;
        /// <summary>
        /// Mappings of the profile being built. SetSelectedProfile and
        /// SetProfileOnProfileChangeMapping load it just before they call GetKeyMappings. That
        /// method reads this field instead of taking the mappings as an argument, so the load must
        /// come first, or the previous profile's mappings would be applied.
        /// </summary>
        private Mappings objKeyMappingList;
        /// <summary>
        /// Replaced by each profile load just before the mappings are fetched by profile id.
        /// </summary>
        MappingClient objMappingClient;
        #endregion

        /// <summary>
        /// InitializeComponent has to run before anything else, because it creates the named
        /// borders, labels, lines and shapes that every other method touches. The macro flag then
        /// starts false and the macro name empty, so clicks begin outside macro mode until
        /// SetIsFromMacro and SetMacroName change them.
        /// </summary>
        public SophiaTopViewControl()
        {
            InitializeComponent();
            converter = new BrushConverter();
            IsFromMacro = false;
            MacroName = string.Empty;
        }

        /// <summary>
        /// sxet default disabled state for top view buttons in case profile is single
        /// </summary>
        public void SetDisabledState()
        {
            // Keys of the buttons, in every group of the selected profile, whose assignment reads
            // as left click. A count of exactly one disables that button's border. Zero or several
            // re-enable all eleven borders, and the dual-mode hypershift check further down may
            // still disable one of them.
            List<string> buttonKeys = new List<string>();
            ButtonModel itemHyperShift;
            // With no data context nothing is touched, so the borders keep whatever enable state
            // they already had.
            if (this.DataContext != null)
            {
                // rule added;To show dim for the assignment combination to override:- 
                //      1. assign " Left Click" to some button.
                //      2. assign " Hypershift" to 3rd mouse button.
                //      Below collection is created which contains keys of all buttons with left click assignment
                foreach (ButtonGroup groups in ((SophiaVM)this.DataContext).GetSophia.SelectedProfile.GetSetButtonGroup)
                {
                    // Every group is scanned, not only the top view. A left-click assignment on a
                    // button from another group therefore counts toward the total and can stop the
                    // single-button rule here from applying.
                    foreach (ButtonModel buttons in groups.ButtonList)
                    {
                        // Both sides lose their spaces and are uppercased before the compare. An
                        // assignment "Left click" and a resource text "LeftClick" both become
                        // "LEFTCLICK" and match. The LeftClick resource must exist, because
                        // ToString is called on the lookup result.
                        if (string.Equals(buttons.AssignmentValue.Replace(" ", "").ToUpper(), System.Windows.Application.Current.TryFindResource("LeftClick").ToString().Replace(" ", "").ToUpper()))
                        {
                            // Only the key is stored. The model itself is found again below by
                            // looking up this key.
                            buttonKeys.Add(buttons.ButtonKey);
                        }
                    }
                }
                // Example: if only the ScrollClick button holds a left-click assignment,
                // buttonKeys is ["ScrollClick"]. That model gets IsDisabled set, and
                // ScrollClickBorder loses its hover background and is disabled in the switch
                // below.
                if (buttonKeys.Count == 1)
                {
                    // Takes the first group holding any left-click button, then the button in it
                    // with the recorded key. With one left-click button in the whole profile, that
                    // group is the one holding it. The group lookup must succeed, because
                    // ButtonList is read straight from the FirstOrDefault result.
                    itemHyperShift = ((SophiaVM)this.DataContext).GetSophia.SelectedProfile.GetSetButtonGroup.Where(p => p.ButtonList.Any(q => string.Equals(q.AssignmentValue.Replace(" ", "").ToUpper(), System.Windows.Application.Current.TryFindResource("LeftClick").ToString().Replace(" ", "").ToUpper()))).FirstOrDefault().ButtonList.Where(p => p.ButtonKey == buttonKeys[0]).FirstOrDefault();
                    if (itemHyperShift != null)
                    {
                        // Only the model flag is set here. The matching border is disabled by the
                        // key switch that follows, and nothing in this method clears the flag
                        // again.
                        itemHyperShift.IsDisabled = true;
                    }

                    // when left click is set on some button
                    //      1. invalidate left click on its first occurance
                    //      2. make all other buttons as it is
                    switch (buttonKeys[0])
                    {
                        // Each case calls removeStyles first, which clears the hover background
                        // unless the border shows the selected tile background, and then disables
                        // the border. Button5 maps to NextBorder and Button4 to PreviousBorder. A
                        // key outside the eleven listed disables nothing.
                        case "LeftClick":
                            removeStyles(LeftClickBorder);
                            // A disabled WPF element receives no mouse input, so the click, enter
                            // and leave handlers of this control do not run for the border until
                            // it is enabled again.
                            LeftClickBorder.IsEnabled = false;
                            break;
                        case "ScrollClick":
                            removeStyles(ScrollClickBorder);
                            ScrollClickBorder.IsEnabled = false;
                            break;
                        case "SensitivityStageUp":
                            removeStyles(SensitivityStageUpBorder);
                            SensitivityStageUpBorder.IsEnabled = false;
                            break;
                        case "MouseButton5":
                            removeStyles(MouseButton5Border);
                            MouseButton5Border.IsEnabled = false;
                            break;
                        case "MouseButton4":
                            removeStyles(MouseButton4Border);
                            MouseButton4Border.IsEnabled = false;
                            break;
                        case "SensitivityStageDown":
                            removeStyles(SensitivityStageDownBorder);
                            SensitivityStageDownBorder.IsEnabled = false;
                            break;
                        case "RightClick":
                            removeStyles(RightClickBorder);
                            RightClickBorder.IsEnabled = false;
                            break;
                        case "ScrollUp":
                            removeStyles(ScrollUpBorder);
                            ScrollUpBorder.IsEnabled = false;
                            break;
                        case "ScrollDown":
                            removeStyles(ScrollDownBorder);
                            ScrollDownBorder.IsEnabled = false;
                            break;
                        case "Button5":
                            removeStyles(NextBorder);
                            NextBorder.IsEnabled = false;
                            break;
                        case "Button4":
                            removeStyles(PreviousBorder);
                            PreviousBorder.IsEnabled = false;
                            break;
                    }
                }
                else
                {
                    // Reached when no button or several buttons carry a left-click assignment. All
                    // eleven borders are enabled again; the hypershift step below can still
                    // disable one of them in dual mode.
                    LeftClickBorder.IsEnabled = true;
                    ScrollClickBorder.IsEnabled = true;
                    SensitivityStageUpBorder.IsEnabled = true;
                    MouseButton5Border.IsEnabled = true;
                    MouseButton4Border.IsEnabled = true;
                    SensitivityStageDownBorder.IsEnabled = true;
                    RightClickBorder.IsEnabled = true;
                    ScrollUpBorder.IsEnabled = true;
                    ScrollDownBorder.IsEnabled = true;
                    NextBorder.IsEnabled = true;
                    PreviousBorder.IsEnabled = true;
                }

                #region Disabling HyperShift if selected in dual mode
                // Looks only in the group named "TOP VIEW" for the first button whose assignment
                // equals the hypershift text, ignoring case. That group must exist, because
                // ButtonList is read directly on the FirstOrDefault result. The variable from the
                // left-click step is reused for the result.
                itemHyperShift = ((SophiaVM)this.DataContext).GetSophia.SelectedProfile.GetSetButtonGroup.Where(a => a.GroupName.Equals("TOP VIEW")).FirstOrDefault().ButtonList.Where(x => x.AssignmentValue.ToUpper() == UtilityFunctions.GetStringValue(HyperShiftAssignmentType.Hypershift).ToUpper()).FirstOrDefault();
                // In single mode a hypershift assignment leaves its border enabled; only dual mode
                // disables it. The mode comes from the view model's SelectedProfile, while the
                // search above reads GetSophia.SelectedProfile. SetSelectedProfile and
                // SetProfileOnProfileChangeMapping assign the same object to both.
                if (itemHyperShift != null && ((SophiaVM)this.DataContext).SelectedProfile.IsDualMode)
                {
                    // Uses the same key-to-border table as the left-click switch. Because the
                    // disabled border gets no mouse input, the hypershift button cannot be picked
                    // for editing while dual mode is on.
                    switch (itemHyperShift.ButtonKey)
                    {
                        case "LeftClick":
                            removeStyles(LeftClickBorder);
                            LeftClickBorder.IsEnabled = false;
                            break;
                        case "ScrollClick":
                            removeStyles(ScrollClickBorder);
                            ScrollClickBorder.IsEnabled = false;
                            break;
                        case "SensitivityStageUp":
                            removeStyles(SensitivityStageUpBorder);
                            SensitivityStageUpBorder.IsEnabled = false;
                            break;
                        case "MouseButton5":
                            removeStyles(MouseButton5Border);
                            MouseButton5Border.IsEnabled = false;
                            break;
                        case "MouseButton4":
                            removeStyles(MouseButton4Border);
                            MouseButton4Border.IsEnabled = false;
                            break;
                        case "SensitivityStageDown":
                            removeStyles(SensitivityStageDownBorder);
                            SensitivityStageDownBorder.IsEnabled = false;
                            break;
                        case "RightClick":
                            removeStyles(RightClickBorder);
                            RightClickBorder.IsEnabled = false;
                            break;
                        case "ScrollUp":
                            removeStyles(ScrollUpBorder);
                            ScrollUpBorder.IsEnabled = false;
                            break;
                        case "ScrollDown":
                            removeStyles(ScrollDownBorder);
                            ScrollDownBorder.IsEnabled = false;
                            break;
                        case "Button5":
                            removeStyles(NextBorder);
                            NextBorder.IsEnabled = false;
                            break;
                        case "Button4":
                            removeStyles(PreviousBorder);
                            PreviousBorder.IsEnabled = false;
                            break;
                    }
                }
                #endregion
            }


        }

        private void SophiaTopViewControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Load method for control
        /// </summary>
        public void AssignmentBinding()
        {
            // Rebuilds the top view from the "TOP VIEW" group. For each button it sets the label,
            // label color, invalid marker, inter-device tooltip and enable state, then repaints
            // the selection highlight. Nothing happens without a data context or without that
            // group.
            if (this.DataContext != null)
            {
                // The group is found by its literal name. A profile without it leaves every label,
                // tooltip and style as it was.
                var groups = ((SophiaVM)this.DataContext).GetSophia.SelectedProfile.GetSetButtonGroup.Where(a => a.GroupName.Equals("TOP VIEW")).FirstOrDefault();
                if (groups != null)
                {
                    // Read before the loop, because the unmapped-button branch clears every
                    // connector line and paints each unmapped border as selected. The focused
                    // button is highlighted again after the loop, which undoes both effects.
                    var focusedButton = groups.ButtonList.Where(obj => obj.IsFocused).FirstOrDefault();
                    // The device model is kept so the label colors can read dual mode from its
                    // selected profile.
                    SophiaModel objSophiaModel = ((SophiaVM)this.DataContext).GetSophia;
                    // Clears the tooltip on every border first. A tooltip from an earlier binding
                    // then does not stay on a button whose assignment has changed; the loop sets
                    // one again only for InterdeviceModel assignments.
                    ResetTooltips();
                    foreach (ButtonModel button in groups.ButtonList)
                    {

                        // Mapped buttons show their stored AssignmentValue. Unmapped ones get the
                        // built-in label for their position. This includes buttons GetKeyMappings
                        // filled from a default mapping, since that path does not set IsMapped.
                        if (button.IsMapped == true)
                        {
                            // Every case runs the same four steps on its own elements: show or
                            // hide the invalid marker, set an inter-device tooltip when needed,
                            // copy AssignmentValue into the label, and color the label. A key
                            // outside the eleven listed changes no element here, but
                            // DisableHyperShiftButton still runs for it.
                            switch (button.ButtonKey)
                            {
                                case "LeftClick":
                                    // Hidden, not Collapsed, keeps the marker's layout space, so
                                    // nearby elements do not move when the marker shows. The
                                    // tooltip text is looked up from the MacroInvalidMessage
                                    // resource.
                                    if (button.IsInvalidForOBM)
                                    {
                                        LeftClickInvalid.Visibility = Visibility.Visible;
                                        LeftClickInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        LeftClickInvalid.Visibility = Visibility.Hidden;
                                    }

                                    // The is test is false for null, so only InterdeviceModel
                                    // assignments get a device tooltip. Their SelectedDevice must
                                    // not be null, because Device is read from it without a check.
                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        LeftClickBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    // The label shows the stored text exactly as it is. For
                                    // unmapped buttons, updateStyleOnProfileChange writes a
                                    // title-cased default from resources instead.
                                    LeftClicktxt.Text = button.AssignmentValue;
                                    // The color is derived from three inputs: dual mode, the
                                    // assignment text and whether an inter-device target is
                                    // disconnected. Dual mode is read here through the device
                                    // model captured before the loop.
                                    LeftClicktxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "ScrollClick":
                                    if (button.IsInvalidForOBM)
                                    {
                                        ScrollClickInvalid.Visibility = Visibility.Visible;
                                        ScrollClickInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        ScrollClickInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollClickBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    ScrollClicktxt.Text = button.AssignmentValue;
                                    ScrollClicktxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "SensitivityStageUp":
                                    if (button.IsInvalidForOBM)
                                    {
                                        SensitivityStageUpInvalid.Visibility = Visibility.Visible;
                                        SensitivityStageUpInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        SensitivityStageUpInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        SensitivityStageUpBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    SensitivityStageUptxt.Text = button.AssignmentValue;
                                    SensitivityStageUptxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "MouseButton5":
                                    if (button.IsInvalidForOBM)
                                    {
                                        MouseButton5Invalid.Visibility = Visibility.Visible;
                                        MouseButton5Invalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        MouseButton5Invalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        MouseButton5Border.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    MouseButton5txt.Text = button.AssignmentValue;
                                    MouseButton5txt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "MouseButton4":
                                    if (button.IsInvalidForOBM)
                                    {
                                        MouseButton4Invalid.Visibility = Visibility.Visible;
                                        MouseButton4Invalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        MouseButton4Invalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        MouseButton4Border.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    MouseButton4txt.Text = button.AssignmentValue;
                                    MouseButton4txt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "SensitivityStageDown":
                                    if (button.IsInvalidForOBM)
                                    {
                                        SensitivityStageDownInvalid.Visibility = Visibility.Visible;
                                        SensitivityStageDownInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        SensitivityStageDownInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        SensitivityStageDownBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    SensitivityStageDowntxt.Text = button.AssignmentValue;
                                    SensitivityStageDowntxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "RightClick":
                                    if (button.IsInvalidForOBM)
                                    {
                                        RightClickInvalid.Visibility = Visibility.Visible;
                                        RightClickInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        RightClickInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        RightClickBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    RightClicktxt.Text = button.AssignmentValue;
                                    RightClicktxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "ScrollUp":
                                    if (button.IsInvalidForOBM)
                                    {
                                        ScrollUpInvalid.Visibility = Visibility.Visible;
                                        ScrollUpInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        ScrollUpInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollUpBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    ScrollUptxt.Text = button.AssignmentValue;
                                    ScrollUptxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                case "ScrollDown":
                                    if (button.IsInvalidForOBM)
                                    {
                                        ScrollDownInvalid.Visibility = Visibility.Visible;
                                        ScrollDownInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        ScrollDownInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollDownBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    ScrollDowntxt.Text = button.AssignmentValue;
                                    ScrollDowntxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                // Button5 is drawn by the Next elements: its label is Nexttxt and
                                // its border NextBorder. GetButtonActionName maps Nexttxt back to
                                // Button5 when that border is clicked.
                                case "Button5":
                                    if (button.IsInvalidForOBM)
                                    {
                                        NextInvalid.Visibility = Visibility.Visible;
                                        NextInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        NextInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        NextBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    Nexttxt.Text = button.AssignmentValue;
                                    Nexttxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                                // Button4 is drawn by the Previous elements: its label is
                                // Previoustxt and its border PreviousBorder. GetButtonActionName
                                // maps Previoustxt back to Button4.
                                case "Button4":
                                    if (button.IsInvalidForOBM)
                                    {
                                        PreviousInvalid.Visibility = Visibility.Visible;
                                        PreviousInvalid.ToolTip = button.IsMacro ? System.Windows.Application.Current.TryFindResource("MacroInvalidMessage") : System.Windows.Application.Current.TryFindResource("MacroInvalidMessage");
                                    }
                                    else
                                    {
                                        PreviousInvalid.Visibility = Visibility.Hidden;
                                    }

                                    if (button.ButtonAssignmentModel != null && button.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        PreviousBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)button.ButtonAssignmentModel).SelectedDevice.Device, button.IsInterDeviceNotConnected);
                                    }

                                    Previoustxt.Text = button.AssignmentValue;
                                    Previoustxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objSophiaModel.SelectedProfile.IsDualMode, button.AssignmentValue, button.IsInterDeviceNotConnected);
                                    break;
                            }
                            // Runs for every mapped button after its label is set. In dual mode a
                            // hypershift assignment disables the border. Otherwise SetEnableState
                            // enables it and, in single mode, runs SetDisabledState again, so the
                            // left-click rule is checked once per mapped button.
                            this.DisableHyperShiftButton(button, button.ButtonKey);
                        }
                        else
                        {
                            // Writes the default label, resets the label brush and hides the
                            // invalid marker. It also paints this border as selected through
                            // updateSelectedStyle; the step after the loop replaces that look.
                            this.updateStyleOnProfileChange(button);
                            // Removes the stroke from every connector line, pointer and circle.
                            // The focused button's line is drawn again after the loop, so clearing
                            // here does not lose the selection.
                            this.UpdateSelectionStyle(null);
                            // In single mode this runs SetDisabledState, so the left-click rule
                            // runs again for each unmapped button. The enable states left by the
                            // last call are the ones that remain.
                            this.SetEnableState(button.ButtonKey);
                            // Reset after UpdateSelectionStyle(null), which does not reset it
                            // itself. UpdateCircleColors then stops sparing the circle of an
                            // earlier selection until a border is selected again.
                            this.selectedCircle = null;
                        }
                    }
                    // Applies the selection again for the button whose IsFocused was set before
                    // binding: hover style, tile background (which also clears every other border)
                    // and the connector line. With no focused button, all eleven borders go back
                    // to transparent.
                    if (focusedButton != null)
                    {
                        switch (focusedButton.ButtonKey)
                        {

                            case "LeftClick":
                                removeStyles(LeftClickBorder);
                                // Hover runs before updateSelectedStyle, so the tile background
                                // overwrites the hover background. The five-pixel corner radius
                                // set by the hover step stays on the border.
                                this.UpdateHoverStyle(LeftClickBorder);
                                updateSelectedStyle(LeftClickBorder);
                                // UpdateSelectionStyle is passed the border's Name. The element
                                // names must therefore match its case labels exactly, for example
                                // "LeftClickBorder".
                                this.UpdateSelectionStyle(LeftClickBorder.Name);
                                break;

                            case "ScrollClick":
                                removeStyles(ScrollClickBorder);
                                this.UpdateHoverStyle(ScrollClickBorder);
                                updateSelectedStyle(ScrollClickBorder);
                                this.UpdateSelectionStyle(ScrollClickBorder.Name);
                                break;
                            case "SensitivityStageUp":
                                removeStyles(SensitivityStageUpBorder);
                                this.UpdateHoverStyle(SensitivityStageUpBorder);
                                updateSelectedStyle(SensitivityStageUpBorder);
                                this.UpdateSelectionStyle(SensitivityStageUpBorder.Name);
                                break;
                            case "MouseButton5":
                                removeStyles(MouseButton5Border);
                                this.UpdateHoverStyle(MouseButton5Border);
                                updateSelectedStyle(MouseButton5Border);
                                this.UpdateSelectionStyle(MouseButton5Border.Name);
                                break;
                            case "MouseButton4":
                                removeStyles(MouseButton4Border);
                                this.UpdateHoverStyle(MouseButton4Border);
                                updateSelectedStyle(MouseButton4Border);
                                this.UpdateSelectionStyle(MouseButton4Border.Name);
                                break;
                            case "SensitivityStageDown":
                                removeStyles(SensitivityStageDownBorder);
                                this.UpdateHoverStyle(SensitivityStageDownBorder);
                                updateSelectedStyle(SensitivityStageDownBorder);
                                this.UpdateSelectionStyle(SensitivityStageDownBorder.Name);
                                break;
                            case "RightClick":
                                removeStyles(RightClickBorder);
                                this.UpdateHoverStyle(RightClickBorder);
                                updateSelectedStyle(RightClickBorder);
                                this.UpdateSelectionStyle(RightClickBorder.Name);
                                break;
                            case "ScrollUp":
                                removeStyles(ScrollUpBorder);
                                this.UpdateHoverStyle(ScrollUpBorder);
                                updateSelectedStyle(ScrollUpBorder);
                                this.UpdateSelectionStyle(ScrollUpBorder.Name);
                                break;

                            case "ScrollDown":
                                removeStyles(ScrollDownBorder);
                                this.UpdateHoverStyle(ScrollDownBorder);
                                updateSelectedStyle(ScrollDownBorder);
                                this.UpdateSelectionStyle(ScrollDownBorder.Name);
                                break;

                            // Button5 selects NextBorder, whose connector shapes are NextLine,
                            // NextLinePointer1, NextPointer2 and NextLinePointerCircle.
                            case "Button5":
                                removeStyles(NextBorder);
                                this.UpdateHoverStyle(NextBorder);
                                updateSelectedStyle(NextBorder);
                                this.UpdateSelectionStyle(NextBorder.Name);
                                break;
                            case "Button4":
                                removeStyles(PreviousBorder);
                                this.UpdateHoverStyle(PreviousBorder);
                                updateSelectedStyle(PreviousBorder);
                                this.UpdateSelectionStyle(PreviousBorder.Name);
                                break;
                        }
                    }
                    else
                    {
                        // No button is focused, so every border loses its background and effect.
                        // This includes the borders that updateStyleOnProfileChange just painted
                        // as selected inside the loop.
                        this.updateStylesOnLoad();
                    }
                }
            }
        }

        /// <summary>
        /// Reset any tooltip of border
        /// </summary>
        private void ResetTooltips()
        {
            // An empty string is set rather than null. ScrollClickBorder_ToolTipOpening treats a
            // tooltip whose text is empty as nothing to show, so these borders show no tooltip
            // until AssignmentBinding sets an inter-device one.
            LeftClickBorder.ToolTip = string.Empty;
            ScrollClickBorder.ToolTip = string.Empty;
            SensitivityStageUpBorder.ToolTip = string.Empty;
            MouseButton5Border.ToolTip = string.Empty;
            MouseButton4Border.ToolTip = string.Empty;
            SensitivityStageDownBorder.ToolTip = string.Empty;
            RightClickBorder.ToolTip = string.Empty;
            ScrollUpBorder.ToolTip = string.Empty;
            ScrollDownBorder.ToolTip = string.Empty;
            NextBorder.ToolTip = string.Empty;
            PreviousBorder.ToolTip = string.Empty;
        }

        /// <summary>
        /// To disable hypershift button if selected
        /// </summary>
        /// <param name="objButtonModel"></param>
        /// <param name="btnKey"></param>
        private void DisableHyperShiftButton(ButtonModel objButtonModel, string btnKey)
        {
            // Dual mode is read from the view model's SelectedProfile. Outside dual mode, and in
            // dual mode for any assignment other than hypershift, the border is enabled through
            // SetEnableState, which in single mode also reruns the left-click rule.
            if (((SophiaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                // dual mode case disable on hypershift assignment
                if (objButtonModel.AssignmentValue.ToUpper() == UtilityFunctions.GetStringValue(HyperShiftAssignmentType.Hypershift).ToUpper())
                {
                    // The assignment is compared with the hypershift text ignoring case. The
                    // matching border is unstyled and disabled through the same key table as
                    // SetDisabledState; a key outside the eleven changes nothing.
                    switch (btnKey)
                    {
                        case "LeftClick":
                            removeStyles(LeftClickBorder);
                            LeftClickBorder.IsEnabled = false;
                            break;

                        case "ScrollClick":
                            removeStyles(ScrollClickBorder);
                            ScrollClickBorder.IsEnabled = false;
                            break;

                        case "SensitivityStageUp":
                            removeStyles(SensitivityStageUpBorder);
                            SensitivityStageUpBorder.IsEnabled = false;
                            break;

                        case "MouseButton5":
                            removeStyles(MouseButton5Border);
                            MouseButton5Border.IsEnabled = false;
                            break;
                        case "MouseButton4":
                            removeStyles(MouseButton4Border);
                            MouseButton4Border.IsEnabled = false;
                            break;

                        case "SensitivityStageDown":
                            removeStyles(SensitivityStageDownBorder);
                            SensitivityStageDownBorder.IsEnabled = false;
                            break;
                        case "RightClick":
                            removeStyles(RightClickBorder);
                            RightClickBorder.IsEnabled = false;
                            break;
                        case "ScrollUp":
                            removeStyles(ScrollUpBorder);
                            ScrollUpBorder.IsEnabled = false;
                            break;
                        case "ScrollDown":
                            removeStyles(ScrollDownBorder);
                            ScrollDownBorder.IsEnabled = false;
                            break;
                        case "Button5":
                            removeStyles(NextBorder);
                            NextBorder.IsEnabled = false;
                            break;
                        case "Button4":
                            removeStyles(PreviousBorder);
                            PreviousBorder.IsEnabled = false;
                            break;
                    }
                }
                else
                {
                    this.SetEnableState(btnKey);
                }
            }
            else
            {
                this.SetEnableState(btnKey);
            }
        }

        /// <summary>
        /// Set the enable states of buttons based on single or dual
        /// </summary>
        /// <param name="key"></param>
        private void SetEnableState(string key)
        {
            // Enables only the border for the given key. An unknown key enables none, but it still
            // reaches the single-mode check below.
            switch (key)
            {
                case "LeftClick":
                    LeftClickBorder.IsEnabled = true;
                    break;

                case "ScrollClick":
                    ScrollClickBorder.IsEnabled = true;
                    break;

                case "SensitivityStageUp":
                    SensitivityStageUpBorder.IsEnabled = true;
                    break;

                case "MouseButton5":
                    MouseButton5Border.IsEnabled = true;
                    break;

                case "MouseButton4":
                    MouseButton4Border.IsEnabled = true;
                    break;

                case "SensitivityStageDown":
                    SensitivityStageDownBorder.IsEnabled = true;
                    break;

                case "RightClick":
                    RightClickBorder.IsEnabled = true;
                    break;

                case "ScrollUp":
                    ScrollUpBorder.IsEnabled = true;
                    break;

                case "ScrollDown":
                    ScrollDownBorder.IsEnabled = true;
                    break;

                case "Button5":
                    NextBorder.IsEnabled = true;
                    break;

                case "Button4":
                    PreviousBorder.IsEnabled = true;
                    break;
            }

            // In single mode the left-click rule runs after every enable, so a border enabled here
            // is disabled again at once if it holds the profile's only left-click assignment.
            // SetDisabledState calls only removeStyles and never calls back into this method, so
            // the two cannot recurse.
            if (!((SophiaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                this.SetDisabledState();
            }
        }

        /// <summary>
        /// To update style based on profile change.
        /// </summary>
        /// <param name="objFocusedButton"></param>
        private void updateStyleOnProfileChange(ButtonModel objFocusedButton)
        {
            // Picks default label texts by handedness. When IsRightHanded is false, the LeftClick
            // position is labelled from the Right_Click resource and the RightClick position from
            // Left_Click. Every other position uses the same resource in both branches. Each case
            // also sets the standard text brush, hides the invalid marker and paints its border as
            // selected.
            if (!((SophiaVM)this.DataContext).GetSophia.IsRightHanded)
                switch (objFocusedButton.ButtonKey)
                {
                    case "LeftClick":
                        // The resource text is lowercased before ToTitleCase, because
                        // TextInfo.ToTitleCase leaves words written entirely in capitals
                        // unchanged. For example "RIGHT CLICK" becomes "right click" and then
                        // "Right Click". The cast to string requires the resource to exist as a
                        // string, since ToLower is called on it.
                        LeftClicktxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Right_Click")).ToLower());
                        LeftClicktxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        LeftClickInvalid.Visibility = Visibility.Hidden;
                        // The calls run in order removeStyles, UpdateHoverStyle,
                        // updateSelectedStyle. The last one gives this border the tile background
                        // and clears every other border. After a loop over several unmapped
                        // buttons, only the last one processed looks selected until
                        // AssignmentBinding's final step.
                        removeStyles(LeftClickBorder);
                        this.UpdateHoverStyle(LeftClickBorder);
                        updateSelectedStyle(LeftClickBorder);
                        break;

                    case "ScrollClick":
                        ScrollClicktxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Scroll_Click")).ToLower());
                        ScrollClicktxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollClickInvalid.Visibility = Visibility.Hidden;
                        removeStyles(ScrollClickBorder);
                        this.UpdateHoverStyle(ScrollClickBorder);
                        updateSelectedStyle(ScrollClickBorder);
                        break;

                    case "SensitivityStageUp":
                        SensitivityStageUptxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Sensitivity_Stage_Up")).ToLower());
                        SensitivityStageUptxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageUpInvalid.Visibility = Visibility.Hidden;
                        removeStyles(SensitivityStageUpBorder);
                        this.UpdateHoverStyle(SensitivityStageUpBorder);
                        updateSelectedStyle(SensitivityStageUpBorder);
                        break;

                    case "MouseButton5":
                        MouseButton5txt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_5")).ToLower());
                        MouseButton5txt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton5Invalid.Visibility = Visibility.Hidden;
                        removeStyles(MouseButton5Border);
                        this.UpdateHoverStyle(MouseButton5Border);
                        updateSelectedStyle(MouseButton5Border);
                        break;
                    case "MouseButton4":
                        MouseButton4txt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_4")).ToLower());
                        MouseButton4txt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton4Invalid.Visibility = Visibility.Hidden;
                        removeStyles(MouseButton4Border);
                        this.UpdateHoverStyle(MouseButton4Border);
                        updateSelectedStyle(MouseButton4Border);
                        break;
                    case "SensitivityStageDown":
                        SensitivityStageDowntxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Sensitivity_Stage_Down")).ToLower());
                        SensitivityStageDowntxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageDownInvalid.Visibility = Visibility.Hidden;
                        removeStyles(SensitivityStageDownBorder);
                        this.UpdateHoverStyle(SensitivityStageDownBorder);
                        updateSelectedStyle(SensitivityStageDownBorder);
                        break;
                    case "RightClick":
                        RightClicktxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Left_Click")).ToLower());
                        RightClicktxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        RightClickInvalid.Visibility = Visibility.Hidden;
                        removeStyles(RightClickBorder);
                        this.UpdateHoverStyle(RightClickBorder);
                        updateSelectedStyle(RightClickBorder);
                        break;
                    case "ScrollUp":
                        ScrollUptxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Scroll_Up")).ToLower());
                        ScrollUptxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollUpInvalid.Visibility = Visibility.Hidden;
                        removeStyles(ScrollUpBorder);
                        this.UpdateHoverStyle(ScrollUpBorder);
                        updateSelectedStyle(ScrollUpBorder);
                        break;

                    case "ScrollDown":
                        ScrollDowntxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Scroll_Down")).ToLower());
                        ScrollDowntxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollDownInvalid.Visibility = Visibility.Hidden;
                        removeStyles(ScrollDownBorder);
                        this.UpdateHoverStyle(ScrollDownBorder);
                        updateSelectedStyle(ScrollDownBorder);
                        break;

                    case "Button5":
                        // Button5 is labelled from the same Mouse_Button_5 resource as
                        // MouseButton5, and Button4 below uses Mouse_Button_4, in both handedness
                        // branches.
                        Nexttxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_5")).ToLower());
                        Nexttxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        NextInvalid.Visibility = Visibility.Hidden;
                        removeStyles(NextBorder);
                        this.UpdateHoverStyle(NextBorder);
                        updateSelectedStyle(NextBorder);
                        break;

                    case "Button4":
                        Previoustxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_4")).ToLower());
                        Previoustxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        PreviousInvalid.Visibility = Visibility.Hidden;
                        removeStyles(PreviousBorder);
                        this.UpdateHoverStyle(PreviousBorder);
                        updateSelectedStyle(PreviousBorder);
                        break;
                }
            else
                switch (objFocusedButton.ButtonKey)
                {
                    case "LeftClick":
                        LeftClicktxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Left_Click")).ToLower());
                        LeftClicktxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        LeftClickInvalid.Visibility = Visibility.Hidden;
                        removeStyles(LeftClickBorder);
                        this.UpdateHoverStyle(LeftClickBorder);
                        updateSelectedStyle(LeftClickBorder);
                        break;

                    case "ScrollClick":
                        ScrollClicktxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Scroll_Click")).ToLower());
                        ScrollClicktxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollClickInvalid.Visibility = Visibility.Hidden;
                        removeStyles(ScrollClickBorder);
                        this.UpdateHoverStyle(ScrollClickBorder);
                        updateSelectedStyle(ScrollClickBorder);
                        break;

                    case "SensitivityStageUp":
                        SensitivityStageUptxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Sensitivity_Stage_Up")).ToLower());
                        SensitivityStageUptxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageUpInvalid.Visibility = Visibility.Hidden;
                        removeStyles(SensitivityStageUpBorder);
                        this.UpdateHoverStyle(SensitivityStageUpBorder);
                        updateSelectedStyle(SensitivityStageUpBorder);
                        break;

                    case "MouseButton5":
                        MouseButton5txt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_5")).ToLower());
                        MouseButton5txt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton5Invalid.Visibility = Visibility.Hidden;
                        removeStyles(MouseButton5Border);
                        this.UpdateHoverStyle(MouseButton5Border);
                        updateSelectedStyle(MouseButton5Border);
                        break;
                    case "MouseButton4":
                        MouseButton4txt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_4")).ToLower());
                        MouseButton4txt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton4Invalid.Visibility = Visibility.Hidden;
                        removeStyles(MouseButton4Border);
                        this.UpdateHoverStyle(MouseButton4Border);
                        updateSelectedStyle(MouseButton4Border);
                        break;
                    case "SensitivityStageDown":
                        SensitivityStageDowntxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Sensitivity_Stage_Down")).ToLower());
                        SensitivityStageDowntxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageDownInvalid.Visibility = Visibility.Hidden;
                        removeStyles(SensitivityStageDownBorder);
                        this.UpdateHoverStyle(SensitivityStageDownBorder);
                        updateSelectedStyle(SensitivityStageDownBorder);
                        break;
                    case "RightClick":
                        RightClicktxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Right_Click")).ToLower());
                        RightClicktxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        RightClickInvalid.Visibility = Visibility.Hidden;
                        removeStyles(RightClickBorder);
                        this.UpdateHoverStyle(RightClickBorder);
                        updateSelectedStyle(RightClickBorder);
                        break;
                    case "ScrollUp":
                        ScrollUptxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Scroll_Up")).ToLower());
                        ScrollUptxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollUpInvalid.Visibility = Visibility.Hidden;
                        removeStyles(ScrollUpBorder);
                        this.UpdateHoverStyle(ScrollUpBorder);
                        updateSelectedStyle(ScrollUpBorder);
                        break;

                    case "ScrollDown":
                        ScrollDowntxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Scroll_Down")).ToLower());
                        ScrollDowntxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollDownInvalid.Visibility = Visibility.Hidden;
                        removeStyles(ScrollDownBorder);
                        this.UpdateHoverStyle(ScrollDownBorder);
                        updateSelectedStyle(ScrollDownBorder);
                        break;

                    case "Button5":
                        Nexttxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_5")).ToLower());
                        Nexttxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        NextInvalid.Visibility = Visibility.Hidden;
                        removeStyles(NextBorder);
                        this.UpdateHoverStyle(NextBorder);
                        updateSelectedStyle(NextBorder);
                        break;

                    case "Button4":
                        Previoustxt.Text = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)System.Windows.Application.Current.TryFindResource("Mouse_Button_4")).ToLower());
                        Previoustxt.Foreground = System.Windows.Application.Current.TryFindResource("solidStandardText") as Brush;
                        PreviousInvalid.Visibility = Visibility.Hidden;
                        removeStyles(PreviousBorder);
                        this.UpdateHoverStyle(PreviousBorder);
                        updateSelectedStyle(PreviousBorder);
                        break;
                }
        }
        #region Butoon Hover

        /// <summary>
        /// Mouse down on button name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAssignment1txt_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Update Selection Styling on selection
        /// </summary>
        /// <param name="text"></param>
        private void UpdateSelectionStyle(string text)
        {
            // Every line, pointer and circle first loses its local Stroke, and every line its
            // local Opacity. ClearValue lets the value from the style or markup apply again. A
            // null or unrecognized name therefore only clears, and selectedCircle keeps whatever
            // value it had.
            var Isdual = false;
            Line1.ClearValue(Shape.StrokeProperty);
            Line1.ClearValue(OpacityProperty);
            Line1Pointer2.ClearValue(Shape.StrokeProperty);
            Line1Pointer1.ClearValue(Shape.StrokeProperty);
            Line1Pointercircle.ClearValue(Shape.StrokeProperty);
            ScrollClickLine.ClearValue(Shape.StrokeProperty);
            ScrollClickLine.ClearValue(OpacityProperty);
            ScrollClickLinePointer2.ClearValue(Shape.StrokeProperty);
            ScrollClickLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollClickLineCircle.ClearValue(Shape.StrokeProperty);
            SensitivityStageUpLine.ClearValue(Shape.StrokeProperty);
            SensitivityStageUpLine.ClearValue(OpacityProperty);
            SensitivityStageUpPointer2.ClearValue(Shape.StrokeProperty);
            SensitivityStageUpLinePointer1.ClearValue(Shape.StrokeProperty);
            SensitivityStageUpCircle.ClearValue(Shape.StrokeProperty);
            MouseButton5Line.ClearValue(Shape.StrokeProperty);
            MouseButton5Line.ClearValue(OpacityProperty);
            MouseButton5Pointer2.ClearValue(Shape.StrokeProperty);
            MouseButton5LinePointer1.ClearValue(Shape.StrokeProperty);
            MouseButton5Circle.ClearValue(Shape.StrokeProperty);
            MouseButton4Line.ClearValue(Shape.StrokeProperty);
            MouseButton4Line.ClearValue(OpacityProperty);
            MouseButton4Pointer2.ClearValue(Shape.StrokeProperty);
            MouseButton4LinePointer1.ClearValue(Shape.StrokeProperty);
            MouseButton4Circle.ClearValue(Shape.StrokeProperty);
            SensitivityStageDownLine.ClearValue(Shape.StrokeProperty);
            SensitivityStageDownLine.ClearValue(OpacityProperty);
            SensitivityStageDownLinePointer1.ClearValue(Shape.StrokeProperty);
            SensitivityStageDownPointer2.ClearValue(Shape.StrokeProperty);
            SensitivityStageDownLineCircle.ClearValue(Shape.StrokeProperty);
            RightClickLine.ClearValue(Shape.StrokeProperty);
            RightClickLine.ClearValue(OpacityProperty);
            RightClickLinePointer1.ClearValue(Shape.StrokeProperty);
            RightClickLinePointer2.ClearValue(Shape.StrokeProperty);
            RightClickLinePointerCircle.ClearValue(Shape.StrokeProperty);
            ScrollUpLine.ClearValue(Shape.StrokeProperty);
            ScrollUpLine.ClearValue(OpacityProperty);
            ScrollUpLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollUpPointer2.ClearValue(Shape.StrokeProperty);
            ScrollUpLinePointerCircle.ClearValue(Shape.StrokeProperty);
            ScrollDownLine.ClearValue(Shape.StrokeProperty);
            ScrollDownLine.ClearValue(OpacityProperty);
            ScrollDownLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollDownPointer2.ClearValue(Shape.StrokeProperty);
            ScrollDownLinePointerCircle.ClearValue(Shape.StrokeProperty);
            NextLine.ClearValue(Shape.StrokeProperty);
            NextLine.ClearValue(OpacityProperty);
            NextLinePointer1.ClearValue(Shape.StrokeProperty);
            NextPointer2.ClearValue(Shape.StrokeProperty);
            NextLinePointerCircle.ClearValue(Shape.StrokeProperty);
            PreviousLine.ClearValue(Shape.StrokeProperty);
            PreviousLine.ClearValue(OpacityProperty);
            PreviousLinePointer1.ClearValue(Shape.StrokeProperty);
            PreviousPointer2.ClearValue(Shape.StrokeProperty);
            PreviousLinePointerCircle.ClearValue(Shape.StrokeProperty);


            // One fixed color string is used in dual mode and another in single mode.
            // UpdateCircleColors picks between the same two strings, so the hover circle and the
            // selection line have the same color in either mode.
            if (((SophiaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                Isdual = true;
            }
            var brushColor = Isdual ? new SolidColorBrush(UtilityFunctions.ConvertStringToColor("e59400")) : new SolidColorBrush(UtilityFunctions.ConvertStringToColor("44D62C"));
            if (text != null)
            {
                // For the named border, its line gets the brush at full opacity, one pointer and
                // the circle are stroked, and the circle's name goes into selectedCircle. The
                // second pointer is stroked only in single mode. The single-mode pointer is the
                // *Pointer1 shape for the first five borders and the *Pointer2 shape from
                // SensitivityStageDown onward.
                switch (text)
                {
                    case "LeftClickBorder":

                        Line1.Stroke = brushColor;
                        Line1.Opacity = 1;

                        Line1Pointer2.Stroke = brushColor;
                        Line1Pointercircle.Stroke = brushColor;
                        // Recorded so that UpdateCircleColors keeps this circle stroked when the
                        // pointer leaves this border or hovers over another one.
                        this.selectedCircle = Line1Pointercircle.Name;
                        if (!Isdual)
                        {
                            Line1Pointer1.Stroke = brushColor;
                        }
                        break;

                    case "ScrollClickBorder":
                        ScrollClickLine.Stroke = brushColor;
                        ScrollClickLine.Opacity = 1;

                        ScrollClickLinePointer2.Stroke = brushColor;
                        ScrollClickLineCircle.Stroke = brushColor;
                        this.selectedCircle = ScrollClickLineCircle.Name;
                        if (!Isdual)
                        {
                            ScrollClickLinePointer1.Stroke = brushColor;
                        }
                        break;
                    case "SensitivityStageUpBorder":
                        SensitivityStageUpLine.Stroke = brushColor;
                        SensitivityStageUpLine.Opacity = 1;

                        SensitivityStageUpPointer2.Stroke = brushColor;
                        SensitivityStageUpCircle.Stroke = brushColor;
                        this.selectedCircle = SensitivityStageUpCircle.Name;
                        if (!Isdual)
                        {
                            SensitivityStageUpLinePointer1.Stroke = brushColor;
                        }
                        break;
                    case "MouseButton5Border":
                        MouseButton5Line.Stroke = brushColor;
                        MouseButton5Line.Opacity = 1;

                        MouseButton5Pointer2.Stroke = brushColor;
                        MouseButton5Circle.Stroke = brushColor;
                        this.selectedCircle = MouseButton5Circle.Name;
                        if (!Isdual)
                        {
                            MouseButton5LinePointer1.Stroke = brushColor;
                        }
                        break;
                    case "MouseButton4Border":
                        MouseButton4Line.Stroke = brushColor;
                        MouseButton4Line.Opacity = 1;

                        MouseButton4Pointer2.Stroke = brushColor;
                        MouseButton4Circle.Stroke = brushColor;
                        this.selectedCircle = MouseButton4Circle.Name;
                        if (!Isdual)
                        {
                            MouseButton4LinePointer1.Stroke = brushColor;
                        }
                        break;
                    case "SensitivityStageDownBorder":
                        SensitivityStageDownLine.Stroke = brushColor;
                        SensitivityStageDownLine.Opacity = 1;

                        SensitivityStageDownLinePointer1.Stroke = brushColor;
                        SensitivityStageDownLineCircle.Stroke = brushColor;
                        this.selectedCircle = SensitivityStageDownLineCircle.Name;
                        if (!Isdual)
                        {
                            SensitivityStageDownPointer2.Stroke = brushColor;
                        }
                        break;
                    case "RightClickBorder":
                        RightClickLine.Stroke = brushColor;
                        RightClickLine.Opacity = 1;

                        RightClickLinePointer1.Stroke = brushColor;
                        RightClickLinePointerCircle.Stroke = brushColor;
                        this.selectedCircle = RightClickLinePointerCircle.Name;
                        if (!Isdual)
                        {
                            RightClickLinePointer2.Stroke = brushColor;
                        }
                        break;
                    case "ScrollUpBorder":
                        ScrollUpLine.Stroke = brushColor;
                        ScrollUpLine.Opacity = 1;

                        ScrollUpLinePointer1.Stroke = brushColor;
                        ScrollUpLinePointerCircle.Stroke = brushColor;
                        this.selectedCircle = ScrollUpLinePointerCircle.Name;
                        if (!Isdual)
                        {
                            ScrollUpPointer2.Stroke = brushColor;
                        }
                        break;
                    case "ScrollDownBorder":
                        ScrollDownLine.Stroke = brushColor;
                        ScrollDownLine.Opacity = 1;

                        ScrollDownLinePointer1.Stroke = brushColor;
                        ScrollDownLinePointerCircle.Stroke = brushColor;
                        this.selectedCircle = ScrollDownLinePointerCircle.Name;
                        if (!Isdual)
                        {
                            ScrollDownPointer2.Stroke = brushColor;
                        }
                        break;
                    case "NextBorder":
                        NextLine.Stroke = brushColor;
                        NextLine.Opacity = 1;

                        NextLinePointer1.Stroke = brushColor;
                        NextLinePointerCircle.Stroke = brushColor;
                        this.selectedCircle = NextLinePointerCircle.Name;
                        if (!Isdual)
                        {
                            NextPointer2.Stroke = brushColor;
                        }
                        break;
                    case "PreviousBorder":
                        PreviousLine.Stroke = brushColor;
                        PreviousLine.Opacity = 1;

                        PreviousLinePointer1.Stroke = brushColor;
                        PreviousLinePointerCircle.Stroke = brushColor;
                        this.selectedCircle = PreviousLinePointerCircle.Name;
                        if (!Isdual)
                        {
                            PreviousPointer2.Stroke = brushColor;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// To get buttonkey from border name
        /// </summary>
        /// <param name="ButtonName"></param>
        /// <returns></returns>
        public string GetButtonActionName(string ButtonName)
        {
            // Maps a label TextBlock's name to the button key used by the models. Nexttxt gives
            // Button5 and Previoustxt gives Button4; the other labels give the key with the "txt"
            // suffix removed. Any other name returns the initial empty key.
            string ButtonKey = "";
            switch (ButtonName)
            {
                case "LeftClicktxt": ButtonKey = "LeftClick"; break;
                case "ScrollClicktxt": ButtonKey = "ScrollClick"; break;
                case "SensitivityStageUptxt": ButtonKey = "SensitivityStageUp"; break;
                case "MouseButton5txt": ButtonKey = "MouseButton5"; break;
                case "MouseButton4txt": ButtonKey = "MouseButton4"; break;
                case "SensitivityStageDowntxt": ButtonKey = "SensitivityStageDown"; break;
                case "RightClicktxt": ButtonKey = "RightClick"; break;
                case "ScrollUptxt": ButtonKey = "ScrollUp"; break;
                case "ScrollDowntxt": ButtonKey = "ScrollDown"; break;
                // The Next and Previous labels stand for the Button5 and Button4 keys, the same
                // pairing AssignmentBinding uses in the other direction.
                case "Nexttxt": ButtonKey = "Button5"; break;
                case "Previoustxt": ButtonKey = "Button4"; break;
            }
            return ButtonKey;
        }

        /// <summary>
        /// On selecting any button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftClickborder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The cast to SophiaVM runs before the null check, so the control must already hold a
            // SophiaVM data context when any border is clicked.
            if (((SophiaVM)this.DataContext).SelectedProfile != null)
            {
                // Handles whichever border raised the event. The border's direct child must be the
                // label TextBlock, because its Name is read without a null check, and that name,
                // not the border's, decides the button key.
                Border border = (Border)sender;
                TextBlock textBlock = border.Child as TextBlock;
                string ButtonKey = GetButtonActionName(textBlock.Name);

                //Macro Assignment
                //Update the IsFocusedProperty of the currently selected button
                var focusButton = ((SophiaVM)this.DataContext).GetSophia.SelectedProfile.GetSetButtonGroup.Where(a => a.GroupName.Equals("TOP VIEW")).FirstOrDefault().ButtonList.Where(u => u.ButtonKey.ToLower() == ButtonKey.ToLower()).FirstOrDefault();
                // The key is looked up in the "TOP VIEW" group ignoring case, and that group must
                // exist. If no button has the key, focus and action name stay as they were, and
                // only the styling steps below can run.
                if (focusButton != null)
                {
                    // Outside macro mode only ButtonActionName changes. It is first set to a
                    // placeholder and then to the key, so the final assignment is a real change of
                    // value even when the same button is clicked twice in a row.
                    if (!IsFromMacro)
                    {
                        ((SophiaVM)this.DataContext).GetSophia.ButtonActionName = "dummy";
                        ((SophiaVM)this.DataContext).GetSophia.ButtonActionName = ButtonKey;
                    }
                    else
                    {
                        // Macro mode. A button already mapped to something other than the macro in
                        // MacroName keeps its focus state and only receives the action name. An
                        // unmapped button, or one mapped to that same macro, takes the focus.
                        if (focusButton.IsMapped && focusButton.AssignmentValue != MacroName)
                        {   //Ignore update if the button is already assigned to macro & not macro name in the macro config panel
                            ((SophiaVM)this.DataContext).GetSophia.ButtonActionName = "dummy";
                            ((SophiaVM)this.DataContext).GetSophia.ButtonActionName = ButtonKey;
                        }
                        else
                        {
                            //Update the focus on clicked button, remove focus from previously selected button
                            foreach (ButtonGroup groups in ((SophiaVM)this.DataContext).SelectedProfile.GetSetButtonGroup)
                            {
                                // Clears IsFocused on every button in every group of the view
                                // model's SelectedProfile, not just the top view. The clicked
                                // button then becomes the one focused button.
                                groups.ButtonList.ToList().ForEach(c => c.IsFocused = false);
                            }
                            // Set after the clearing loop, so the loop cannot undo it.
                            focusButton.IsFocused = true;

                            ((SophiaVM)this.DataContext).GetSophia.ButtonActionName = "dummy";
                            ((SophiaVM)this.DataContext).GetSophia.ButtonActionName = ButtonKey;
                        }


                    }

                }
                // For the specific cases, where user clicked on self; which does not accur PropertyChanged & we need to get the location and assignment

                if (CheckDirtyChanges?.Invoke() == false)
                {
                    // Reached only when a handler of CheckDirtyChanges returns false. With no
                    // handler, ?.Invoke() gives null, which does not equal false, so this block is
                    // skipped. Hover is applied before the selected style so the tile background
                    // wins.
                    UpdateHoverStyle(border);
                    //update selected style and selection line properties
                    updateSelectedStyle(border);
                    //update line selection
                    UpdateSelectionStyle(border.Name);
                }

                // In macro mode the selection is repainted whatever the dirty check returned. When
                // both conditions hold, the same three calls run twice with the same result.
                if (IsFromMacro)
                {
                    UpdateHoverStyle(border);
                    //update selected style and selection line properties
                    updateSelectedStyle(border);
                    //update line selection
                    UpdateSelectionStyle(border.Name);
                }
            }
        }
        /// <summary>
        /// Signature of the dirty-state query. A false return lets a click repaint the selection
        /// outside macro mode.
        /// </summary>
        public delegate bool CheckDirtyChangesEvent();
        /// <summary>
        /// Raised on each border click after the focus and action name are updated. With several
        /// handlers, a multicast delegate returns the result of the last handler invoked.
        /// </summary>
        public event CheckDirtyChangesEvent CheckDirtyChanges;


        /// <summary>
        /// mouse enter on button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftClickBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            // The cast runs before the null check, so a SophiaVM data context is required. Hover
            // paints this border unless it is the selected one, and UpdateCircleColors strokes its
            // circle while clearing every other circle except the selected one.
            if (((SophiaVM)this.DataContext).SelectedProfile != null)
            {
                Border border = (Border)sender;
                UpdateHoverStyle(border);
                this.UpdateCircleColors(border.Name);
            }
        }

        /// <summary>
        /// Keeps hover feedback on the circles apart from the selection: it clears every circle
        /// except the one named by selectedCircle, then strokes the circle belonging to the border
        /// named by text.
        /// </summary>
        private void UpdateCircleColors(string text)
        {
            var Isdual = false;
            // A circle keeps its stroke only if its name equals selectedCircle. Example: after
            // ScrollClick is selected, hovering RightClickBorder clears all circles except
            // ScrollClickLineCircle and strokes RightClickLinePointerCircle, so two circles show
            // until the pointer leaves.
            if (this.selectedCircle != Line1Pointercircle.Name)
            {
                Line1Pointercircle.ClearValue(Shape.StrokeProperty);
            }

            if (this.selectedCircle != ScrollClickLineCircle.Name)
            {
                ScrollClickLineCircle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != SensitivityStageUpCircle.Name)
            {
                SensitivityStageUpCircle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != MouseButton5Circle.Name)
            {
                MouseButton5Circle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != MouseButton4Circle.Name)
            {
                MouseButton4Circle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != SensitivityStageDownLineCircle.Name)
            {
                SensitivityStageDownLineCircle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != RightClickLinePointerCircle.Name)
            {
                RightClickLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != ScrollUpLinePointerCircle.Name)
            {
                ScrollUpLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != ScrollDownLinePointerCircle.Name)
            {
                ScrollDownLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != NextLinePointerCircle.Name)
            {
                NextLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (this.selectedCircle != PreviousLinePointerCircle.Name)
            {
                PreviousLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (((SophiaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                Isdual = true;
            }

            var brushColor = Isdual ? new SolidColorBrush(UtilityFunctions.ConvertStringToColor("e59400")) : new SolidColorBrush(UtilityFunctions.ConvertStringToColor("44D62C"));

            // A null name, as passed on mouse leave, only clears the circles that are not
            // selected. An unrecognized name does the same.
            if (text != null)
            {
                switch (text)
                {
                    case "LeftClickBorder":
                        Line1Pointercircle.Stroke = brushColor;
                        break;

                    case "ScrollClickBorder":
                        ScrollClickLineCircle.Stroke = brushColor;
                        break;
                    case "SensitivityStageUpBorder":
                        SensitivityStageUpCircle.Stroke = brushColor;
                        break;

                    case "MouseButton5Border":
                        MouseButton5Circle.Stroke = brushColor;
                        break;
                    case "MouseButton4Border":
                        MouseButton4Circle.Stroke = brushColor;
                        break;

                    case "SensitivityStageDownBorder":
                        SensitivityStageDownLineCircle.Stroke = brushColor;
                        break;
                    case "RightClickBorder":
                        RightClickLinePointerCircle.Stroke = brushColor;
                        break;
                    case "ScrollUpBorder":
                        ScrollUpLinePointerCircle.Stroke = brushColor;
                        break;
                    case "ScrollDownBorder":
                        ScrollDownLinePointerCircle.Stroke = brushColor;
                        break;
                    case "NextBorder":
                        NextLinePointerCircle.Stroke = brushColor;
                        break;
                    case "PreviousBorder":
                        PreviousLinePointerCircle.Stroke = brushColor;
                        break;
                }
            }
        }

        /// <summary>
        /// Clears background and effect on every border except the one passed, comparing by Name,
        /// then gives that border the tile background. removeStyles and UpdateHoverStyle later read
        /// that background as the selected state. The passed border's Effect is left as it was.
        /// </summary>
        private void updateSelectedStyle(Border currentElement)
        {
            if (currentElement.Name != LeftClickBorder.Name)
            {
                LeftClickBorder.Background = Brushes.Transparent;
                LeftClickBorder.Effect = null;
            }
            if (currentElement.Name != ScrollClickBorder.Name)
            {
                ScrollClickBorder.Background = Brushes.Transparent;
                ScrollClickBorder.Effect = null;
            }
            if (currentElement.Name != SensitivityStageUpBorder.Name)
            {
                SensitivityStageUpBorder.Background = Brushes.Transparent;
                SensitivityStageUpBorder.Effect = null;
            }

            if (currentElement.Name != MouseButton5Border.Name)
            {
                MouseButton5Border.Background = Brushes.Transparent;
                MouseButton5Border.Effect = null;
            }
            if (currentElement.Name != MouseButton4Border.Name)
            {
                MouseButton4Border.Background = Brushes.Transparent;
                MouseButton4Border.Effect = null;
            }
            if (currentElement.Name != SensitivityStageDownBorder.Name)
            {
                SensitivityStageDownBorder.Background = Brushes.Transparent;
                SensitivityStageDownBorder.Effect = null;
            }
            if (currentElement.Name != RightClickBorder.Name)
            {
                RightClickBorder.Background = Brushes.Transparent;
                RightClickBorder.Effect = null;
            }
            if (currentElement.Name != ScrollUpBorder.Name)
            {
                ScrollUpBorder.Background = Brushes.Transparent;
                ScrollUpBorder.Effect = null;
            }
            if (currentElement.Name != ScrollDownBorder.Name)
            {
                ScrollDownBorder.Background = Brushes.Transparent;
                ScrollDownBorder.Effect = null;
            }
            if (currentElement.Name != NextBorder.Name)
            {
                NextBorder.Background = Brushes.Transparent;
                NextBorder.Effect = null;
            }
            if (currentElement.Name != PreviousBorder.Name)
            {
                PreviousBorder.Background = Brushes.Transparent;
                PreviousBorder.Effect = null;
            }

            // removeStyles and UpdateHoverStyle compare against this same resource lookup by
            // reference. This assignment must keep using that exact lookup for their
            // selected-state checks to recognize the border.
            currentElement.Background = System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush;
        }

        /// <summary>
        /// update style on mouse hover
        /// </summary>
        /// <param name="currentElement"></param>
        private void UpdateHoverStyle(Border currentElement)
        {
            // removeStyles first sets this border back to transparent unless it is selected. The
            // hover brush and five-pixel corner radius are then applied only to a border that is
            // not selected.
            removeStyles(currentElement);
            // Brush defines no equality operator, so != compares references. The border counts as
            // selected only when it holds the very object this lookup returns. Example: after
            // updateSelectedStyle(LeftClickBorder), hovering LeftClickBorder keeps its tile
            // background, while hovering RightClickBorder gives it the hover brush.
            if (currentElement.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                currentElement.Background = System.Windows.Application.Current.TryFindResource("solidCustomizedControlBackground") as Brush;
                currentElement.CornerRadius = new CornerRadius(5);
            }
        }

        /// <summary>
        /// Mouse leave from button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftClickBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            // Undoes the hover. The border goes back to transparent unless it is selected, and
            // every circle except the selected one loses its stroke.
            if (((SophiaVM)this.DataContext).SelectedProfile != null)
            {
                Border border = (Border)sender;
                removeStyles(border);
                this.UpdateCircleColors(null);
            }
        }

        /// <summary>
        /// Acts only on whichever of the eleven borders has the same Name as the argument, and only
        /// when that border does not hold the selected tile background. A border outside the eleven
        /// is left alone. The corner radius set by UpdateHoverStyle is not reset.
        /// </summary>
        private void removeStyles(Border currentElement)
        {
            if (currentElement.Name == LeftClickBorder.Name)
            {
                if (LeftClickBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    LeftClickBorder.Background = Brushes.Transparent;
                    LeftClickBorder.Effect = null;
                }
            }
            if (currentElement.Name == ScrollClickBorder.Name)
            {
                if (ScrollClickBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    ScrollClickBorder.Background = Brushes.Transparent;
                    ScrollClickBorder.Effect = null;
                }
            }
            if (currentElement.Name == SensitivityStageUpBorder.Name)
            {
                if (SensitivityStageUpBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    SensitivityStageUpBorder.Background = Brushes.Transparent;
                    SensitivityStageUpBorder.Effect = null;
                }
            }

            if (currentElement.Name == MouseButton5Border.Name)
            {
                if (MouseButton5Border.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    MouseButton5Border.Background = Brushes.Transparent;
                    MouseButton5Border.Effect = null;
                }
            }
            if (currentElement.Name == MouseButton4Border.Name)
            {
                if (MouseButton4Border.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    MouseButton4Border.Background = Brushes.Transparent;
                    MouseButton4Border.Effect = null;
                }
            }
            if (currentElement.Name == SensitivityStageDownBorder.Name)
            {
                if (SensitivityStageDownBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    SensitivityStageDownBorder.Background = Brushes.Transparent;
                    SensitivityStageDownBorder.Effect = null;
                }
            }
            if (currentElement.Name == RightClickBorder.Name)
            {
                if (RightClickBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    RightClickBorder.Background = Brushes.Transparent;
                    RightClickBorder.Effect = null;
                }
            }
            if (currentElement.Name == ScrollUpBorder.Name)
            {
                if (ScrollUpBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    ScrollUpBorder.Background = Brushes.Transparent;
                    ScrollUpBorder.Effect = null;
                }
            }
            if (currentElement.Name == ScrollDownBorder.Name)
            {
                if (ScrollDownBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    ScrollDownBorder.Background = Brushes.Transparent;
                    ScrollDownBorder.Effect = null;
                }
            }
            if (currentElement.Name == NextBorder.Name)
            {
                if (NextBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    NextBorder.Background = Brushes.Transparent;
                    NextBorder.Effect = null;
                }
            }
            if (currentElement.Name == PreviousBorder.Name)
            {
                if (PreviousBorder.Background != (System.Windows.Application.Current.TryFindResource("solidTileBackground") as Brush))
                {
                    PreviousBorder.Background = Brushes.Transparent;
                    PreviousBorder.Effect = null;
                }
            }
        }

        /// <summary>
        /// update button selection style on load
        /// </summary>
        private void updateStylesOnLoad()
        {
            // Unlike removeStyles, this also clears the selected border, so no border stays
            // highlighted. AssignmentBinding calls it when no button is focused.
            LeftClickBorder.Background = Brushes.Transparent;
            LeftClickBorder.Effect = null;
            ScrollClickBorder.Background = Brushes.Transparent;
            ScrollClickBorder.Effect = null;
            SensitivityStageUpBorder.Background = Brushes.Transparent;
            SensitivityStageUpBorder.Effect = null;

            MouseButton5Border.Background = Brushes.Transparent;
            MouseButton5Border.Effect = null;
            MouseButton4Border.Background = Brushes.Transparent;
            MouseButton4Border.Effect = null;
            SensitivityStageDownBorder.Background = Brushes.Transparent;
            SensitivityStageDownBorder.Effect = null;
            RightClickBorder.Background = Brushes.Transparent;
            RightClickBorder.Effect = null;
            ScrollUpBorder.Background = Brushes.Transparent;
            ScrollUpBorder.Effect = null;
            ScrollDownBorder.Background = Brushes.Transparent;
            ScrollDownBorder.Effect = null;
            NextBorder.Background = Brushes.Transparent;
            NextBorder.Effect = null;
            PreviousBorder.Background = Brushes.Transparent;
            PreviousBorder.Effect = null;
        }

        private void btnCacelConfirmation_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnSaveConfirmation_Click(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Restricting the default popup as we currently have custom tooltip messages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollClickBorder_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // A disabled border whose label reads as the left-click text, ignoring case, gets the
            // LeftClickToolTip resource as its tooltip, and the event is left unhandled so that
            // tooltip opens. The LeftClick resource must exist, because ToLower is called on it.
            if (!(sender as Border).IsEnabled)
            {
                if (((TextBlock)(sender as Border).Child).Text.ToLower() == (System.Windows.Application.Current.TryFindResource("LeftClick") as string).ToLower())
                {
                    (sender as Border).ToolTip = (string)(System.Windows.Application.Current.TryFindResource("LeftClickToolTip"));
                    // Returns before the suppression check below, which would otherwise hide this
                    // same left-click tooltip.
                    return;
                }
            }
            // The tooltip opens only when it is a TextBlock with text, or a non-empty string other
            // than the left-click tooltip; anything else is suppressed by marking the event
            // handled. Example: after ResetTooltips the value is an empty string, so it stays
            // hidden. A left-click tooltip set while the border was disabled remains on it and is
            // hidden once the border is enabled.
            if ((sender as Border).ToolTip == null || string.IsNullOrEmpty((sender as Border).ToolTip.ToString()) || ((!((sender as Border).ToolTip is TextBlock) || string.IsNullOrEmpty(((TextBlock)(sender as Border).ToolTip).Text)) && (!((sender as Border).ToolTip is string) || (((sender as Border).ToolTip as string).ToLower() == (System.Windows.Application.Current.TryFindResource("LeftClickToolTip") as string).ToLower()))))
            {
                e.Handled = true;
            }
        }
        #endregion
        /// <summary>
        /// Keeps the control's flag and the device model's IsFromMacro in step. GetIsFromMacro
        /// reads the model side. The model comes from the argument, not from the control's
        /// DataContext, so the two can differ if different objects are passed.
        /// </summary>
        public void SetIsFromMacro(bool isFromMacro, object datacontext)
        {
            this.IsFromMacro = isFromMacro;
            ((SophiaVM)datacontext).GetSophia.IsFromMacro = this.IsFromMacro;
        }

        /// <summary>
        /// logic for assigning macro to a button
        /// </summary>
        /// <param name="macroName"></param>
        public void SetMacroName(string macroName)
        {
            // Only stores the name. It takes effect on the next macro-mode click, when it decides
            // whether an already mapped button can take the focus.
            this.MacroName = macroName;
        }

        public UserControl GetUserContrl()
        {
            return this as UserControl;
        }

        /// <summary>
        /// Clear local profile list
        /// </summary>
        public void ClearProfileList()
        {
            ((SophiaVM)this.DataContext).GetProfileList.Clear();
        }

        /// <summary>
        /// Set selected profile
        /// </summary>
        /// <param name="objProfile"></param>
        /// <param name="datacontext"></param>
        public void SetSelectedProfile(Profile objProfile, object datacontext)
        {
            // Builds a new wrapper around the stored profile instead of reusing an entry from the
            // profile list. Its button groups are then filled from the stored mappings.
            SophiaProfile sophiaProfile = new SophiaProfile();
            sophiaProfile.DeviceProfile = objProfile;
            sophiaProfile.ProfileNameLocal = objProfile.Name;
            objMappingClient = new MappingClient();
            // Loads the mappings into the shared field before GetKeyMappings, which reads that
            // field. Only mappings with IsHyperShift false are applied here, so hypershift-layer
            // mappings do not reach these buttons.
            objKeyMappingList = objMappingClient.GetMappings(objProfile.ProfileId);
            // The groups are filled before the profile is assigned, so it already carries its
            // assignments when it becomes SelectedProfile. The device model and the view model
            // then both receive this same object, which is why dual mode reads the same flag
            // through either.
            GetKeyMappings(sophiaProfile.GetSetButtonGroup, false);

            ((SophiaVM)datacontext).GetSophia.SelectedProfile = sophiaProfile;
            ((SophiaVM)datacontext).SelectedProfile = sophiaProfile;
        }

        /// <summary>
        /// Set datacontext
        /// </summary>
        /// <param name="objDataContext"></param>
        public void SetDataContext(object objDataContext)
        {
            // Must run before the methods that read the control's own DataContext, such as
            // GetSetButtonGroup, GetSelectedProfile, AssignmentBinding and the mouse handlers.
            this.DataContext = objDataContext;
        }

        /// <summary>
        /// Get selected profile
        /// </summary>
        /// <returns></returns>
        public Profile GetSelectedProfile()
        {
            // Returns the stored profile behind the device model's SelectedProfile. This is the
            // one given to SetSelectedProfile or picked by id in SetProfileOnProfileChangeMapping.
            return ((SophiaVM)this.DataContext).GetSophia.SelectedProfile.DeviceProfile;
        }

        /// <summary>
        /// Get device oject
        /// </summary>
        /// <returns></returns>
        public object GetDeviceObject()
        {
            // The device model held by the view model, returned untyped so the host can treat
            // every device view alike.
            return ((SophiaVM)this.DataContext).GetSophia;
        }

        /// <summary>
        /// add profile reference in the profile list
        /// </summary>
        /// <param name="objProfile"></param>
        /// <param name="datacontext"></param>
        public void AddProfileInProfileList(Profile objProfile, object datacontext)
        {
            // Adds a wrapper without loading any mappings. Buttons are filled only when the
            // profile is selected, and both selection paths build a new wrapper rather than
            // filling this one.
            SophiaProfile sophiaProfile = new SophiaProfile();
            sophiaProfile.DeviceProfile = objProfile;
            sophiaProfile.ProfileNameLocal = objProfile.Name;
            ((SophiaVM)datacontext).GetSophia.GetProfileList.Add(sophiaProfile);
        }

        /// <summary>
        /// Reads the flag from the argument's device model, which is where SetIsFromMacro writes
        /// it.
        /// </summary>
        public bool GetIsFromMacro(object datacontext)
        {
            return ((SophiaVM)datacontext).GetSophia.IsFromMacro;
        }

        /// <summary>
        /// Adopts the argument as DataContext only when none is set yet. The returned value always
        /// comes from the argument's device model.
        /// </summary>
        public string GetButtonActionName(object datacontext)
        {
            if (this.DataContext == null)
            {
                this.DataContext = datacontext;
            }
            return (((SophiaVM)datacontext).GetSophia.ButtonActionName);
        }

        /// <summary>
        /// The argument is not read. The groups come from the control's own DataContext, which must
        /// already be set, for example through SetDataContext or GetButtonActionName.
        /// </summary>
        public object GetSetButtonGroup(object datacontext)
        {
            return ((SophiaVM)this.DataContext).GetSophia.SelectedProfile.GetSetButtonGroup;
        }

        /// <summary>
        /// Set dual mode on the selected profile
        /// </summary>
        /// <param name="isDual"></param>
        /// <param name="datacontext"></param>
        public void SetIsDual(bool isDual, object datacontext)
        {
            ((SophiaVM)datacontext).SelectedProfile.IsDualMode = isDual;
        }

        /// <summary>
        /// GetKey Mapping
        /// </summary>
        /// <param name="objGroups"></param>
        /// <param name="isHyperShift"></param>
        private void GetKeyMappings(ObservableCollection<ButtonGroup> objGroups, bool isHyperShift)
        {
            // Turns stored mappings into ButtonModel state, using only mappings whose IsHyperShift
            // equals the argument. For each mapping and group, the first button whose key (spaces
            // removed) matches the key derived from the hardware input gets a new label, function
            // selection and assignment model. Non-default mappings also set IsMapped.
            IEnumerable<Mapping> objMappingList = objKeyMappingList.MappingList.Where(p => p.IsHyperShift == isHyperShift);//filter hypershift object or normal object
            foreach (Mapping objMapping in objMappingList)
            {
                // Every group is tried for every mapping, so a key present in several groups is
                // updated in each of them.
                foreach (ButtonGroup group in objGroups)
                {
                    string ButtonKey = string.Empty;
                    // The hardware input is checked against the mouse input first; only if no
                    // mouse case matches are the DKM cases tried. Side forward gives ButtonMouse5
                    // and side back ButtonMouse4. DPI and tilt inputs get their own keys and take
                    // effect only if some group has buttons with those keys.
                    if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCLeft))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.ButtonLeftClick);
                    }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCMiddle))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.ButtonScrollClick);
                    }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCRight))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.ButtonRightClick);
                    }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCScrollUp))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.ButtonScrollUp);
                    }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCScrollDown))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.ButtonScrollDown);
                    }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCSideFrwd))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.ButtonMouse5);
                    }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCSideBack))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.ButtonMouse4);
                    }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.DPIUp))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.DPIUp);
                    }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.DPIDn))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.DPIDown);
                    }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCSideFrwdTiltLeft))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.SideFwdTiltLeft);
                    }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(HardwareKeyType.HCSideFrwdTiltRight))
                    {
                        ButtonKey = UtilityFunctions.GetStringValue(ButtonKeyType.SideFwdTiltRight);
                    }

                    // A lazy query: each later FirstOrDefault call runs it again. It filters on
                    // ButtonKey, which nothing below changes, so every call returns the same first
                    // button.
                    IEnumerable<ButtonModel> buttonModels = group.ButtonList.Where(p => p.ButtonKey.Replace(" ", "").Equals(ButtonKey));

                    // A mapping whose key has no button in this group is skipped for this group
                    // only; the next group is still tried.
                    if (buttonModels.Count() > 0)
                    {
                        // Function entries named "default" in any letter case. A default mapping
                        // changes the button only when such an entry exists.
                        IEnumerable<AssignmentFunctions> functions = buttonModels.FirstOrDefault().FunctionList.Where(p => p.FunctionName.ToLower().Equals("default"));
                        // Default mappings leave IsMapped as it was, so AssignmentBinding still
                        // shows the built-in label for that position. Non-default mappings set
                        // IsMapped at the end of their branch.
                        if (objMapping.IsDefault == true)
                        {
                            if (functions.Count() > 0)
                            {
                                // Assigned in Persistence as Sensitivity Default
                                if (objMapping.MappingGroup == MappingGroup.Sensitivity)
                                {
                                    // Sensitivity defaults copy the sensitivity kind into
                                    // AssignmentValue. A kind not listed keeps the previous value.
                                    if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityUp)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityUp);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityDown)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityDown);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityCycle)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityCycle);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityStepUp)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityStepUp);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityStepDown)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityStepDown);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityCycleStep)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityCycleStep);
                                    }

                                    // Selects the entry whose name is exactly DEFAULT, with case
                                    // checked, and clears every other entry.
                                    foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                    {
                                        if (func.FunctionName != "DEFAULT")
                                        {
                                            func.IsSelected = false;
                                        }
                                        else
                                        {
                                            func.IsSelected = true;
                                        }
                                    }
                                    // The assignment model becomes a new DefaultModel and the
                                    // Assignment text the string for the Default type.
                                    buttonModels.FirstOrDefault().ButtonAssignmentModel = new DefaultModel();
                                    buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Default);
                                }
                                else
                                {
                                    // Assigned in Persistence as Default

                                    functions.FirstOrDefault().IsSelected = true;
                                    // Mouse defaults select the default function and copy the
                                    // mouse action into AssignmentValue; XButton1 shows as Button5
                                    // and XButton2 as Button4. No assignment model or Assignment
                                    // text is set on this path.
                                    if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.LeftClick)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.LeftClick);
                                    }
                                    if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.RightClick)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.RightClick);
                                    }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollClick)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollClick);
                                    }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollDown)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollDown);
                                    }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollLeft)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollLeft);
                                    }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollRight)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollRight);
                                    }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollUp)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollUp);
                                    }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.XButton1)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.Button5);
                                    }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.XButton2)
                                    {
                                        buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.Button4);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-default sensitivity: the kind picks the label and the
                            // SENSITIVITY function is selected. A new SensitivityModel then
                            // carries the stored X and Y values, converted to int, and whether the
                            // two axes are independent.
                            if (objMapping.MappingGroup == MappingGroup.Sensitivity)
                            {
                                //Sensitivity assignment based on X and Y
                                if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityUp)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityUp);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityDown)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityDown);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityCycle)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityCycle);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityStepUp)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityStepUp);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityStepDown)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityStepDown);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.SensitivityCycleStep)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(SensitivityAssignmentType.SensitivityCycleStep);
                                }

                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "SENSITIVITY")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                SensitivityModel objSensitivityModel = new SensitivityModel(false);
                                objSensitivityModel.Stage.IsXYSensitivityEnabled = objMapping.SensitivityGroup.Independent;
                                objSensitivityModel.Stage.XValue = Convert.ToInt32(objMapping.SensitivityGroup.X);
                                objSensitivityModel.Stage.YValue = Convert.ToInt32(objMapping.SensitivityGroup.Y);

                                buttonModels.FirstOrDefault().ButtonAssignmentModel = objSensitivityModel;
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Sensitivity);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Mouse)
                            {
                                //Assigned as Mouse Assignment in Persistence

                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "MOUSE")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                // Mouse mappings select the MOUSE function, copy the action into
                                // AssignmentValue, and take the turbo on/off flag and
                                // keys-per-second from the stored mouse group. The assignment
                                // model is not replaced here.
                                if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.LeftClick)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.LeftClick);
                                }
                                if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.RightClick)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.RightClick);
                                }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollClick)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollClick);
                                }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollDown)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollDown);
                                }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollLeft)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollLeft);
                                }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollRight)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollRight);
                                }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollUp)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.ScrollUp);
                                }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.XButton1)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.Button5);
                                }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.XButton2)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MouseAssignmentType.Button4);
                                }

                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Mouse);
                                // The turbo settings are copied from the stored mouse group just
                                // as the key branch copies them from the key group.
                                buttonModels.FirstOrDefault().TurboMode.IsEnabled = objMapping.MouseGroup.TurboMode.IsTurbo;
                                buttonModels.FirstOrDefault().TurboMode.TurboSpeed = objMapping.MouseGroup.TurboMode.KeysPerSecond;
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Windows8Charms)
                            {
                                //Assigned as Windows 8 Charms in Persistence
                                if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.LaunchMenu)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.LaunchMenu);
                                }
                                if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaPlayPause)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaPlayPause);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaStop)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaStop);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaNextTrack)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaNextTrack);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaPrevTrack)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaPrevTrack);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaEject)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaEject);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaSelect)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaSelect);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaHome)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaHome);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaBack)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaBack);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaForward)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaForward);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaFavourites)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaFavourites);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaOpen)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaOpen);
                                }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.MediaRefresh)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Windows8CharmsAssignmentType.MediaRefresh);
                                }

                                // Selects only the WINDOWS 8 CHARMS function and attaches a new
                                // Windows8CharmsModel. The label was chosen above from the stored
                                // charm or media action; an action not listed keeps the previous
                                // label.
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "WINDOWS 8 CHARMS")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                buttonModels.FirstOrDefault().ButtonAssignmentModel = new Windows8CharmsModel();
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Windows8Charms);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.WindowsShortcut)
                            {
                                //Assigned as Windows Shortcut in Persistence

                                if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.LockMachine)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.LockMachine);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.SwitchUser)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.SwitchUser);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.SecurityOptions)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.SecurityOptions);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.TaskManager)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.TaskManager);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.ShowDesktop)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.ShowDesktop);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.Launcher)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.Launcher);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.Run)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.Run);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.FileExplorer)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.FileExplorer);
                                }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.ClipboardHistory)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(WindowsShortcutAssignmentType.ClipboardHistory);
                                }
                                // Selects only the WINDOWS SHORTCUTS function. A shortcut kind not
                                // listed above keeps the previous AssignmentValue.
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "WINDOWS SHORTCUTS")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                buttonModels.FirstOrDefault().ButtonAssignmentModel = new WindowsShortcutsModel();
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.WindowsShortcut);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Profile)
                            {
                                //Assigned as SwitchProfile in Persistence
                                buttonModels.FirstOrDefault().AssignmentValue = objMapping.ProfileGroup.Name;
                                // Switch-profile mappings label the button with the target
                                // profile's stored name, not with a resource text.
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "SWITCH PROFILE")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                buttonModels.FirstOrDefault().ButtonAssignmentModel = new SwitchProfileModel();
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.SwitchProfile);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Macro)
                            {
                                //Assigned as Macro in Persistence

                                objMacroClient = new MacroClient();
                                // The names and ids of all macros are fetched again for each macro
                                // mapping met. The label becomes the name of the macro whose Guid
                                // equals the mapping's macro id, and stays unchanged if no macro
                                // has that id.
                                List<Macro> lstMacros = new List<Macro>();
                                lstMacros = objMacroClient.GetAllNameAndIdOnly();
                                if (lstMacros.Find(p => p.Guid == objMapping.MacroGroup.Id) != null)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = lstMacros.Find(p => p.Guid == objMapping.MacroGroup.Id).Name;
                                }

                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "MACRO")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                // The configuration model carries the stored repeat count and the
                                // playback option turned into its display string. An option not
                                // listed leaves SelectedPlybackOption.Option as the new model sets
                                // it.
                                MacrosConfigrationModel objMacrosConfigrationModel = new MacrosConfigrationModel();
                                // The repeat count and the playback option are taken from the
                                // stored mapping.
                                objMacrosConfigrationModel.RepeatCount = objMapping.MacroGroup.RepeatCount;
                                if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.RepeatToggle)
                                {
                                    objMacrosConfigrationModel.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.RepeatToggle);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.OnceOnPress)
                                {
                                    objMacrosConfigrationModel.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.OnceOnPress);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.WhileHolding)
                                {
                                    objMacrosConfigrationModel.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.WhileHolding);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.OnceOnRelease)
                                {
                                    objMacrosConfigrationModel.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.OnceOnRelease);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.WhileHoldingRepeat)
                                {
                                    objMacrosConfigrationModel.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.WhileHoldingRepeat);
                                }

                                buttonModels.FirstOrDefault().ButtonAssignmentModel = objMacrosConfigrationModel;
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Macro);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Multimedia)
                            {
                                //Assigned as Multimedia in Persistence

                                if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.VolumeUp)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.VolumeUp);
                                }
                                if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.PlayPause)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.PlayPause);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.VolumeDown)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.VolumeDown);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.Eject)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.Eject);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.Stop)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.Stop);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.NextTrack)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.NextTrack);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.PrevTrack)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.PreviousTrack);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.Mute || objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.VolumeMute)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.VolumeMute);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.WWWStop)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.WWWStop);
                                }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.WWWRefresh)
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(MultimediaAssignmentType.WWWRefresh);
                                }


                                // Mute and VolumeMute both map to the VolumeMute label. Only the
                                // MULTIMEDIA function is selected.
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "MULTIMEDIA")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                buttonModels.FirstOrDefault().ButtonAssignmentModel = new WindowsShortcutsModel();
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Multimedia);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Key)
                            {
                                //Assigned as Keyboard Function in Persistence
                                buttonModels.FirstOrDefault().AssignmentValue = new KeyHelper().GetAssignmentText(Convert.ToUInt16(objMapping.KeyGroup.KeyAssignment.Scancode));

                                // The label comes from KeyHelper for the stored scan code.
                                // Convert.ToUInt16 throws OverflowException unless the scan code
                                // fits 0 to 65535. Turbo settings come from the key group, as in
                                // the mouse branch.
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "KEYBOARD FUNCTION")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                buttonModels.FirstOrDefault().ButtonAssignmentModel = new KeyboardFunctionModel();
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Key);
                                buttonModels.FirstOrDefault().TurboMode.IsEnabled = objMapping.KeyGroup.TurboMode.IsTurbo;
                                buttonModels.FirstOrDefault().TurboMode.TurboSpeed = objMapping.KeyGroup.TurboMode.KeysPerSecond;
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Disable)
                            {
                                //Assigned as Disable in Persistence
                                buttonModels.FirstOrDefault().AssignmentValue = "Disable";
                                // The label is the literal text "Disable", not a resource or enum
                                // string.
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "DISABLE")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                buttonModels.FirstOrDefault().ButtonAssignmentModel = new DisableModel();
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Disable);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Launch)
                            {
                                //Assigned as Launch Programs in Persistence
                                LaunchProgramsModel objLaunchProgramsModel = new LaunchProgramsModel();
                                // A program path takes priority over a URL. The label is the text
                                // after the last backslash, so "apps\tool.exe" gives "tool.exe"; a
                                // path with no backslash is used whole. With both empty, the label
                                // is unchanged and neither source flag is set on the model.
                                if (objMapping.LaunchGroup.Path != "")
                                {
                                    string path = objMapping.LaunchGroup.Path.Split('\\')[objMapping.LaunchGroup.Path.Split('\\').Length - 1];
                                    buttonModels.FirstOrDefault().AssignmentValue = path;
                                    objLaunchProgramsModel.SelectedProgram = true;
                                }
                                else if (objMapping.LaunchGroup.Url != "")
                                {
                                    buttonModels.FirstOrDefault().AssignmentValue = objMapping.LaunchGroup.Url;
                                    objLaunchProgramsModel.SelectedWebsite = true;
                                }
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "LAUNCH PROGRAM")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                buttonModels.FirstOrDefault().ButtonAssignmentModel = objLaunchProgramsModel;
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.Launch);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.HyperShift)
                            {
                                //Assigned as Hypershift in Persistence
                                buttonModels.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(HyperShiftAssignmentType.Hypershift);

                                // Selects the function entry by its exact upper-case hypershift
                                // name and attaches a new HypershiftModel. SetDisabledState and
                                // DisableHyperShiftButton later compare AssignmentValue with the
                                // same hypershift text.
                                foreach (AssignmentFunctions func in buttonModels.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "IXTELIN HYPERSHIFT")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                buttonModels.FirstOrDefault().ButtonAssignmentModel = new HypershiftModel();
                                buttonModels.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(AssignmentType.HyperShift);
                            }
                            // Set for every non-default mapping whose key found a button, even
                            // when the mapping group matched none of the branches above.
                            buttonModels.FirstOrDefault().IsMapped = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On profile change event
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="datacontext"></param>
        public void SetProfileOnProfileChangeMapping(Guid profileID, object datacontext)
        {
            // Runs the whole rebuild synchronously on the UI thread through Dispatcher.Invoke. It
            // can therefore be called from another thread, and it returns only after the profile
            // is assigned.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // The id must belong to a profile in GetSophia's profile list, added through
                // AddProfileInProfileList. An unknown id leaves objSophiaProfile null and the next
                // lines throw. The list is read through the control's DataContext, while the
                // result is assigned through the argument.
                SophiaProfile objSophiaProfile = ((SophiaVM)this.DataContext).GetSophia.GetProfileList.FirstOrDefault(p => p.DeviceProfile.ProfileId == profileID);
                // As in SetSelectedProfile, a new wrapper is built instead of reusing the list
                // entry. Mappings are loaded into the shared field before GetKeyMappings reads it,
                // and only non-hypershift mappings are applied.
                SophiaProfile sophiaProfile = new SophiaProfile();
                sophiaProfile.DeviceProfile = objSophiaProfile.DeviceProfile;
                sophiaProfile.ProfileNameLocal = objSophiaProfile.DeviceProfile.Name;
                objMappingClient = new MappingClient();
                objKeyMappingList = objMappingClient.GetMappings(objSophiaProfile.DeviceProfile.ProfileId);
                GetKeyMappings(sophiaProfile.GetSetButtonGroup, false);

                ((SophiaVM)datacontext).GetSophia.SelectedProfile = sophiaProfile;
                ((SophiaVM)datacontext).SelectedProfile = sophiaProfile;
            });
        }
    }
}
