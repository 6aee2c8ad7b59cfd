using System;
using System.Collections.Generic;
using System.Linq;

namespace DraveRa.Core
{
    public static partial class Utility
    {
        /// <summary>
        /// Helpers methods for spherical objects.
        /// </summary>
        public static class Spherical
        {
            /// <summary>
            /// Converts a distance.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <param name="from">Source unit.</param>
            /// <param name="to">Destination unit.</param>
            /// <param name="digits">The length digits.</param>
            /// <returns>A distance in the specified units.</returns>
            public static double ConvertDistance(double value, DistanceUnit from = DistanceUnit.Mile, DistanceUnit to = DistanceUnit.Kilometer, byte digits = 3)
            {
                if (from == to)
                {
                    return value;
                }

                // Convert from -> to
                if (from == DistanceUnit.Meter && to == DistanceUnit.Kilometer)
                {
                    return (value / M_IN_KM);
                }
                if (from == DistanceUnit.Meter && to == DistanceUnit.Mile)
                {
                    return (value / M_IN_MI);
                }
                if (from == DistanceUnit.Meter && to == DistanceUnit.NauticalMile)
                {
                    return (value / M_IN_NM);
                }
                if (from == DistanceUnit.Kilometer && to == DistanceUnit.Meter)
                {
                    return (value * M_IN_KM);
                }
                if (from == DistanceUnit.Kilometer && to == DistanceUnit.Mile)
                {
                    return (value / KM_IN_MI);
                }
                if (from == DistanceUnit.Mile && to == DistanceUnit.Meter)
                {
                    return (value * M_IN_MI);
                }
                if (from == DistanceUnit.Mile && to == DistanceUnit.Kilometer)
                {
                    return (value * KM_IN_MI);
                }
                if (from == DistanceUnit.NauticalMile)
                {
                    return ConvertDistance(value * M_IN_NM, DistanceUnit.Meter, to, digits);
                }
                if (to == DistanceUnit.NauticalMile)
                {
                    return (ConvertDistance(value, from, DistanceUnit.Meter, digits) / M_IN_NM);
                }

                return Math.Round(value, digits);
            }

            /// <summary>
            /// Computes the distance between two latitudes and longitudes.
            /// </summary>
            /// <param name="from">From lat and lng.</param>
            /// <param name="to">To lat and lng.</param>
            /// <param name="unit">The length unit.</param>
            /// <param name="digits">The length digits.</param>
            /// <returns></returns>
            public static double ComputeDistanceBetween((double lat, double lng) from, (double lat, double lng) to, DistanceUnit unit = DistanceUnit.Meter, byte digits = 3)
            {
                var distance = HaversineDistance(from, to);
                if (unit == DistanceUnit.Kilometer)
                {
                    return Math.Round(distance / M_IN_KM, digits);
                }
                if (unit == DistanceUnit.Mile)
                {
                    return Math.Round(distance / M_IN_MI, digits);
                }
                if (unit == DistanceUnit.NauticalMile)
                {
                    return Math.Round(distance / M_IN_NM, digits);
                }

                return Math.Round(distance, digits);
            }

            /// <summary>
            /// Computes the area of a path of latitudes and longitudes.
            /// </summary>
            /// <param name="path">A series of lat and lng points.</param>
            /// <returns>The area of the path.</returns>
            public static double ComputePathArea(IEnumerable<(double lat, double lng)> path) => Math.Abs(SignedArea(path, EARTH_RADIUS_M));

            /// <summary>
            /// Computes the offset latitude and longitude.
            /// </summary>
            /// <param name="from">From lat and lng.</param>
            /// <param name="distance">The distance in meters.</param>
            /// <param name="bearing">The bearing in a heading range between 0 to 360 degress.</param>
            /// <param name="digits">The length digits.</param>
            /// <returns></returns>
            public static (double lat, double lng) ComputeOffset((double lat, double lng) from, double distance, double bearing, byte digits = 4)
            {
                var lat1 = Deg2Rad(from.lat);
                var lon1 = Deg2Rad(from.lng);
                var bearingRad = Deg2Rad(bearing);
                var radialDistance = distance / EARTH_RADIUS_M;
                var lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(radialDistance) + Math.Cos(lat1) * Math.Sin(radialDistance) * Math.Cos(bearingRad));
                var lon2 = lon1 + Math.Atan2(Math.Sin(bearingRad) * Math.Sin(radialDistance) * Math.Cos(lat1), Math.Cos(radialDistance) - Math.Sin(lat1) * Math.Sin(lat2));

                return (Math.Round(Rad2Deg(lat2), digits), Math.Round(Rad2Deg(lon2), digits));
            }

