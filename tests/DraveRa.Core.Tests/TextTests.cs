/*
 * Checks the text helpers: notices, e-mail recipients and domain matching, HTML mail building and
 * identifier checks. It also covers the formatting of lists, excerpts, phone numbers, file sizes
 * and who-when lines, and the parsing of halves, subdomains, lists and connection strings. The
 * current culture is set to invariant first, so the output does not depend on the machine.
 */
using System;
using System.Globalization;
using DraveRa.Core;
using Xunit;

namespace DraveRa.Core.Tests
{
    public class TextTests
    {
        public TextTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void Notices_ConfidentialityAndCopyright()
        {
            var notice = GlobalInfo.Confidentiality("Acme");

            Assert.StartsWith("Confidential NORRELIX information for Acme internal use only. US Patents ", notice);
            Assert.EndsWith(GlobalInfo.Copyright, notice);
            Assert.Contains("<a href=\"https://patents.google.com/patent/US8515804\" target=\"_blank\">8515804</a>", GlobalInfo.Copyright);
            Assert.EndsWith($"© {DateTime.Now.Year} NORRELIX", GlobalInfo.Copyright);
        }

        [Fact]
        public void EmailAddresses_RecipientAndDomains()
        {
            // A name before an address in angle brackets is split off and ToString puts both back;
            // a bare address is trimmed, and blank input gives null.
            var named = new Recipient("Ann Lee <ann@example.com>");
            Assert.Equal("Ann Lee", named.Name);
            Assert.Equal("ann@example.com", named.Address);
            Assert.Equal("Ann Lee <ann@example.com>", named.ToString());
            Assert.Equal("bob@example.com", new Recipient(" bob@example.com ").ToString());
            Assert.Null(new Recipient(" ").ToString());

            // Entries split at ; are keyed by address, with an empty name when none is given, and
            // a repeated address keeps the first name.
            var parsed = Utility.Strings.ParseNameAddress("Ann<ann@example.com>;bob@example.org");
            Assert.Equal("Ann", parsed["ann@example.com"]);
            Assert.Equal(string.Empty, parsed["bob@example.org"]);
            Assert.Equal("Ann", Assert.Single(Utility.Strings.ParseNameAddress("Ann<ann@example.com>;ann@example.com")).Value);

            // An address in a subdomain of a listed domain matches.
            Assert.True(Utility.Strings.IsDomainInList("ann@mail.example.com", "example.org;example.com"));
            Assert.False(Utility.Strings.IsDomainInList("ann@example.net", "example.org,example.com"));
        }

        [Fact]
        public void EmailAddresses_DomainRules()
        {
            // A domain with a dot must end the address; a bare name may stand anywhere in it.
            Assert.False(Utility.Strings.IsDomainInAddress("ann@example.com.evil.org", "example.com"));
            // The domain must begin right after @ or a dot, so a longer name ending in it does not
            // match.
            Assert.False(Utility.Strings.IsDomainInAddress("ann@badexample.com", "example.com"));
            Assert.True(Utility.Strings.IsDomainInAddress("ann@example.net", "example"));
            // A trusted value is the whole address, or its first letter and its domain.
            Assert.True(Utility.Strings.IsDomainInAddress("ANN@example.com", "ann@example.com", true));
            // The short form, first letter plus domain, also matches a subdomain.
            Assert.True(Utility.Strings.IsDomainInAddress("ann@mail.example.com", "aexample.com", true));
            Assert.False(Utility.Strings.IsDomainInAddress("bob@example.com", "aexample.com", true));
            Assert.False(Utility.Strings.IsDomainInAddress(null, "example.com"));
        }

