/*
 * Base for enum-like classes holding one string value, plus helpers that turn comma-separated text
 * into arrays and back.
 */
namespace DraveRa.Core
{
    using System;
    using System.Linq;

    public abstract class BaseValueOnly : BaseTypeEnum
    {
        #region Constructors
        protected BaseValueOnly(string value)
        {
            Value = value;
        }
        #endregion

        #region Properties
        public string Value { get; private set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return Value.ToString();
        }

        public static string[] ToValues(string list)
        {
            // Splits on commas and drops empty entries but does not trim: "a,,b" gives [a, b], and
            // "a, b" gives [a, " b"]. Blank input gives an empty array.
            return !string.IsNullOrWhiteSpace(list) ? list.Split(new string[] { CharacterSet.COMMA.Value }, StringSplitOptions.RemoveEmptyEntries) : new string[] { };
        }

        public static string ToList(string[] values)
        {
            // Null or empty arrays give an empty string.
            return values != null && values.Length > 0 ? string.Join(CharacterSet.COMMA.Value, values) : string.Empty;
        }
        #endregion
    }
}
