/*
 * Maps a three-state selection to a nullable bool: NotSet gives null, Selected gives true, and any
 * other mode gives false.
 */
namespace DraveRa.Core
{
    public static class SelectedModeExtension
    {
        public static bool? ToBoolean(this SelectedMode value) => value != SelectedMode.NotSet ? value == SelectedMode.Selected : default(bool?);
    }
}
