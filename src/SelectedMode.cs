/*
 * Selection state; ToBoolean gives true, false, or null for NotSet.
 */
namespace DraveRa.Core
{
    public enum SelectedMode
    {
        NotSet = 0,

        Selected = 1,

        NotSelected = 2,
    }
}
