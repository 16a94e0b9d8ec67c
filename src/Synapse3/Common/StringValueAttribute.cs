namespace Ixtelin.Synapse3.Common
{
    using System;

    /// <summary>
    /// The display string of an enum member, read by UtilityFunctions.GetStringValue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
