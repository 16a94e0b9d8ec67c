/*
 * Pins the strings that link the enums, the default profile and the saved mappings. A new
 * profile's top view must hold exactly the ButtonKeyType keys, each button offering every
 * AssignmentType function, with Left Click on one button only. Every HardwareKeyType string must
 * name a MouseInput or DKMInput member, and none may equal MouseInput's default.
 */
namespace Ixtelin.Sophia.Tests
{
    using System;
    using System.Linq;
    using Contract.MappingsLib;
    using Ixtelin.Synapse3.Common;
    using Ixtelin.Synapse3.Model;
    using Ixtelin.Synapse3.Sophia;
    using Xunit;

    public class SophiaProfileTests
    {
        /// <summary>
        /// Removes spaces and uppercases, so "Left Click" and "LeftClick" both become "LEFTCLICK".
        /// </summary>
        private static string Normalized(string text)
        {
            return text.Replace(" ", "").ToUpper();
        }

        [Fact]
        public void NewProfileHoldsTheElevenTopViewButtonsWithOneLeftClick()
        {
            ButtonGroup topView = new SophiaProfile().GetSetButtonGroup.Single(g => g.GroupName == "TOP VIEW");

            string[] keys = { "LeftClick", "RightClick", "ScrollClick", "ScrollUp", "ScrollDown", "SensitivityStageUp", "SensitivityStageDown", "MouseButton5", "MouseButton4", "Button5", "Button4" };
            // Both sides are sorted, so the order the buttons are added in is free, but a missing,
            // extra or duplicate key fails.
            Assert.Equal(keys.OrderBy(k => k), topView.ButtonList.Select(b => b.ButtonKey).OrderBy(k => k));
            string[] functions = { "DEFAULT", "MOUSE", "SENSITIVITY", "MACRO", "KEYBOARD FUNCTION", "WINDOWS 8 CHARMS", "WINDOWS SHORTCUTS", "SWITCH PROFILE", "MULTIMEDIA", "LAUNCH PROGRAM", "DISABLE", "IXTELIN HYPERSHIFT" };
            foreach (ButtonModel button in topView.ButtonList)
            {
                Assert.NotNull(button.AssignmentValue);
                // Except checks only that each expected function is present; extra or repeated
                // entries would still pass.
                Assert.Empty(functions.Except(button.FunctionList.Select(f => f.FunctionName)));
            }

            // SetDisabledState locks the left click only while exactly one button holds it.
            string leftClick = Normalized(UtilityFunctions.GetStringValue(MouseAssignmentType.LeftClick));
            // Assert.Single fails on zero or on two or more matches, and returns the one button
            // found.
            ButtonModel onlyLeftClick = Assert.Single(topView.ButtonList, b => Normalized(b.AssignmentValue) == leftClick);
            Assert.Equal("LeftClick", onlyLeftClick.ButtonKey);
        }

        [Fact]
        public void SavedInputsNameTheHardwareKeysAndButtonKeysNameTopViewButtons()
        {
            HardwareKeyType[] mouseInputs = { HardwareKeyType.HCLeft, HardwareKeyType.HCMiddle, HardwareKeyType.HCRight, HardwareKeyType.HCScrollUp, HardwareKeyType.HCScrollDown, HardwareKeyType.HCSideFrwd, HardwareKeyType.HCSideBack };
            HardwareKeyType[] dkmInputs = { HardwareKeyType.DPIUp, HardwareKeyType.DPIDn, HardwareKeyType.HCSideFrwdTiltLeft, HardwareKeyType.HCSideFrwdTiltRight };
            foreach (HardwareKeyType key in mouseInputs)
            {
                // Enum.Parse throws when the string names no member. Comparing with ToString also
                // checks the exact spelling, for example "SideFrwd".
                Assert.Equal(UtilityFunctions.GetStringValue(key), Enum.Parse<MouseInput>(UtilityFunctions.GetStringValue(key)).ToString());
            }
            foreach (HardwareKeyType key in dkmInputs)
            {
                Assert.Equal(UtilityFunctions.GetStringValue(key), Enum.Parse<DKMInput>(UtilityFunctions.GetStringValue(key)).ToString());
            }

            // A sensitivity or tilt mapping leaves MouseInput at its default, which must match no
            // key, or GetKeyMappings would put it on a mouse button.
            string[] hardwareKeys = Enum.GetValues<HardwareKeyType>().Select(k => UtilityFunctions.GetStringValue(k)).ToArray();
            // default(MouseInput) is None, its first member, so no HardwareKeyType string may read
            // "None".
            Assert.DoesNotContain(default(MouseInput).ToString(), hardwareKeys);

            string[] buttonKeys = new SophiaProfile().GetSetButtonGroup.Single(g => g.GroupName == "TOP VIEW").ButtonList.Select(b => b.ButtonKey).ToArray();
            // Ties ButtonKeyType to the buttons a new profile actually creates, in both
            // directions.
            Assert.Equal(buttonKeys.OrderBy(k => k), Enum.GetValues<ButtonKeyType>().Select(k => UtilityFunctions.GetStringValue(k)).OrderBy(k => k));
        }
    }
}
