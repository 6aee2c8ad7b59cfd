namespace DraveRa.Core
{
    public static partial class Utility
    {
    }
}
