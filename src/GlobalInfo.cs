namespace DraveRa.Core
{
    using System;

    public static class GlobalInfo
    {
        const string URL_BLANK_STR = "<a href=\"{0}\" target=\"_blank\">{1}</a>";
        const string CONFIDENTIALITY_STR = "Confidential {0} information for {1} internal use only";
        const string COPYRIGHT_STR = "US Patents {0} and {1}. © {2} {3}";

        public static string Company = "NORRELIX";

        public static string Patent1Number = "8,515,804";

        public static string Patent2Number = "10,853,754";

        public static string Confidentiality(string name)
        {
            return $"{string.Format(CONFIDENTIALITY_STR, Company, name)}. {Copyright}";
        }

        /// <summary>
        /// The year is read from the clock on each access. Commas are stripped from the patent
        /// numbers in both the link text and the URL.
        /// </summary>
        public static string Copyright => string.Format(COPYRIGHT_STR, string.Format(URL_BLANK_STR, PatentUrl(Patent1Number), Patent1Number.Replace(",", string.Empty)), string.Format(URL_BLANK_STR, PatentUrl(Patent2Number), Patent2Number.Replace(",", string.Empty)), DateTime.Now.Year, Company);

        static string PatentUrl(string number) => "https://patents.google.com/patent/US" + number.Replace(",", string.Empty);
    }
}
