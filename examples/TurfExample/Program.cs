/*
 * Reads two longitude-latitude points from four arguments and prints their distance, bearing and
 * midpoint from the Turf measurement functions.
 */
using System.Globalization;
using Mapbox.Geojson;
using Mapbox.Turf;

if (args.Length < 4)
{
    Console.WriteLine("usage: dotnet run --project examples/TurfExample -- <lng1> <lat1> <lng2> <lat2>");
    return 1;
}
// Makes the printed numbers use a dot as the decimal separator too.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var v = args.Select(a => double.Parse(a, CultureInfo.InvariantCulture)).ToArray();
var from = Point.FromLngLat(v[0], v[1]);
var to = Point.FromLngLat(v[2], v[3]);
var mid = TurfMeasurement.Midpoint(from, to);
Console.WriteLine($"distance: {TurfMeasurement.Distance(from, to):F1} km");
Console.WriteLine($"bearing: {TurfMeasurement.Bearing(from, to):F1}°");
Console.WriteLine($"midpoint: {mid.Longitude():F4}, {mid.Latitude():F4}");
return 0;
