/*
 * Base for enumeration-like classes whose instances carry a numeric Value, a string Code and a
 * Label. Lookups scan the public static fields of the requested subtype through GetEnumValues and
 * match either by Value or by Code.
 */
namespace DraveRa.Core
{
    using System;
    using System.Globalization;
    using System.Linq;

    public abstract class BaseCodeGroup : BaseTypeEnum
    {
        #region Constructors
        protected BaseCodeGroup(long value, string code, string label)
        {
            Value = value;
            Code = code;
            Label = label;
        }

        protected BaseCodeGroup(long value, string label)
        {
            Value = value;
            Code = value.ToString();
            Label = label;
        }

        protected BaseCodeGroup(string code, string label)
        {
            // Derives Value from the code with a multiply-by-31 rolling hash that wraps on
            // overflow; for "AB": 0*31+65=65, then 65*31+66=2081. A null code gives 0.
            Value = code?.Aggregate(0L, (hash, c) => unchecked(hash * 31 + c)) ?? 0;
            Code = code;
            Label = label;
        }
        #endregion

        #region Properties
        public long Value { get; private set; }

        public string Code { get; private set; } = string.Empty;

        public string Label { get; private set; } = string.Empty;
        #endregion

        #region Methods
        public override string ToString()
        {
            return Value.ToString();
        }

        public static T Lookup<T>(string value, T defaultValue = null) where T : BaseCodeGroup
        {
            // Text that parses as a long in the current culture is matched only by Value, so a
            // numeric-looking Code is never found this way; other text is matched against Code
            // ignoring case.
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out var parsedValue) ? Lookup(parsedValue, defaultValue) : GetEnumValues<T>().FirstOrDefault(v => v.Code.Equals(value, StringComparison.OrdinalIgnoreCase)) ?? defaultValue;
        }

        public static T Lookup<T>(long value, T defaultValue = null) where T : BaseCodeGroup
        {
            return GetEnumValues<T>().FirstOrDefault(v => v.Value == value) ?? defaultValue;
        }

        public static bool Exist<T>(string value, string code) where T : BaseCodeGroup
        {
            var item = Lookup<T>(value);

            // Lookup finds the item case-insensitively, but this final Code check is ordinal and
            // case-sensitive.
            return item != null && item.Code.Equals(code, StringComparison.Ordinal);
        }
        #endregion
    }
}