            /// <summary>
            /// Computes the centroid of a path of latitudes and longitudes.
            /// </summary>
            /// <param name="path">A series of lat and lng points.</param>
            /// <returns>The coordinates of the computed centroid.</returns>
            public static (double lat, double lng) ComputeCentroid(IEnumerable<(double lat, double lng)> path)
            {
                var pathCount = path.Count();
                if (pathCount < 3)
                {
                    return path.First();
                }

                var signedArea = 0d;
                var x = 0d;
                var y = 0d;
                var s = 0.0;
                for (int i = 0, j = pathCount - 1; i < pathCount; i++)
                {
                    var (lat, lng) = path.ElementAt(i);
                    var (latj, lngj) = path.ElementAt(j);
                    s = (lng * latj) - (lngj * lat);

                    signedArea += s;
                    x += (lat + latj) * s;
                    y += (lng + lngj) * s;
                    j = i;
                }

                s = signedArea * 3;
                return (x / s, y / s);
            }

            /// <summary>
            /// Computes latitude and longitude points of a Bezier curve.
            /// </summary>
            /// <param name="from"></param>
            /// <param name="to"></param>
            /// <param name="distance"></param>
            /// <param name="skew"></param>
            /// <param name="segments"></param>
            /// <param name="upDown"></param>
            /// <param name="digits"></param>
            /// <returns></returns>
            public static IEnumerable<(double lat, double lgn)> BezierCurve((double lat, double lng) from, (double lat, double lng) to, double distance, double skew = 0, int segments = 32, bool upDown = true, byte digits = 4)
            {
                double x0 = from.lat;
                double y0 = from.lng;
                double x2 = to.lat;
                double y2 = to.lng;
                var output = new List<(double, double)>();

                if (segments < 2)
                {
                    segments = 2;
                }

                // Calculate the necessary arc height to control the distance to this curvature of this Bezier Path
                double arcHeightPointOne = 0.05 + (distance - 10d) * 0.0075;
                if (distance <= 10d)
                {
                    arcHeightPointOne = 0.05;
                }
                else if (distance >= 5000d)
                {
                    arcHeightPointOne = 50d;
                }

                // Order our latitude / longitude points
                if (y0 > y2)
                {
                    var ltemp = x0;
                    var stemp = y0;

                    x0 = x2;
                    y0 = y2;
                    x2 = ltemp;
                    y2 = stemp;
                }

                // Control points
                double x1 = (x2 - x0) / 2;
                double y1 = (y2 - y0) / 2;

                // Apply the latitude and longitude skew
                if (Math.Abs(y0 - y2) < 0.05)
                {
                    y1 += upDown ? -(arcHeightPointOne) : arcHeightPointOne;
                    x1 += skew;
                }
                else
                {
                    x1 += upDown ? arcHeightPointOne : -(arcHeightPointOne);
                    y1 += skew;
                }

                // Controls the count of midpoint segments(number of points on the Bezier Path)
                var incSeg = 1 / (double)segments;

                // Create the (x,y) points of the quadratic Bezier curve (x0, y0) = from | (x1, y1) = CTRL | (x2, y2) = to
                var py = new List<double>();
                for (double t = 0; t <= 1; t = t + incSeg)
                {
                    py.Add(((1 - (t * t)) * y0) + (2 * (1 - t) * t * y1) + ((t * t) * y2));
                }

                var px = new List<double>();
                for (double t = 0; t <= 1; t = t + incSeg)
                {
                    px.Add(((1 - (t * t)) * x0) + (2 * (1 - t) * t * x1) + ((t * t) * x2));
                }

                for (var i = 0; i < px.Count; i++)
                {
                    output.Add((Math.Round(px[i], digits), Math.Round(py[i], digits)));
                }

                return output.ToArray();
            }

            /// <summary>
            /// Computes for the points of a quadratic path.
            /// </summary>
            /// <param name="from">From latitude and longitude.</param>
            /// <param name="to">To latitude and longitude.</param>
            /// <param name="factor">Factor for limiting the number of up and down points.</param>
            /// <param name="segments">Alter the number of points computed.</param>
            /// <param name="digits">The length digits.</param>
            /// <returns>An array of points.</returns>
            public static IEnumerable<(double lat, double lng)> QuadraticCurve((double lat, double lng) from, (double lat, double lng) to, double factor = 3.5, int segments = 64, byte digits = 4)
            {
                double fromLat = from.lat;
                double fromLng = from.lng;
                double toLat = to.lat;
                double toLng = to.lng;
                var output = new List<(double, double)>();

                for (int i = 0; i <= segments; i++)
                {
                    var t = (double)i / segments;
                    var span = (toLng - fromLng) / factor;
                    var halfSpan = span / 2.0;
                    var offset = span * t - span;
                    var lat = (toLat - fromLat) * t + fromLat;
                    var lng = (toLng - fromLng) * t + fromLng;
                    lat -= (Math.Pow(offset + halfSpan, 2) - Math.Pow(halfSpan, 2));

                    span = (toLat - fromLat) / factor;
                    halfSpan = span / 2.0;

                    var bulge = Math.Pow(halfSpan, 2) - Math.Pow(span * t - span + halfSpan, 2);
                    if (fromLng < toLng)
                    {
                        lng += bulge;
                    }
                    else
                    {
                        lng -= bulge;
                    }
                    output.Add((Math.Round(lat, digits), Math.Round(lng, digits)));
                }

                return output.ToArray();
            }

