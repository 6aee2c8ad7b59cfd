using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace DraveRa.Core
{
    public static partial class Utility
    {
        /// <summary>
        /// Utility class for working with string data.
        /// </summary>
        public static class Strings
        {
            /// <summary>
            /// Trys the format.
            /// </summary>
            /// <param name="format">The format.</param>
            /// <param name="args">The arguments.</param>
            /// <returns></returns>
            public static string TryFormat(string format, params object[] args)
            {
                try
                {
                    return string.Format(format, args);
                }
                catch (FormatException)
                {
                    return format;
                }
            }

            /// <summary>
            /// Formats a comma delimited list with and pretty comma placement.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <param name="find">The delimiter to find.</param>
            /// <param name="replace">The delimiter to replace.</param>
            /// <returns>The pretty list string.</returns>
            public static string FormatPrettyList(string value, string find = ", ", string replace = " and ")
            {
                var i = value.LastIndexOf(find);
                if (i == -1)
                {
                    return value;
                }
                return value.Remove(i, find.Length).Insert(i, replace);
            }

            /// <summary>
            /// Formats an excerpt of the character value.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <param name="chars">The characters.</param>
            /// <returns>The excerpted value.</returns>
            public static string FormatExcerptChars(string value, byte chars = 25)
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return string.Empty;
                }

                var excerpt = value.Length > chars ? CharacterSet.ELLIPSIS.Value : string.Empty;

                return value.Substring(0, Math.Min(value.Length, chars)) + excerpt;
            }

            /// <summary>
            /// Formats an excerpt of the words.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <param name="words">The words.</param>
            /// <returns>The excerpted value.</returns>
            public static string FormatExcerptWords(string value, short words = 30)
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return string.Empty;
                }

                var tokens = value.Split(new string[] { CharacterSet.SPACE.Value }, StringSplitOptions.RemoveEmptyEntries);
                var excerpts = string.Join(CharacterSet.SPACE.Value, tokens, 0, Math.Min(words, tokens.Length));
                var excerpt = tokens.Length > words ? CharacterSet.ELLIPSIS.Value : string.Empty;

                return excerpts + excerpt;
            }

            /// <summary>
            /// Formats the who when.
            /// </summary>
            /// <param name="who">Who.</param>
            /// <param name="when">When.</param>
            /// <param name="prefix">The prefix.</param>
            /// <param name="formatProvider">The format provider.</param>
            /// <param name="whoFormat"></param>
            /// <param name="whenFormat"></param>
            /// <returns></returns>
            public static string FormatWhoWhen(string who, DateTimeOffset? when, string prefix, IFormatProvider formatProvider, string whoFormat = "{0} by {1}", string whenFormat = "{0} on {1:yyyy-MM-dd}")
            {
                if (string.IsNullOrWhiteSpace(who) && when == null && string.IsNullOrWhiteSpace(prefix))
                {
                    return string.Empty;
                }

                var whoString = string.IsNullOrEmpty(who) ? (prefix ?? string.Empty) : (prefix == null ? who : string.Format(formatProvider, whoFormat, prefix, who));

                if (whoString == null || when == null || when.Value.Equals(default(DateTimeOffset)))
                {
                    return whoString;
                }

                return string.Format(formatProvider, whenFormat, whoString, when.Value.DateTime);
            }

            /// <summary>
            /// Formats the telephone number.
            /// </summary>
            /// <param name="number">The number.</param>
            /// <param name="extension">The extension.</param>
            /// <param name="formatProvider">The format provider.</param>
            /// <param name="extensionFormat">The format.</param>
            /// <returns></returns>
            public static string FormatPhoneNumber(string number, string extension, IFormatProvider formatProvider, string extensionFormat = null)
            {
                return string.IsNullOrWhiteSpace(number)
                    ? string.Empty
                    : string.Format(formatProvider, "{0}{2}{1}",
                        number,
                        extension,
                        !string.IsNullOrWhiteSpace(extension)
                            ? (string.IsNullOrWhiteSpace(extensionFormat) ? CharacterSet.SPACE.Value + CharacterSet.HASH.Value : extensionFormat)
                            : string.Empty);
            }

            /// <summary>
            /// Formats the size of the file. Returns (number, suffix). Where file size must be specified in bytes.
            /// </summary>
            /// <param name="size">The size.</param>
            /// <returns>(size, suffix).</returns>
            /// <exception cref="ArgumentException">size must be >= 0</exception>
            public static (decimal fileSize, string suffix) FormatFileSize(long? size)
            {
                if (size == null)
                {
                    return (decimal.Zero, string.Empty);
                }

                if (size < 0)
                {
                    throw new ArgumentException(null, nameof(size));
                }

                if (size >= 1152921504606846976L)
                {
                    return (size.Value / 1.0M / 1152921504606846976L, "E");
                }

                if (size >= 1125899906842624L)
                {
                    return (size.Value / 1.0M / 1125899906842624L, "P");
                }

                if (size >= 1099511627776L)
                {
                    return (size.Value / 1.0M / 1099511627776L, "T");
                }

                if (size >= 1073741824L)
                {
                    return (size.Value / 1.0M / 1073741824L, "G");
                }

                if (size >= 1048576L)
                {
                    return (size.Value / 1.0M / 1048576L, "M");
                }

                if (size >= 1024L)
                {
                    return (size.Value / 1.0M / 1024L, "k");
                }

                return (size.Value, string.Empty);
            }

            /// <summary>
            /// Splits the value to two parts at the index specified.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <param name="partsInFirstHalf">The parts count.</param>
            /// <param name="delimiter">The delimiter.</param>
            /// <param name="secondWhenNoDelimiter">The second half when value not delimited.</param>
            /// <returns>The string tuple.</returns>
            public static (string first, string second) SplitHalf(string value, int partsInFirstHalf = 1, string delimiter = " ", bool secondWhenNoDelimiter = false)
            {
                var two = (first: string.Empty, second: string.Empty);

                if (string.IsNullOrWhiteSpace(value))
                {
                    return two;
                }

                if (value.IndexOf(delimiter, 0, StringComparison.Ordinal) == -1)
                {
                    return !secondWhenNoDelimiter ? (value, two.second) : (two.first, value);
                }

                var array = value.Split(new[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
                if (array.Length >= partsInFirstHalf)
                {
                    two.first = string.Join(delimiter, array.Take(partsInFirstHalf));
                    two.second = string.Join(delimiter, array.Skip(partsInFirstHalf));
                }
                else
                {
                    two.second = string.Join(delimiter, array);
                }

                return two;
            }

            /// <summary>
            /// Replaces the sub domain of the url.
            /// </summary>
            /// <param name="url">The URL.</param>
            /// <param name="subdomain">The domain.</param>
            /// <returns>A url with the specified sub domain.</returns>
            public static string ReplaceSubdomain(string url, string subdomain)
            {
                if (string.IsNullOrWhiteSpace(subdomain))
                {
                    return string.Empty;
                }

                if (string.IsNullOrWhiteSpace(url))
                {
                    return subdomain;
                }

                var uri = new Uri(url);
                var i = uri.Host.IndexOf(CharacterSet.DOT.Value);
                var rest = uri.GetComponents(UriComponents.Port | UriComponents.PathAndQuery | UriComponents.Fragment, UriFormat.UriEscaped);
                return !string.IsNullOrWhiteSpace(uri.Host) && i != -1
                    ? uri.Scheme + Uri.SchemeDelimiter + subdomain + uri.Host.Substring(i) + (rest == "/" ? string.Empty : rest)
                    : url;
            }

            /// <summary>
            /// Determines whether a domain is in an e-mail address.
            /// </summary>
            /// <param name="address">The address.</param>
            /// <param name="value">The domain.</param>
            /// <param name="isTrusted">if set to <c>true</c> [is trusted].</param>
            /// <returns>True if the domain is in the e-mail address, else False.</returns>
            public static bool IsDomainInAddress(string address, string value, bool isTrusted = false)
            {
                if (string.IsNullOrWhiteSpace(address) || string.IsNullOrWhiteSpace(value))
                {
                    return false;
                }

                return isTrusted
                    ? address.Equals(value, StringComparison.OrdinalIgnoreCase)
                        || (address.StartsWith(string.Concat(value.Take(1)), StringComparison.OrdinalIgnoreCase)
                            && address.EndsWith(CharacterSet.DOT.Value + string.Concat(value.Skip(1)), StringComparison.OrdinalIgnoreCase))
                    : value.Contains(CharacterSet.DOT.Value)
                        ? address.EndsWith(value, StringComparison.OrdinalIgnoreCase)
                            && (address.Length == value.Length || address[address.Length - value.Length - 1] is '@' or '.' || value[0] is '@' or '.')
                        : (address.IndexOf(value, StringComparison.OrdinalIgnoreCase) != -1);
            }

            /// <summary>
            /// Determines whether a domain is in an e-mail address in the list.
            /// </summary>
            /// <param name="address">The address.</param>
            /// <param name="list">The list.</param>
            /// <returns>True if the domain is in any of the addresses in the list, False otherwise.</returns>
            public static bool IsDomainInList(string address, string list)
            {
                if (string.IsNullOrWhiteSpace(address) || string.IsNullOrWhiteSpace(list))
                {
                    return false;
                }

                return list.Split(new string[] { CharacterSet.COMMA.Value, CharacterSet.SEMICOLON.Value }, StringSplitOptions.RemoveEmptyEntries)
                    .Any(v => IsDomainInAddress(address, v));
            }

            /// <summary>
            /// Parses the name address query.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <returns>A dictionary of name and address.</returns>
            public static Dictionary<string, string> ParseNameAddress(string value)
            {
                var output = new Dictionary<string, string>();

                if (string.IsNullOrWhiteSpace(value))
                {
                    return output;
                }

                // Typically, we are splitting: name name <email@mail.com>, name name <email@mail.com> (or) email@mail.com, email@mail.com
                foreach (var email in value.Split(new string[] { CharacterSet.COMMA.Value, CharacterSet.SEMICOLON.Value }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var split = email.Split(new string[] { CharacterSet.ANGLE_BRACKET_OPEN.Value, CharacterSet.ANGLE_BRACKET_CLOSE.Value }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length > 1)
                    {
                        output.TryAdd(split[1], split[0]);
                    }
                    else if (split.Length > 0)
                    {
                        output.TryAdd(split[0], string.Empty);
                    }
                }

                return output;
            }

            /// <summary>
            /// Parses an list of values and returns an array.
            /// </summary>
            /// <param name="values">The values.</param>
            /// <returns>A parsed value array.</returns>
            public static string[] ParseList(string values)
            {
                if (string.IsNullOrWhiteSpace(values))
                {
                    return Array.Empty<string>();
                }

                return values.Split(new string[] { CharacterSet.SEMICOLON.Value, CharacterSet.COMMA.Value, CharacterSet.PIPE.Value }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => v.Trim()).Distinct().ToArray();
            }

            public static NameValueCollection ParseConnectionString(string value)
            {
                var output = new NameValueCollection();

                if (string.IsNullOrWhiteSpace(value))
                {
                    return output;
                }

                foreach (var item in value.Split(new string[] { CharacterSet.SEMICOLON.Value }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var split = item.Split(new string[] { CharacterSet.EQUAL.Value }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length > 1)
                    {
                        if (split[0].Equals("UserName", StringComparison.Ordinal))
                        {
                            var parts = split[1].Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length > 1)
                            {
                                output.Add("Domain", parts[0]);
                                output.Add("UserName", parts[1]);
                            }
                            else
                            {
                                output.Add("Domain", string.Empty);
                                output.Add(split[0], split[1]);
                            }
                        }
                        else
                        {
                            output.Add(split[0], split[1]);
                        }
                    }
                    else if (split.Length > 0)
                    {
                        output.Add(split[0], string.Empty);
                    }
                }

                return output;
            }
        }
    }
}
