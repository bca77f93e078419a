using System;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools4
{
  /// <summary>
  /// The row group of the table grid: the part of CadEntityBuilder that the grid uses.
  /// </summary>
  public partial class CadEntityBuilder
  {
    public CadUtilities.DrawingCommands[] Entries;

    /// <summary>
    /// The index of the last entry, so 0 means one entry.
    /// </summary>
    public int EntryCount;

    /// <summary>
    /// Takes edges[first] to edges[last] of edges sorted from top to bottom.
    /// </summary>
    public CadEntityBuilder(CadUtilities.DrawingCommands[] edges, int first, int last)
    {
      EntryCount = last - first;
      Entries = new CadUtilities.DrawingCommands[EntryCount + 1];
      Array.Copy(edges, first, Entries, 0, EntryCount + 1);
    }

    /// <summary>
    /// The row level is the Y of the first entry's origin.
    /// </summary>
    public double GetY()
    {
      return Entries[0].GetOrigin().Y;
    }

    /// <summary>
    /// The method returns true if some entry starts left of yv and ends right of xv, each beyond
    /// the shared tolerance. Otherwise it returns false.
    /// </summary>
    public bool HasCrossingSegment(double xv,double
         yv)
    {
      // The loop runs from the first entry up to and including EntryCount, so Entries must hold
      // at least EntryCount + 1 items.
      for (int i2 = 0; i2 <= EntryCount; i2++)
      {
        Point2d pt = Entries[i2].GetOrigin();
        // The test is true when the origin's X minus yv is below the negated tolerance, that is,
        // strictly less than yv by more than the tolerance. Values within the tolerance count as
        // not crossing.
        if (pt.X - yv < -GeometryConstants.ExportOptions.AlignmentTolerance * 1)
        {
          // This returns on the first entry whose end X exceeds xv by more than the tolerance.
          // Later entries are not checked.
          if (Entries[i2].GetEnd().X - xv > GeometryConstants.ExportOptions.AlignmentTolerance * 1)
          {
            return true;
          }
        }
      }
      return false;
    }
  }
}
