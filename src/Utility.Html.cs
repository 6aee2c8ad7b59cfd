using System;
using System.IO;
using System.Text.RegularExpressions;

namespace DraveRa.Core
{
    public static partial class Utility
    {
        /// <summary>
        /// Supplies html functions.
        /// </summary>
        public static class Html
        {
            /// <summary>
            /// Determines whether the specified value is document.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <returns><c>True</c> if the value is a complete document, <c>False</c> otherwise.</returns>
            private static bool IsDocument(string value) => TAG_HTML.IsMatch(value);

            /// <summary>
            /// Determines whether the specified value is content.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <returns><c>True</c> if the value is HTML content, <c>False</c> otherwise.</returns>
            private static bool IsContent(string value) => TAG_START.IsMatch(value);

            /// <summary>
            /// Returns the value inside tags.
            /// </summary>
            /// <param name="tag">The tag.</param>
            /// <param name="value">The value.</param>
            private static string TagValue(Regex tag, string value)
            {
                foreach (Match m in tag.Matches(value))
                {
                    value = value.Replace(m.Value, Uri.UnescapeDataString(m.Groups[1].ToString().Replace("+", " ")));
                }
                return value;
            }

            /// <summary>
            /// Formats the <a> tag and returns the inner href value.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <returns>The href value of a <a> tag.</returns>
            public static string FormatTagA(string value) => TagValue(TAG_A, value);

            /// <summary>
            /// Formats the content as a block.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <param name="fontDescription"></param>
            /// <param name="fontSize"></param>
            /// <param name="color"></param>
            /// <returns>Formatted content.</returns>
            public static string FormatBlock(string value, string fontDescription, double fontSize, string color)
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return string.Empty;
                }

                var (first, second) = Utility.Strings.SplitHalf(fontDescription, 1, CharacterSet.HASH.Value);
                var family = string.IsNullOrWhiteSpace(second) ? first : second;

                return string.Format(CONTENT_DIV, family, fontSize, color, value);
            }

            /// <summary>
            /// Formats the HTML string for Mozilla Thunderbird, MS Outlook, Apple Mail.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <param name="fontDescription"></param>
            /// <param name="fontFormat"></param>
            /// <param name="fontSize"></param>
            /// <returns>Optionally specified HTML string for Mozilla Thunderbird, MS Outlook, Apple Mail.</returns>
            public static string FormatDocument(string value, string fontDescription, string fontFormat, double fontSize)
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return string.Empty;
                }

                if (IsContent(value))
                {
                    value = TagValue(TAG_A, value);
                }
                else
                {
                    // Basic HTML E-mail conversion, returns <br> instead of <br/> for \n
                    value = value.Replace(Environment.NewLine, TAG_BR);
                }

                if (!IsDocument(value))
                {
                    // Mainly simple HTML E-mails with no doc type, need to specify a font for Outlook
                    var (first, second) = Utility.Strings.SplitHalf(fontDescription, 1, CharacterSet.HASH.Value);
                    var family = string.IsNullOrWhiteSpace(second) ? first : second;
                    var file = !string.IsNullOrWhiteSpace(fontFormat) ? Path.ChangeExtension(first, fontFormat) : first;
                    var style = string.IsNullOrWhiteSpace(first) ? string.Empty : string.Format(FONTFACE_STYLE, family, file, string.IsNullOrWhiteSpace(fontFormat) || fontFormat == "ttf" ? "truetype" : fontFormat);

                    value = string.Format(CONTENT_HTML, style, family, fontSize, value);
                }

                return value;
            }

            /// <summary>
            /// Formats an e-mail salutation as html.
            /// </summary>
            /// <param name="recipientFirstName"></param>
            /// <param name="recipientSalutation">The salutation header text.</param>
            /// <returns>An e-mail salutation formatted as html.</returns>
            public static string FormatMail(string recipientFirstName, string recipientSalutation = "Dear") => string.Format(CONTENT_MAIL, $"{recipientSalutation} {recipientFirstName}");

            #region Fields

            private const string FONTFACE_STYLE = "@font-face{{font-family:'{0}';src:url('{1}') format('{2}');}}";

            private const string CONTENT_DIV = "<div style=\"margin:0;padding:0;font-family:'{0}';font-size:{1};color:{2};\">{3}</div>";

            private const string CONTENT_HTML = "<html><head><meta charset=\"utf-8\"/><meta name='viewport' content='width=device-width,initial-scale=1,maximum-scale=1' /><style type=\"text/css\">{0}body{{font-family:'{1}';font-size:{2};}}</style></head><body>{3}</body></html>";

            private const string CONTENT_MAIL = "<html><head><meta charset=\"utf-8\"/></head><body>{0},<br><br></body></html>";

            private const string TAG_BR = "<br>";

            private static readonly Regex TAG_START = new Regex(@"<[^>]+>", RegexOptions.Multiline);

            private static readonly Regex TAG_HTML = new Regex(@"<html.*?>(.*?)<\/html>", RegexOptions.Multiline | RegexOptions.Singleline);

            private static readonly Regex TAG_A = new Regex(@"<a.*?>(.*?)((<\/a>)|$)", RegexOptions.Multiline);

            #endregion Fields
        }
    }
}
