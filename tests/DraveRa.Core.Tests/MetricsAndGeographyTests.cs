/*
 * Checks the rank and unit helpers and the spherical geometry: converting distances, distance
 * between points, moving by a heading, area of a path, centroids and sampled curves. Points are
 * (lat, lng) tuples in degrees.
 */
using System.Linq;
using DraveRa.Core;
using Xunit;
using static DraveRa.Core.Utility.Spherical;

namespace DraveRa.Core.Tests
{
    public class MetricsAndGeographyTests
    {
        /// <summary>
        /// This equals 6378137 × π / 180, the metres in one degree of arc on a sphere of that
        /// radius.
        /// </summary>
        private const double OneDegreeAtEquator = 111319.49079327358;

        [Fact]
        public void Metrics_RankAndUnit()
        {
            var palette = new[] { "red", "amber", "green" };

            // Ranks start at 1 and pick a colour by position, so rank 2 is the second colour; rank
            // 0 or an empty palette gives an empty string.
            Assert.True(Utility.Metrics.IsRankDefined(1));
            Assert.False(Utility.Metrics.IsRankDefined(0));
            Assert.False(Utility.Metrics.IsRankDefined(null));
            Assert.Equal("amber", Utility.Metrics.GetRankColor(2, palette));
            Assert.Equal(string.Empty, Utility.Metrics.GetRankColor(0, palette));
            Assert.Equal(string.Empty, Utility.Metrics.GetRankColor(1, new string[0]));
            // Percent is labelled "%", while Percentile and null give an empty string.
            Assert.Equal("%", Utility.Metrics.GetUnitLabel((long)ScoreUnit.Percent));
            Assert.Equal(string.Empty, Utility.Metrics.GetUnitLabel((long)ScoreUnit.Percentile));
            Assert.Equal(string.Empty, Utility.Metrics.GetUnitLabel(null));
        }

        [Fact]
        public void Geography_DistancesAndConversions()
        {
            // With no units given, 2 becomes 3.218688, which is 2 × 1.609344, so the default turns
            // miles into kilometres.
            Assert.Equal(3.218688, ConvertDistance(2), 9);
            Assert.Equal(1, ConvertDistance(1852, DistanceUnit.Meter, DistanceUnit.NauticalMile), 9);
            Assert.Equal(1, ConvertDistance(1.609344, DistanceUnit.Kilometer, DistanceUnit.Mile), 9);
            Assert.Equal(1852, ConvertDistance(1, DistanceUnit.NauticalMile, DistanceUnit.Meter), 9);
            Assert.Equal(1, ConvertDistance(1.852, DistanceUnit.Kilometer, DistanceUnit.NauticalMile), 9);
            Assert.Equal(1.23456, ConvertDistance(1.23456, DistanceUnit.Meter, DistanceUnit.Meter));

            // With no further arguments the result is in metres, and the test expects it at three
            // decimals.
            Assert.Equal(111319.491, ComputeDistanceBetween((0, 0), (0, 1)));
            Assert.Equal(OneDegreeAtEquator / 1000, ComputeDistanceBetween((0, 0), (1, 0), DistanceUnit.Kilometer, 6), 6);

            // Heading 90 moves east and adds to longitude; heading 0 moves north and adds to
            // latitude.
            Assert.Equal((0, 1), ComputeOffset((0, 0), OneDegreeAtEquator, 90));
            Assert.Equal((1, 0), ComputeOffset((0, 0), OneDegreeAtEquator, 0));
        }

        [Fact]
        public void Geography_AreaAndCentroid()
        {
            var square = new[] { (0d, 0d), (0d, 1d), (1d, 1d), (1d, 0d) };

            // A geodesic square of one degree at the equator.
            Assert.Equal(12391714368.85, ComputePathArea(square), 0);
            // Closing the ring by repeating the first point leaves the area unchanged, and two
            // points enclose nothing.
            Assert.Equal(ComputePathArea(square), ComputePathArea(square.Append((0d, 0d))), 6);
            Assert.Equal(0, ComputePathArea(square.Take(2)));

            var centroid = ComputeCentroid(new[] { (0d, 0d), (0d, 3d), (3d, 0d) });
            Assert.Equal(1, centroid.lat, 9);
            Assert.Equal(1, centroid.lng, 9);
            // Three points give the mean of the corners, (1, 1); two points give back the first
            // point, not their midpoint.
            Assert.Equal((2d, 5d), ComputeCentroid(new[] { (2d, 5d), (4d, 6d) }));
        }

        [Fact]
        public void Geography_Curves()
        {
            // Four segments give five points; the middle one lies 0.025 off the straight line in
            // latitude, on the positive side by default and on the negative side when upDown is
            // false.
            var bezier = BezierCurve((0, 10), (0, 0), 5, segments: 4).ToArray();
            Assert.Equal(5, bezier.Length);
            // The points run from the lower longitude to the higher, arched by the distance.
            Assert.Equal((0d, 0d), bezier[0]);
            Assert.Equal((0.025, 5d), bezier[2]);
            Assert.Equal((0d, 10d), bezier[4]);
            Assert.Equal((-0.025, 5d), BezierCurve((0, 0), (0, 10), 5, segments: 4, upDown: false).ElementAt(2));

            var quadratic = QuadraticCurve((0, 0), (10, 10), segments: 2).ToArray();
            // Two segments give the two ends and one point between them.
            Assert.Equal(new[] { (0d, 0d), (7.0408, 7.0408), (10d, 10d) }, quadratic);
        }
    }
}
