/*
 * Unit a score is given in; Percent is labelled "%".
 */
namespace DraveRa.Core
{
    public enum ScoreUnit
    {
        Percentile = 1,

        Percent = 2,

        Logarithmic = 3,
    }
}