            #region Fields

            /// <summary>
            /// The distance unit.
            /// </summary>
            public enum DistanceUnit
            {
                /// <summary>
                /// The distance in meters.
                /// </summary>
                Meter = 1,

                /// <summary>
                /// The distance in kilometers.
                /// </summary>
                Kilometer = 2,

                /// <summary>
                /// The distance in miles.
                /// </summary>
                Mile = 3,

                /// <summary>
                /// The distance in nautical miles.
                /// </summary>
                NauticalMile = 4
            }

            /// <summary>
            /// The radius of the earth in meters.
            /// </summary>
            public const double EARTH_RADIUS_M = 6.378137E6;

            /// <summary>
            /// The number of meters in a kilometer.
            /// </summary>
            public const double M_IN_KM = 1000;

            /// <summary>
            /// The number of meters in a mile.
            /// </summary>
            public const double M_IN_MI = 1609.344;

            /// <summary>
            /// The number of meters in a nautical mile.
            /// </summary>
            public const double M_IN_NM = 1852;

            /// <summary>
            /// The number of kilometers in a mile.
            /// </summary>
            public const double KM_IN_MI = 1.609344;

            #endregion Fields

            #region Methods

            /// <summary>
            /// Computes the haversine distance between two latitudes and longitudes.
            /// </summary>
            /// <param name="from">From lat and lng.</param>
            /// <param name="to">To lat and lng.</param>
            /// <returns>The distance in meters.</returns>
            private static double HaversineDistance((double lat, double lng) from, (double lat, double lng) to) => AngularDistance(from, to) * EARTH_RADIUS_M;

            /// <summary>
            /// Computes the angular distance between two latitudes and longitudes.
            /// </summary>
            /// <param name="from">From lat and lng.</param>
            /// <param name="to">To lat and lng.</param>
            /// <returns>The angular distance in radians.</returns>
            private static double AngularDistance((double lat, double lng) from, (double lat, double lng) to)
            {
                var lat1 = Deg2Rad(from.lat);
                var lat2 = Deg2Rad(to.lat);
                var deltaLat = lat2 - lat1;
                var deltaLng = Deg2Rad(to.lng) - Deg2Rad(from.lng);

                var c = Math.Pow(Math.Sin(deltaLat / 2.0), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(deltaLng / 2.0), 2);
                return 2 * Math.Atan2(Math.Sqrt(c), Math.Sqrt(1 - c));
            }

            /// <summary>
            /// Computes the area of a polar triangle.
            /// </summary>
            /// <param name="from">From lat and lng.</param>
            /// <param name="to">From lat and lng.</param>
            /// <returns>The area of the polar triangle.</returns>
            private static double PolarTriangleArea((double lat, double lng) from, (double lat, double lng) to)
            {
                var colat1 = (Math.PI / 2.0) - Deg2Rad(from.lat);
                var colat2 = (Math.PI / 2.0) - Deg2Rad(to.lat);

                var tanProduct = Math.Tan(colat1 / 2.0) * Math.Tan(colat2 / 2.0);
                var deltaLng = Deg2Rad(from.lng) - Deg2Rad(to.lng);

                return 2 * Math.Atan2(tanProduct * Math.Sin(deltaLng), 1 + (tanProduct * Math.Cos(deltaLng)));
            }

            /// <summary>
            /// Computes the signed area of a shape.
            /// </summary>
            /// <param name="path">The path of the shape.</param>
            /// <param name="radius">The radius in meters.</param>
            /// <returns>The signed area of the shape in meters.</returns>
            private static double SignedArea(IEnumerable<(double lat, double lng)> path, double radius)
            {
                if (path.Count() < 3)
                {
                    return 0;
                }

                var prev = path.Last();
                if (path.First().lat == prev.lat && path.First().lng == prev.lng)
                {
                    path = path.Take(path.Count() - 1);
                    prev = path.Last();
                }

                var total = 0d;
                foreach (var point in path)
                {
                    total += PolarTriangleArea(point, prev);
                    prev = point;
                }

                return total * (radius * radius);
            }

            /// <summary>
            /// Converts a degree to radian.
            /// </summary>
            /// <param name="degree">The degree.</param>
            /// <returns>The converted radian.</returns>
            private static double Deg2Rad(double degree) => (degree * Math.PI) / 180;

            /// <summary>
            /// Converts a radian to degree.
            /// </summary>
            /// <param name="radian">The radian.</param>
            /// <returns>A converted degree.</returns>
            private static double Rad2Deg(double radian) => (radian / Math.PI) * 180;

            #endregion Methods
        }
    }
}
