namespace Ixtelin.Synapse3.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Key labels from PC set-1 scan codes; an E0-prefixed key's code is 0xE000 plus its second byte.
    /// </summary>
    public class KeyHelper
    {
        private static readonly Dictionary<ushort, string> Labels = CreateLabels();

        /// <summary>
        /// The label of the key with that scan code, or an empty string for an unknown code.
        /// </summary>
        public string GetAssignmentText(ushort scancode)
        {
            string label;
            return Labels.TryGetValue(scancode, out label) ? label : string.Empty;
        }

        private static Dictionary<ushort, string> CreateLabels()
        {
            Dictionary<ushort, string> labels = new Dictionary<ushort, string>
            {
                { 0x01, "Esc" }, { 0x0E, "Backspace" }, { 0x0F, "Tab" }, { 0x1C, "Enter" }, { 0x39, "Space" },
                { 0x1D, "Left Ctrl" }, { 0x2A, "Left Shift" }, { 0x36, "Right Shift" }, { 0x38, "Left Alt" }, { 0x3A, "Caps Lock" },
                { 0x57, "F11" }, { 0x58, "F12" },
                { 0xE01C, "Num Enter" }, { 0xE01D, "Right Ctrl" }, { 0xE038, "Right Alt" }, { 0xE05B, "Left Windows" }, { 0xE05C, "Right Windows" }, { 0xE05D, "Menu" },
                { 0xE048, "Up" }, { 0xE050, "Down" }, { 0xE04B, "Left" }, { 0xE04D, "Right" },
                { 0xE052, "Insert" }, { 0xE053, "Delete" }, { 0xE047, "Home" }, { 0xE04F, "End" }, { 0xE049, "Page Up" }, { 0xE051, "Page Down" }
            };
            AddRow(labels, 0x02, "1234567890");
            AddRow(labels, 0x10, "QWERTYUIOP");
            AddRow(labels, 0x1E, "ASDFGHJKL");
            AddRow(labels, 0x2C, "ZXCVBNM");
            for (int i = 0; i < 10; i++)
            {
                labels.Add((ushort)(0x3B + i), "F" + (i + 1));
            }
            return labels;
        }

        /// <summary>
        /// Keys of one keyboard row have consecutive scan codes.
        /// </summary>
        private static void AddRow(Dictionary<ushort, string> labels, ushort firstCode, string keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                labels.Add((ushort)(firstCode + i), keys[i].ToString());
            }
        }
    }
}
