/*
 * Splits a search string into a date interval and remaining free text, falling back to supplied
 * defaults.
 */
namespace DraveRa.Core
{
    public class SearchCriteria
    {
        #region Constructors
        public SearchCriteria(string value, DateInterval defaultInterval = null, string defaultText = null)
        {
            Interval = new DateInterval();
            Text = string.Empty;

            if (!string.IsNullOrWhiteSpace(value))
            {
                // For i from 5 down to 1, the value is split by Utility.Strings.SplitHalf around
                // spaces. Each split is tried first with the first part as the date and then with
                // the second part. The first defined interval ends the search.
                for (int i = 5; i > 0; i--)
                {
                    var items = Utility.Strings.SplitHalf(value, i, CharacterSet.SPACE.Value, false);

                    Interval = new DateInterval(items.Item1);
                    Text = items.Item2;

                    if (Interval.IsDefined)
                    {
                        break;
                    }

                    Text = items.Item1;
                    Interval = new DateInterval(items.Item2);

                    if (Interval.IsDefined)
                    {
                        break;
                    }
                }
            }

            // If no split produced a date, the whole input becomes the text. The defaults then
            // fill an undefined interval or blank text.
            if (!Interval.IsDefined)
            {
                Text = value;
            }

            if (!Interval.IsDefined && defaultInterval != null)
            {
                Interval = defaultInterval;
            }

            if (string.IsNullOrWhiteSpace(Text) && !string.IsNullOrWhiteSpace(defaultText))
            {
                Text = defaultText;
            }
        }
        #endregion

        #region Properties
        public DateInterval Interval { get; private set; }

        public string Text { get; private set; }
        #endregion
    }
}
