using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using CadDrawingTools;
using MagicTable.Properties;

namespace App.Drawing
{
    /// <summary>
    /// The text table of the table exporter (CADToExcel calls it TextTable): the selected texts,
    /// their scale and their report.
    /// </summary>
    [LicenseProvider(typeof(global::Licensing.LicenseKeyProvider))]
    [DefaultMember("Item")]
    public partial class DrawingSamples2
    {
        public List<CadDrawingHelper> Measurements;

        /// <summary>
        /// Runs once before the first use of the type; LicenseManager.Validate throws if no valid
        /// licence is granted, so no command here can run unlicensed.
        /// </summary>
        static DrawingSamples2()
        {
            LicenseManager.Validate(typeof(DrawingSamples2));
        }

        public DrawingSamples2()
        {
            Measurements = new System.Collections.Generic.List<CadDrawingTools.CadDrawingHelper>();
        }

        public void AddMeasurement(CadDrawingHelper helper)
        {
            Measurements.Add(helper);
        }

        public double GetCalculatedValue()
        {
            return ComputeAverage();
        }

        public double ComputeAverage()
        {
            double sum = 0.0;
            foreach(CadDrawingHelper entry in Measurements)
            {
                sum += entry.GetHeight();
            }
            // Division is in double, so an empty list gives NaN rather than an exception.
            return sum / Measurements.Count;
        }

        public string GetSummary()
        {
            return BuildReport();
        }

        public String BuildReport()
        {
            // When reporting is disabled, an empty string is returned rather than a report with
            // zero values.
            if (!Settings.Tolerances.ReportEnabled)
            {
                return "";
            }

            int num = 0;
            double d = 0.0;

            for (int i = 0; i < Measurements.Count; i++)
            {
                try
                {
                    // Labels that cannot be turned into a double throw, and the empty catch skips
                    // them. Such items do not count toward num or d.
                    double d2 = Convert.ToDouble(Measurements[i].ReadLabel());
                    d += d2;
                    num++;
                }
                catch
                {
                }
            }

            double d3 = 0.0;

            // Only divides when at least one label parsed. Otherwise the reported average stays 0
            // instead of NaN.
            if (num > 0)
            {
                d3 = d / num;
            }

            // d.ToString and d3.ToString use the current culture, so the decimal separator depends
            // on the user's locale settings.
            string s = Resources.edudataaverage + d3.ToString() + GetUtf8ListSeparator() + Resources.edudatacount + num.ToString() + GetUtf7ListSeparator() + Resources.edudatasum + d.ToString() + GetDotSpaceUtf32();
            return s;
        }

        public static String GetDotSpaceUtf32()
        {
            // UTF-32 here is little-endian with four bytes per character, so each character is
            // followed by three zero bytes; these eight bytes decode to two characters.
            return Encoding.UTF32.GetString(new byte[] { (byte)'.', 0x00, 0x00, 0x00, (byte)' ', 0x00, 0x00, 0x00 });
        }

        public static string GetUtf8ListSeparator()
        {
            byte[] buffer = new byte[] { 0x2c, 0x20 };
            // The two bytes are plain ASCII, so UTF-8 decodes them one byte per character into two
            // characters.
            return System.Text.Encoding.UTF8.GetString(buffer);
        }

        public static string GetUtf7ListSeparator()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0x2c;
            buffer[1] = 0x20;
            // Both bytes are in the direct-encoded range of UTF-7, so they decode to two
            // characters, just as the UTF-8 version does.
            return System.Text.Encoding.UTF7.GetString(buffer);
        }

        public int Count()
        {
            return Measurements.Count;
        }

        public CadDrawingHelper GetItem(int index)
        {
            return Measurements[index];
        }

        /// <summary>
        /// The texts laid out without the lines: a row for each height, from the top down, where
        /// a text belongs to the row of the first text above it that lies less than Scale *
        /// RowGapFactor higher; in a row the texts go from left to right, one a column.
        /// </summary>
        public string[,] ToGrid()
        {
            List<CadDrawingHelper> sorted = new List<CadDrawingHelper>(Measurements);
            sorted.Sort(delegate(CadDrawingHelper a, CadDrawingHelper b)
            {
                return b.GetPosition().Y.CompareTo(a.GetPosition().Y);
            });
            List<List<CadDrawingHelper>> rows = new List<List<CadDrawingHelper>>();
            double rowY = 0.0;
            foreach (CadDrawingHelper item in sorted)
            {
                if (rows.Count == 0 || rowY - item.GetPosition().Y > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
                {
                    rows.Add(new List<CadDrawingHelper>());
                    rowY = item.GetPosition().Y;
                }
                rows[rows.Count - 1].Add(item);
            }
            int columns = 0;
            foreach (List<CadDrawingHelper> row in rows)
            {
                row.Sort(delegate(CadDrawingHelper a, CadDrawingHelper b)
                {
                    return a.GetPosition().X.CompareTo(b.GetPosition().X);
                });
                columns = Math.Max(columns, row.Count);
            }
            string[,] grid = new string[rows.Count, columns];
            for (int i = 0; i < rows.Count; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    grid[i, j] = j < rows[i].Count ? rows[i][j].ReadLabel() : "";
                }
            }
            return grid;
        }
    }
}