        [Fact]
        public void HtmlMail_Formats()
        {
            // Links are replaced by their text, and %20 in that text becomes a space.
            Assert.Equal("Go to the site now", Utility.Html.FormatTagA("Go to <a href=\"x\">the%20site</a> now"));
            // The font spec is a file path with a family after #; only the family goes into the
            // style, in quotes, and the size is written without a unit.
            Assert.Equal("<div style=\"margin:0;padding:0;font-family:'Open Sans';font-size:12.5;color:#333;\">Hi</div>",
                Utility.Html.FormatBlock("Hi", "fonts/open.ttf#Open Sans", 12.5, "#333"));
            // Blank text gives an empty string rather than an empty block.
            Assert.Equal(string.Empty, Utility.Html.FormatBlock(" ", "Arial", 12, "#333"));

            // Line breaks become <br>, and in the @font-face rule the font file takes the given
            // format as its extension.
            var document = Utility.Html.FormatDocument("Hello" + Environment.NewLine + "Ann", "fonts/open.ttf#Open Sans", "woff", 14);
            Assert.StartsWith("<html>", document);
            Assert.Contains("@font-face{font-family:'Open Sans';src:url('fonts/open.woff') format('woff');}body{font-family:'Open Sans';font-size:14;}", document);
            Assert.EndsWith("<body>Hello<br>Ann</body></html>", document);

            Assert.Equal("<html><head><meta charset=\"utf-8\"/></head><body>Dear Ann,<br><br></body></html>", Utility.Html.FormatMail("Ann"));
        }

        [Fact]
        public void HtmlMail_DocumentKeepsACompleteDocumentAndUnwrapsLinks()
        {
            const string complete = "<html><body>Hi</body></html>";
            // A text that is already a whole document comes back unchanged, with or without line
            // breaks inside.
            Assert.Equal(complete, Utility.Html.FormatDocument(complete, "Arial", null, 12));
            Assert.Equal("<html>\n<body>Hi</body>\n</html>", Utility.Html.FormatDocument("<html>\n<body>Hi</body>\n</html>", "Arial", null, 12));

            // A fragment is wrapped and its links reduced to their text; with no font, no
            // @font-face rule is written.
            var content = Utility.Html.FormatDocument("<p>See <a href=\"x\">this</a></p>", "Arial", null, 12);
            Assert.EndsWith("<body><p>See this</p></body></html>", content);
            Assert.DoesNotContain("@font-face", Utility.Html.FormatDocument("Hi", null, null, 12));
        }

        [Fact]
        public void Identifiers_IsValid()
        {
            // Blank text, the empty Guid, -1 and UNKNOWN are all rejected, while an ordinary value
            // passes.
            Assert.True(Utility.Identifiers.IsValid("a1"));
            Assert.False(Utility.Identifiers.IsValid(" "));
            Assert.False(Utility.Identifiers.IsValid(Guid.Empty.ToString()));
            Assert.False(Utility.Identifiers.IsValid("-1"));
            Assert.False(Utility.Identifiers.IsValid("UNKNOWN"));
        }

        [Fact]
        public void TextFormatting_Formats()
        {
            Assert.Equal("a-1", Utility.Strings.TryFormat("a-{0}", 1));
            // When the format needs more arguments than are given, the format text comes back
            // unchanged instead of throwing.
            Assert.Equal("a-{1}", Utility.Strings.TryFormat("a-{1}", 1));
            Assert.Equal("red, green and blue", Utility.Strings.FormatPrettyList("red, green, blue"));
            // Excerpts cut to the given number of characters or words, and add an ellipsis only
            // when something was cut.
            Assert.Equal("abc…", Utility.Strings.FormatExcerptChars("abcdef", 3));
            Assert.Equal("abc", Utility.Strings.FormatExcerptChars("abc", 3));
            Assert.Equal("one two…", Utility.Strings.FormatExcerptWords("one two three", 2));
            Assert.Equal("one two", Utility.Strings.FormatExcerptWords("one two", 2));
            // An extension is added after a space and #, and left out when null.
            Assert.Equal("+1 555 #12", Utility.Strings.FormatPhoneNumber("+1 555", "12", CultureInfo.InvariantCulture));
            Assert.Equal("+1 555", Utility.Strings.FormatPhoneNumber("+1 555", null, CultureInfo.InvariantCulture));
            // Sizes are divided by 1024 per step: 2560 is 2.5 k, 3 × 1024³ is 3 G, and 512, under
            // one step, has no unit; null counts as 0.
            Assert.Equal((2.5M, "k"), Utility.Strings.FormatFileSize(2560));
            Assert.Equal((3M, "G"), Utility.Strings.FormatFileSize(3L * 1024 * 1024 * 1024));
            Assert.Equal((512M, string.Empty), Utility.Strings.FormatFileSize(512));
            Assert.Equal((0M, string.Empty), Utility.Strings.FormatFileSize(null));
        }

