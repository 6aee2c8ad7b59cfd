/*
 * A closed set of named delimiter and symbol strings, with helpers that build delimited text and
 * escape SQL LIKE patterns. The constructor is private, so the static fields are the only
 * instances. BaseValueOnly, NotificationTag and Recipient all use these shared objects as
 * separators.
 */
namespace DraveRa.Core
{
    using System;
    using System.Linq;

    public sealed class CharacterSet : BaseValueOnly
    {
        #region Static Fields
        public static readonly CharacterSet DOT = new CharacterSet(".");
        public static readonly CharacterSet COMMA = new CharacterSet(",");
        public static readonly CharacterSet DASH = new CharacterSet("-");
        public static readonly CharacterSet SPACE = new CharacterSet(" ");
        public static readonly CharacterSet UNDERSCORE = new CharacterSet("_");
        public static readonly CharacterSet NEW_LINE = new CharacterSet("\n");
        public static readonly CharacterSet NEW_LINE_ESCAPED = new CharacterSet("\\n");
        public static readonly CharacterSet COLON = new CharacterSet(":");
        public static readonly CharacterSet SEMICOLON = new CharacterSet(";");
        public static readonly CharacterSet AMPERSAND = new CharacterSet("&");
        public static readonly CharacterSet EQUAL = new CharacterSet("=");
        public static readonly CharacterSet AT = new CharacterSet("@");
        public static readonly CharacterSet HASH = new CharacterSet("#");
        public static readonly CharacterSet PERCENT = new CharacterSet("%");
        public static readonly CharacterSet BACKQUOTE = new CharacterSet("`");
        public static readonly CharacterSet QUOTE = new CharacterSet("'");
        public static readonly CharacterSet CARET = new CharacterSet("^");
        public static readonly CharacterSet SQUARE_BRACKET_OPEN = new CharacterSet("[");
        public static readonly CharacterSet SQUARE_BRACKET_CLOSE = new CharacterSet("]");
        public static readonly CharacterSet ANGLE_BRACKET_OPEN = new CharacterSet("<");
        public static readonly CharacterSet ANGLE_BRACKET_CLOSE = new CharacterSet(">");
        public static readonly CharacterSet PIPE = new CharacterSet("|");
        public static readonly CharacterSet ELLIPSIS = new CharacterSet("…");
        public static readonly CharacterSet EXCLAMATION = new CharacterSet("!");
        public static readonly CharacterSet HORIZONTAL_BAR = new CharacterSet("―");
        public static readonly CharacterSet UPWARDS_WHITE_ARROW = new CharacterSet("⇧");
        public static readonly CharacterSet DOWNWARDS_WHITE_ARROW = new CharacterSet("⇩");
        public static readonly CharacterSet BLACK_RECTANGLE = new CharacterSet("▬");
        public static readonly CharacterSet BLACK_UP_POINTING_TRIANGLE = new CharacterSet("▲");
        public static readonly CharacterSet BLACK_DIAMOND = new CharacterSet("◆");
        public static readonly CharacterSet BLACK_CIRCLE = new CharacterSet("●");
        public static readonly CharacterSet CHECK_MARK = new CharacterSet("✓");
        public static readonly CharacterSet CROSS_PRODUCT = new CharacterSet("⨯");
        #endregion

        #region Constructors
        CharacterSet(string value) : base(value)
        {

        }
        #endregion

        #region Methods
        public static string Prefix(CharacterSet delimiter, string value)
        {
            // Blank values get no delimiter: Prefix(DOT, "x") is ".x", null yields "", and
            // whitespace is returned as it was.
            return (string.IsNullOrWhiteSpace(value) ? string.Empty : delimiter.Value) + value;
        }

        public static string Wrap(CharacterSet delimiter, string value, bool isEmptyOrDelimiter = true)
        {
            // Content is surrounded on both sides, so Wrap(QUOTE, "a") is "'a'". Blank content
            // gives an empty string by default, or the lone delimiter when isEmptyOrDelimiter is
            // false.
            return !string.IsNullOrWhiteSpace(value) ? delimiter.Value + value + delimiter.Value : (!isEmptyOrDelimiter ? delimiter.Value : string.Empty);
        }

        public static string SqlLikeEscape(string value)
        {
            // Puts a backquote before each special character. Backquote is replaced first so that
            // the backquotes added for later characters are not escaped again: "5%_a" becomes
            // "5`%`_a". Blank input, including null, is returned unchanged.
            return string.IsNullOrWhiteSpace(value) ? value : (new string[] { BACKQUOTE.Value, PERCENT.Value, QUOTE.Value, SQUARE_BRACKET_OPEN.Value, UNDERSCORE.Value, CARET.Value }).Aggregate(value, (s1, s2) => s1.Replace(s2, BACKQUOTE.Value + s2));
        }
        #endregion
    }
}
