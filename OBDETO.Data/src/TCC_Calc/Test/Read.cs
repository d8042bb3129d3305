using System;
using System.Collections.Generic;
using System.IO;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Test
{
    /// <summary>
    /// Reads a table written by Print.PrintInFileTab: "current\ttime" lines in the current
    /// culture. Lines that are not two numbers (titles, headers, blank lines) are skipped.
    /// </summary>
    class Read
    {
        public static Point[] ReadFile(String fileName)
        {
            var points = new List<Point>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] parts = line.Split('\t');
                double i, t;
                if (parts.Length == 2 && double.TryParse(parts[0], out i) && double.TryParse(parts[1], out t))
                    points.Add(new Point(t, i));
            }
            return points.ToArray();
        }
    }
}
