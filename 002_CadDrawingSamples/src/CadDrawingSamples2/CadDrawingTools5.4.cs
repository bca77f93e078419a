/*
 * Builds and changes objects in the active AutoCAD drawing, and returns short strings decoded from
 * fixed byte arrays. Each drawing method takes the active document's database and starts a
 * transaction. It then reads the layer or block table, creates or opens records, and commits. New
 * objects go to AddNewlyCreatedDBObject so the transaction closes them and Commit saves them. Many
 * methods first ask FeatureGate.IsEnabled and return, or return null, when it is true;
 * AddRotatedDimension2, CreateHiddenLayerCircle and LockLayerIfEnabled instead run only when it is
 * true. The instance methods share the array lZwRcArvcem and LastIndex, the index of its last
 * element.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Office.Interop.Excel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingSamples2
{
    public partial class CadDrawingTools5
    {
        /// <summary>
        /// Makes sure a layer named by GetAbcUtf7 exists, turns it off, and adds a circle on it to
        /// model space, all in one transaction. The circle is part of the drawing but is not shown
        /// while the layer stays off. Returns at once, changing nothing, when the gate is enabled.
        /// </summary>
        public static void CreateLayerWithCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34924))
                return;
            Autodesk.AutoCAD.DatabaseServices.Database filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction filler1 = filler0.TransactionManager.StartTransaction())
            {
                // get layer table
                Autodesk.AutoCAD.DatabaseServices.LayerTable filler2 = filler1.GetObject(filler0.LayerTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                // The name is checked with Has before any write. A name that is already there
                // reuses its record, so repeated calls never add a second layer.
                string filler3 = GetAbcUtf7();
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord filler4;
                if (!filler2.Has(filler3))
                {
                    filler4 = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                    filler4.Name = filler3;
                    // add to table and transaction
                    filler2.UpgradeOpen();
                    // The table was opened ForRead above. UpgradeOpen switches it to write so Add
                    // is allowed, and the path for an existing layer never needs a write lock on
                    // the table.
                    filler2.Add(filler4);
                    filler1.AddNewlyCreatedDBObject(filler4, true);
                }
                else
                {
                    // An existing layer record is opened ForWrite because its IsOff flag is set
                    // next.
                    filler4 = filler1.GetObject(filler2[filler3],
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                }
                // This runs on both branches, so a layer that already existed and was on is
                // switched off as well.
                filler4.IsOff = true;
                Autodesk.AutoCAD.DatabaseServices.BlockTable filler5 = filler1.GetObject(filler0.BlockTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                // Model space is found in the block table by its standard name and opened for
                // write, because AppendEntity changes it.
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord filler6 =
                    filler1.GetObject(filler5[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle filler7 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                // SetDatabaseDefaults copies the database's current settings, including the
                // current layer, onto the circle. It runs before Layer is set so that the layer
                // assignment below is not overwritten.
                filler7.SetDatabaseDefaults();
                // A Z of 218.18 lifts the circle off the XY plane; with the default normal it lies
                // flat at that height.
                filler7.Center = new Autodesk.AutoCAD.Geometry.Point3d(207.66, 16.185, 218.18);
                filler7.Radius = 40.17;
                // The name matches the record found or created above, so the circle is placed on
                // the layer that was just turned off.
                filler7.Layer = filler3;
                // AppendEntity gives the circle an owner and an ObjectId, and the next call hands
                // it to the transaction. Nothing is saved unless Commit runs before the using
                // block disposes the transaction.
                filler6.AppendEntity(filler7);
                // add new object to transaction
                filler1.AddNewlyCreatedDBObject(filler7, true);
                // close transaction
                filler1.Commit();
            }
        }
        /// <summary>
        /// Adds one jogged radial dimension to model space, using fixed points and the drawing's
        /// current dimension style. Returns at once when the gate is enabled.
        /// </summary>
        public static void AddRadialDimension()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34928))
                return;
            // radial dimensionslarge
            Autodesk.AutoCAD.DatabaseServices.Database filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction filler1 = filler0.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable filler2 = filler1.GetObject(filler0.BlockTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord filler3 =
                    filler1.GetObject(filler2[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                // Center and ChordPoint set the radius being measured. OverrideCenter and JogPoint
                // set where the shortened dimension line starts and where it bends.
                Autodesk.AutoCAD.DatabaseServices.RadialDimensionLarge filler4 = new Autodesk.AutoCAD.DatabaseServices.RadialDimensionLarge();
                filler4.SetDatabaseDefaults();
                filler4.Center = new Autodesk.AutoCAD.Geometry.Point3d(-101.161, -217.109, 174.231);
                filler4.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(39.114, 236.227, 115.109);
                filler4.OverrideCenter = new Autodesk.AutoCAD.Geometry.Point3d(7.234, 158.228, 147.113);
                filler4.JogPoint = new Autodesk.AutoCAD.Geometry.Point3d(134.203, 45.2, 74.55);
                // AutoCAD reads this angle property in radians.
                filler4.JogAngle = 252.708;
                // Dimstyle is the ObjectId of the current dimension style, so the look of the
                // result follows whichever style is current when this runs.
                filler4.DimensionStyle = filler0.Dimstyle;
                filler3.AppendEntity(filler4);
                // add new object to transaction
                filler1.AddNewlyCreatedDBObject(filler4, true);
                // close transaction
                filler1.Commit();
            }
        }
        /// <summary>
        /// Forwards to CreateLayerWithCircle, which may return without changes because of its own
        /// gate.
        /// </summary>
        public static void RunSetupPass()
        {
            CreateLayerWithCircle();
        }
        /// <summary>
        /// Decodes two bytes with the encoding whose name FeatureGate.GetCodePage(170) returns.
        /// Both bytes are below 0x80, so any ASCII-compatible encoding gives the same two
        /// characters.
        /// </summary>
        public static string GetOperatorText()
        {
            byte[] filler0 = new byte[]
            {
                0x3E, // >
                0x3D  // =
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170))
                .GetString(filler0);
        }
        /// <summary>
        /// Passes index straight to ProcessEntryAt, with no range check at this level.
        /// </summary>
        public void ProcessIndex2(int index)
        {
            ProcessEntryAt(index);
        }
        /// <summary>
        /// Forwards to AddCircle.
        /// </summary>
        public static void RunDeferredPass()
        {
            AddCircle();
        }
        /// <summary>
        /// Forwards to AddRadialDimension, which has its own gate check.
        /// </summary>
        public static void RunPlacementPass()
        {
            AddRadialDimension();
        }
        /// <summary>
        /// Returns null when the gate is enabled, so callers must handle null. Otherwise it decodes
        /// the bytes below with UTF-7.
        /// </summary>
        public static string GetSelectionMessage()
        {
            byte[] filler0 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(34932))
                return null;
            filler0 = new byte[]
            {
                0x4E, // N
                0x75, // u
                0x6D, // m
                0x62, // b
                0x65, // e
                0x72, // r
                0x20,
                0x6F, // o
                0x66, // f
                0x20,
                0x6F, // o
                0x62, // b
                0x6A, // j
                0x65, // e
                0x63, // c
                0x74, // t
                0x73, // s
                0x20,
                0x73, // s
                0x65, // e
                0x6C, // l
                0x65, // e
                0x63, // c
                0x74, // t
                0x65, // e
                0x64, // d
                0x3A, // :
                0x20
            };
            // UTF-7 reads each byte here as a directly encoded ASCII character, because none of
            // them is the shift byte 0x2B. The 28 bytes therefore give 28 characters.
            return System.Text.Encoding.UTF7.GetString(filler0);
        }
        /// <summary>
        /// Forwards to AddRotatedDimension2, which only acts when its gate is enabled.
        /// </summary>
        public static void RunNextAction()
        {
            AddRotatedDimension2();
        }
        /// <summary>
        /// Removes the element at index from lZwRcArvcem by moving every later element down one
        /// slot, then shrinks the array. Example: with LastIndex 4 and index 1, elements 2, 3 and 4
        /// move to 1, 2 and 3, LastIndex becomes 3 and the array length 4. When index equals
        /// LastIndex the loop does nothing and only the last slot is dropped. A negative index
        /// fails on the first assignment.
        /// </summary>
        public void RemovePointsFrom(int index)
        {
            for (int filler0 = index; filler0 <= this.LastIndex - 1; filler0++)
            {
                this.lZwRcArvcem[filler0] = this.lZwRcArvcem[filler0 + 1];
            }

            // Decrementing before Resize keeps the array length equal to LastIndex + 1. When
            // LastIndex was 0 the array becomes empty and LastIndex becomes -1.
            this.LastIndex -= 1;
            System.Array.Resize(ref this.lZwRcArvcem, this.LastIndex + 1);
        }
        /// <summary>
        /// Copies the record of the layer named by GetLayerZeroName and renames the copy with the
        /// string from FeatureGate.GetCodePage(42532). The copy is then added as a new layer, so it
        /// starts with all of the source layer's properties. The table is opened ForWrite at once
        /// because Add always runs.
        /// </summary>
        public static void CloneLayer()
        {
            // add a new layer
            Autodesk.AutoCAD.DatabaseServices.Database filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction filler1 = filler0.TransactionManager.StartTransaction())
            {
                // get layer table
                Autodesk.AutoCAD.DatabaseServices.LayerTable filler2 = filler1.GetObject(filler0.LayerTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                // get named layer table record
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord filler3 = filler1.GetObject(filler2[GetLayerZeroName()],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead).Clone() as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                // and make it a new name
                filler3.Name = FeatureFlags2.FeatureGate.GetCodePage(42532);
                // add to table and transaction
                filler2.Add(filler3);
                // If a layer with the new name already exists, Add fails before this point.
                // Disposing the transaction without Commit then discards the change.
                filler1.AddNewlyCreatedDBObject(filler3, true);
                filler1.Commit();
            }
        }
        /// <summary>
        /// Forwards to AddSecondTextWithLeader.
        /// </summary>
        public static void RunTitleBlockPass()
        {
            AddSecondTextWithLeader();
        }
        /// <summary>
        /// Forwards to CloneLayer.
        /// </summary>
        public static void RunHelperPass()
        {
            CloneLayer();
        }
        /// <summary>
        /// Returns null when the gate is enabled. Otherwise it reads 16 bytes as UTF-32, which
        /// takes four bytes per character with the low byte first, giving a 4-character string.
        /// </summary>
        public static string GetTextTypeName()
        {
            byte[] filler0 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(34936))
                return null;
            filler0 = new byte[]
            {
                0x54, // T
                0, 0, 0,
                0x45, // E
                0, 0, 0,
                0x58, // X
                0, 0, 0,
                0x54, // T
                0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(filler0);
        }
        /// <summary>
        /// Runs only when the gate is enabled and does nothing otherwise, the reverse of most gated
        /// methods here. It adds a rotated linear dimension between two extension-line points, with
        /// its dimension line passing through DimLinePoint.
        /// </summary>
        public static void AddRotatedDimension2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34940))
            {
                Autodesk.AutoCAD.DatabaseServices.Database filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction filler1 = filler0.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable filler2 = filler1.GetObject(filler0.BlockTableId,
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord filler3 =
                        filler1.GetObject(filler2[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.RotatedDimension filler4 = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
                    filler4.SetDatabaseDefaults();
                    filler4.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(23.136, 156.135, 234.3);
                    filler4.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(95.93, 149.88, 175.16);
                    // Rotation is the direction of the dimension line in radians. The measured
                    // length is the distance between the two extension points projected onto that
                    // direction.
                    filler4.Rotation = 234.71;
                    filler4.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(117.49, 10.92, 105.6);
                    filler4.DimensionStyle = filler0.Dimstyle;
                    filler3.AppendEntity(filler4);
                    // add new object to transaction
                    filler1.AddNewlyCreatedDBObject(filler4, true);
                    // close transaction
                    filler1.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to DrawPolylineAndAlert.
        /// </summary>
        public static void RunRefreshPass()
        {
            DrawPolylineAndAlert();
        }
        /// <summary>
        /// Forwards to CloneLayerWithName.
        /// </summary>
        public static void RunSyncPass()
        {
            CloneLayerWithName();
        }
        /// <summary>
        /// Forwards to AddArcLineHatch.
        /// </summary>
        public static void RunFinishPass()
        {
            AddArcLineHatch();
        }
        /// <summary>
        /// Reaches RunStep01 through RunFinalPass.
        /// </summary>
        public static void RunStatePass()
        {
            RunFinalPass();
        }
        /// <summary>
        /// Decodes four bytes as UTF-8. Each byte is below 0x80 and maps to one character, so the
        /// result has 4 characters. There is no gate, so this never returns null.
        /// </summary>
        public static string GetEntityTypeText()
        {
            byte[] filler0 = new byte[]
            {
                0x54, // T
                0x45, // E
                0x58, // X
                0x54  // T
            };
            return System.Text.Encoding.UTF8.GetString(filler0);
        }
        /// <summary>
        /// Forwards to ShowDistanceDialog.
        /// </summary>
        public static void RunSecondaryPass()
        {
            ShowDistanceDialog();
        }
        /// <summary>
        /// Asks for a distance using the prompt text from GetCodePage(42302). It then shows an
        /// alert with the text from GetCodePage(42342) followed by the entered value.
        /// </summary>
        public static void ShowDistanceAlert()
        {
            // GetDistance lets the user type or pick a distance. A cancelled prompt shows no
            // alert.
            Autodesk.AutoCAD.EditorInput.PromptDoubleResult filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(
                FeatureFlags2.FeatureGate.GetCodePage(42302));
            if (filler0.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                return;
            }
            // Value.ToString uses the current culture, so the decimal separator shown depends on
            // system settings.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(
                FeatureFlags2.FeatureGate.GetCodePage(42342) + filler0.Value.ToString());
        }
        /// <summary>
        /// Forwards to PromptForDistance.
        /// </summary>
        public static void RunTertiaryPass()
        {
            PromptForDistance();
        }
        /// <summary>
        /// Forwards to RunStep01.
        /// </summary>
        public static void RunFinalPass()
        {
            RunStep01();
        }
        /// <summary>
        /// Deletes the saved layer state named by GetLayerTypeName2 from the active drawing's
        /// LayerStateManager. The HasLayerState check means a missing name does nothing. No
        /// transaction is opened here.
        /// </summary>
        public static void DeleteNamedLayerState2()
        {
            Autodesk.AutoCAD.DatabaseServices.LayerStateManager filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
                MdiActiveDocument.Database.LayerStateManager;
            string filler1 = GetLayerTypeName2();
            if (filler0.HasLayerState(filler1))
            {
                filler0.DeleteLayerState(filler1);
            }
        }
        /// <summary>
        /// Passes index to RemoveEntryAt without checking it.
        /// </summary>
        public void ProcessLayerIndex(int index)
        {
            RemoveEntryAt(index);
        }
        /// <summary>
        /// Returns true as soon as one element's start point lies below z by more than the
        /// tolerance and its end point lies above y by more than the tolerance. It checks each
        /// element from slot 158 to LastIndex.
        /// </summary>
        public bool HasPointInRange(double y, double z)
        {
            // The scan starts at slot 158, so earlier elements are never tested. If LastIndex is
            // below 158 the loop does not run and the result is false.
            for (int filler0 = 158; filler0 <= this.LastIndex; filler0++)
            {
                Autodesk.AutoCAD.Geometry.Point2d filler1 = this.lZwRcArvcem[filler0].GetStartPoint();
                // Both tests use a strict margin of Settings.Tolerances.Scale, so points within
                // tolerance of a bound do not count. Example with Scale 0.001, z 10 and y 2: a
                // start Y of 5 gives -5 < -0.001, an end Y of 8 gives 6 > 0.001, so the method
                // returns true.
                if (filler1.Y - z < -Settings.Tolerances.Scale * 1)
                {
                    if (this.lZwRcArvcem[filler0].GetEndPoint().Y - y > Settings.Tolerances.Scale * 1)
                    {
                        return true;
                    }
                }
            }
            // Reached only when no scanned element passes both tests.
            return false;
        }
        /// <summary>
        /// Returns null when the gate is enabled. Otherwise it reads 116 bytes as UTF-32 with the
        /// low byte first, giving 29 characters.
        /// </summary>
        public static string GetCountMessage()
        {
            byte[] filler0 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(34944))
                return null;
            filler0 = new byte[]
            {
                0x4E, 0, 0, 0,
                0x75, 0, 0, 0,
                0x6D, 0, 0, 0,
                0x62, 0, 0, 0,
                0x65, 0, 0, 0,
                0x72, 0, 0, 0,
                0x20, 0, 0, 0,
                0x6F, 0, 0, 0,
                0x66, 0, 0, 0,
                0x20, 0, 0, 0,
                0x6F, 0, 0, 0,
                0x62, 0, 0, 0,
                0x6A, 0, 0, 0,
                0x65, 0, 0, 0,
                0x63, 0, 0, 0,
                0x74, 0, 0, 0,
                0x73, 0, 0, 0,
                0x20, 0, 0, 0,
                0x73, 0, 0, 0,
                0x65, 0, 0, 0,
                0x6C, 0, 0, 0,
                0x65, 0, 0, 0,
                0x63, 0, 0, 0,
                0x74, 0, 0, 0,
                0x65, 0, 0, 0,
                0x64, 0, 0, 0,
                0x3A, 0, 0, 0,
                0x20, 0, 0, 0,
                0x30, 0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(filler0);
        }
        /// <summary>
        /// Forwards to ShowDistanceFromPrompt.
        /// </summary>
        public static void RunAuxiliaryPass()
        {
            ShowDistanceFromPrompt();
        }
        /// <summary>
        /// Decodes eight bytes with the encoding named by GetCodePage(170). It is not gated, so it
        /// never returns null.
        /// </summary>
        public static string GetFontName()
        {
            byte[] filler0 = new byte[]
            {
                0x50, // P
                0x6C, // l
                0x61, // a
                0x79, // y
                0x42, // B
                0x69, // i
                0x6C, // l
                0x6C  // l
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170))
                .GetString(filler0);
        }
        /// <summary>
        /// Forwards to AddConcentricCircles.
        /// </summary>
        public static void RunBatchPass()
        {
            AddConcentricCircles();
        }
        /// <summary>
        /// Reaches AddConcentricCircles through RunBatchPass.
        /// </summary>
        public static void StartBatchPass()
        {
            RunBatchPass();
        }
        /// <summary>
        /// Decodes three bytes with the same GetCodePage(170) encoding; there is no gate.
        /// </summary>
        public static string GetOrTagText()
        {
            byte[] filler0 = new byte[]
            {
                0x6F, // o
                0x72, // r
                0x3E  // >
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170))
                .GetString(filler0);
        }
        /// <summary>
        /// Uses the same 28 bytes as GetSelectionMessage but decodes them with the encoding from
        /// GetCodePage(170) instead of UTF-7. Returns null when the gate is enabled.
        /// </summary>
        public static string GetSelectionMessageEncoded()
        {
            byte[] filler0 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(34948))
                return null;
            filler0 = new byte[]
            {
                0x4E, // N
                0x75, // u
                0x6D, // m
                0x62, // b
                0x65, // e
                0x72, // r
                0x20,
                0x6F, // o
                0x66, // f
                0x20,
                0x6F, // o
                0x62, // b
                0x6A, // j
                0x65, // e
                0x63, // c
                0x74, // t
                0x73, // s
                0x20,
                0x73, // s
                0x65, // e
                0x6C, // l
                0x65, // e
                0x63, // c
                0x74, // t
                0x65, // e
                0x64, // d
                0x3A, // :
                0x20
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170))
                .GetString(filler0);
        }
        /// <summary>
        /// Uses the same bytes and the same decoding as GetOperatorText, so both methods return the
        /// same string.
        /// </summary>
        public static string GetGreaterEqualText()
        {
            byte[] filler0 = new byte[]
            {
                0x3E, // >
                0x3D  // =
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170))
                .GetString(filler0);
        }
        /// <summary>
        /// Forwards to RunStep02.
        /// </summary>
        public static void RunPostPass()
        {
            RunStep02();
        }
        /// <summary>
        /// Performs the same shift-and-shrink removal as RemovePointsFrom on lZwRcArvcem and
        /// LastIndex, with the same index rules and the same example results.
        /// </summary>
        public void RemovePointsAt(int index)
        {
            for (int filler0 = index; filler0 <= this.LastIndex - 1; filler0++)
            {
                this.lZwRcArvcem[filler0] = this.lZwRcArvcem[filler0 + 1];
            }

            this.LastIndex -= 1;
            System.Array.Resize(ref this.lZwRcArvcem, this.LastIndex + 1);
        }
        /// <summary>
        /// Reaches CloneLayer through RunHelperPass.
        /// </summary>
        public static void RunPrimaryPass()
        {
            RunHelperPass();
        }
        /// <summary>
        /// Forwards to UpdateTextStyleFont.
        /// </summary>
        public static void RunLayerPass()
        {
            UpdateTextStyleFont();
        }
        /// <summary>
        /// Makes sure the layer named by ReadAbcUtf8 exists, then locks it. Returns without changes
        /// when the gate is enabled. A locked layer stays visible, but its objects cannot be
        /// edited.
        /// </summary>
        public static void LockLayer()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34952))
                return;
            Autodesk.AutoCAD.DatabaseServices.Database filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction filler1 = filler0.TransactionManager.StartTransaction())
            {
                // get layer table
                Autodesk.AutoCAD.DatabaseServices.LayerTable filler2 = filler1.GetObject(filler0.LayerTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                string filler3 = ReadAbcUtf8();
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord filler4;
                if (!filler2.Has(filler3))
                {
                    filler4 = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                    filler4.Name = filler3;
                    // add to table and transaction
                    filler2.UpgradeOpen();
                    filler2.Add(filler4);
                    filler1.AddNewlyCreatedDBObject(filler4, true);
                }
                else
                {
                    filler4 = filler1.GetObject(filler2[filler3],
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                }
                // Set on both branches, so a new layer and one that already existed both end up
                // locked.
                filler4.IsLocked = true;
                //  close transaction
                filler1.Commit();
            }
        }
        /// <summary>
        /// Returns null when the gate is enabled. Otherwise it decodes 29 bytes with the
        /// GetCodePage(170) encoding; the array is one byte longer than the one in
        /// GetSelectionMessageEncoded.
        /// </summary>
        public static string GetZeroSelectionMessage()
        {
            byte[] filler0 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(34956))
                return null;
            filler0 = new byte[]
            {
                0x4E, // N
                0x75, // u
                0x6D, // m
                0x62, // b
                0x65, // e
                0x72, // r
                0x20,
                0x6F, // o
                0x66, // f
                0x20,
                0x6F, // o
                0x62, // b
                0x6A, // j
                0x65, // e
                0x63, // c
                0x74, // t
                0x73, // s
                0x20,
                0x73, // s
                0x65, // e
                0x6C, // l
                0x65, // e
                0x63, // c
                0x74, // t
                0x65, // e
                0x64, // d
                0x3A, // :
                0x20,
                0x30  // 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170))
                .GetString(filler0);
        }
        /// <summary>
        /// Forwards to SelectByExtendedFilter.
        /// </summary>
        public static void RunCleanupPass()
        {
            SelectByExtendedFilter();
        }
        /// <summary>
        /// Follows the same steps as CreateLayerWithCircle: find or create a layer, turn it off,
        /// and add a circle on it. It runs only when the gate is enabled, takes the layer name from
        /// GetAbcUnicode, and uses its own center and radius.
        /// </summary>
        public static void CreateHiddenLayerCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34960))
            {
                Autodesk.AutoCAD.DatabaseServices.Database filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction filler1 = filler0.TransactionManager.StartTransaction())
                {
                    // get layer table
                    Autodesk.AutoCAD.DatabaseServices.LayerTable filler2 = filler1.GetObject(filler0.LayerTableId,
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string filler3 = GetAbcUnicode();
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord filler4;
                    if (!filler2.Has(filler3))
                    {
                        filler4 = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        filler4.Name = filler3;
                        // add to table and transaction
                        filler2.UpgradeOpen();
                        filler2.Add(filler4);
                        filler1.AddNewlyCreatedDBObject(filler4, true);
                    }
                    else
                    {
                        filler4 = filler1.GetObject(filler2[filler3],
                            Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }
                    filler4.IsOff = true;
                    Autodesk.AutoCAD.DatabaseServices.BlockTable filler5 = filler1.GetObject(filler0.BlockTableId,
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord filler6 =
                        filler1.GetObject(filler5[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle filler7 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    // Defaults are applied first and Layer second, so the circle ends up on the
                    // named layer rather than the current one.
                    filler7.SetDatabaseDefaults();
                    filler7.Center = new Autodesk.AutoCAD.Geometry.Point3d(94.122, 47.13, 227.235);
                    filler7.Radius = 33.69;
                    filler7.Layer = filler3;
                    filler6.AppendEntity(filler7);
                    // add new object to transaction
                    filler1.AddNewlyCreatedDBObject(filler7, true);
                    // close transaction
                    filler1.Commit();
                }
            }
        }
        /// <summary>
        /// Passes index to RemoveEntryAt without checking it.
        /// </summary>
        public void ForwardIndex(int index)
        {
            RemoveEntryAt(index);
        }
        /// <summary>
        /// Reaches CloneLayer through RunPrimaryPass and RunHelperPass.
        /// </summary>
        public static void RunPrimaryPassAgain()
        {
            RunPrimaryPass();
        }
        /// <summary>
        /// Forwards to RunCleanupStep.
        /// </summary>
        public static void RunEndPass()
        {
            RunCleanupStep();
        }
        /// <summary>
        /// Makes sure the layer named by GetAbcUtf8Copy exists, then locks it. It does this only
        /// when the gate is enabled, the reverse condition of LockLayer.
        /// </summary>
        public static void LockLayerIfEnabled()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34964))
            {
                Autodesk.AutoCAD.DatabaseServices.Database filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction filler1 = filler0.TransactionManager.StartTransaction())
                {
                    // get layer table
                    Autodesk.AutoCAD.DatabaseServices.LayerTable filler2 = filler1.GetObject(filler0.LayerTableId,
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string filler3 = GetAbcUtf8Copy();
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord filler4;
                    if (!filler2.Has(filler3))
                    {
                        filler4 = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        filler4.Name = filler3;
                        // add to table and transaction
                        filler2.UpgradeOpen();
                        filler2.Add(filler4);
                        filler1.AddNewlyCreatedDBObject(filler4, true);
                    }
                    else
                    {
                        filler4 = filler1.GetObject(filler2[filler3],
                            Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }
                    filler4.IsLocked = true;
                    // close transaction
                    filler1.Commit();
                }
            }
        }
        /// <summary>
        /// Uses the same prompt, status check and alert as ShowDistanceAlert. Any status other than
        /// OK, such as a cancelled prompt, returns before the alert.
        /// </summary>
        public static void ShowDistanceDialog()
        {
            Autodesk.AutoCAD.EditorInput.PromptDoubleResult filler0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(
                FeatureFlags2.FeatureGate.GetCodePage(42302));
            if (filler0.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                return;
            }
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(
                FeatureFlags2.FeatureGate.GetCodePage(42342) + filler0.Value.ToString());
        }
        /// <summary>
        /// Forwards to DeleteNamedLayerState2.
        /// </summary>
        public static void RunFinalCleanup()
        {
            DeleteNamedLayerState2();
        }
    }
}
