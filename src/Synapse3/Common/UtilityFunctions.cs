namespace Ixtelin.Synapse3.Common
{
    using System;
    using System.Windows.Media;

    public static class UtilityFunctions
    {
        /// <summary>
        /// The display string of an enum member.
        /// </summary>
        public static string GetStringValue(Enum value)
        {
            StringValueAttribute[] attributes = (StringValueAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValueAttribute), false);
            return attributes.Length > 0 ? attributes[0].Value : null;
        }

        /// <summary>
        /// A colour from its hex text without '#', for example "e59400".
        /// </summary>
        public static Color ConvertStringToColor(string hex)
        {
            return Color.FromRgb(Convert.ToByte(hex.Substring(0, 2), 16), Convert.ToByte(hex.Substring(2, 2), 16), Convert.ToByte(hex.Substring(4, 2), 16));
        }

        /// <summary>
        /// The brush of a button's assignment text: grey when the assignment does nothing (a
        /// disconnected inter-device target or Disable), else the accent of the profile's mode.
        /// </summary>
        public static Brush SetMouseButtonAssignmentColor(bool isDualMode, string assignmentValue, bool isInterDeviceNotConnected)
        {
            if (isInterDeviceNotConnected || assignmentValue == "Disable")
            {
                return Brushes.Gray;
            }
            return new SolidColorBrush(ConvertStringToColor(isDualMode ? "e59400" : "44D62C"));
        }

        /// <summary>
        /// The tooltip of a button assigned to another device.
        /// </summary>
        public static object GetInterDeviceTooltip(string device, bool isNotConnected)
        {
            return isNotConnected ? device + " is not connected" : "Assigned to " + device;
        }
    }
}
