// Stand-in for the SketchUp SDK's model reader, as the SKP format is closed: it reads a text model, one
// edge a line, its start and end points as six numbers in inches ("0 0 0 12 0 0"), blank lines skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SketchUp
{
    public static class Model
    {
        public static IEnumerable<double[][]> ReadEdges(String fileName)
        {
            foreach (String line in File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0))
            {
                double[] n = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                yield return new[] { n.Take(3).ToArray(), n.Skip(3).ToArray() };
            }
        }
    }
}
