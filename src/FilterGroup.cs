/*
 * Lists four filter groups, each with a singular display text in its Description attribute, and
 * Companies as zero.
 */
namespace DraveRa.Core
{
    public enum FilterGroup
    {
        [System.ComponentModel.Description("Company")]
        Companies = 0,

        [System.ComponentModel.Description("Category")]
        Categories = 1,

        [System.ComponentModel.Description("Alert")]
        Alerts = 2,

        [System.ComponentModel.Description("News")]
        News = 3,
    }
}