        [Fact]
        public void TextFormatting_NegativeFileSizeThrows()
        {
            Assert.Equal("size", Assert.Throws<ArgumentException>(() => Utility.Strings.FormatFileSize(-1)).ParamName);
        }

        [Fact]
        public void TextFormatting_WhoWhen()
        {
            var when = new DateTimeOffset(2024, 3, 5, 10, 0, 0, TimeSpan.Zero);

            // The date is written year-month-day after "on", the given action and "by" come before
            // the name, and a missing part drops its words.
            Assert.Equal("Updated by Ann on 2024-03-05", Utility.Strings.FormatWhoWhen("Ann", when, "Updated", CultureInfo.InvariantCulture));
            Assert.Equal("Ann", Utility.Strings.FormatWhoWhen("Ann", null, null, CultureInfo.InvariantCulture));
            Assert.Equal("Updated on 2024-03-05", Utility.Strings.FormatWhoWhen(null, when, "Updated", CultureInfo.InvariantCulture));
            Assert.Equal(string.Empty, Utility.Strings.FormatWhoWhen(null, null, null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void TextParsing_Parses()
        {
            // The first part takes as many words as the count when more words remain; if none
            // would remain, all of the text goes to the second part.
            Assert.Equal(("a b", "c"), Utility.Strings.SplitHalf("a b c", 2));
            Assert.Equal((string.Empty, "a"), Utility.Strings.SplitHalf("a", 1, " ", true));
            Assert.Equal((string.Empty, "a b"), Utility.Strings.SplitHalf("a b", 3));
            // Only the first host label is replaced, and the port, path and query are kept; a null
            // subdomain gives an empty string.
            Assert.Equal("https://api.example.com", Utility.Strings.ReplaceSubdomain("https://www.example.com", "api"));
            Assert.Equal("https://api.www.example.com:8080/path?q=1", Utility.Strings.ReplaceSubdomain("https://www.www.example.com:8080/path?q=1", "api"));
            Assert.Equal(string.Empty, Utility.Strings.ReplaceSubdomain("https://www.example.com", null));
            // Items split at ;, , or | are trimmed, and repeats are dropped while first order is
            // kept.
            Assert.Equal(new[] { "a", "b", "c" }, Utility.Strings.ParseList(" a; b,a |c"));
            Assert.Empty(Utility.Strings.ParseList(null));

            // Pairs split at ; and at the first =, so a value may hold =; a key without = gets an
            // empty value, and a backslash in UserName splits off Domain.
            var connection = Utility.Strings.ParseConnectionString(@"Server=db;UserName=CORP\bob;Password=a=b;Trusted");
            Assert.Equal("db", connection["Server"]);
            Assert.Equal("CORP", connection["Domain"]);
            Assert.Equal("bob", connection["UserName"]);
            Assert.Equal("a=b", connection["Password"]);
            Assert.Equal(string.Empty, connection["Trusted"]);
        }

        [Fact]
        public void TextParsing_UserNameWithoutDomainGivesEmptyDomain()
        {
            // Without a backslash, Domain is still present as an empty string.
            var connection = Utility.Strings.ParseConnectionString("UserName=bob");

            Assert.Equal(string.Empty, connection["Domain"]);
            Assert.Equal("bob", connection["UserName"]);
        }
    }
}
