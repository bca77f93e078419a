/*
 * Supplies label and keyword strings decoded from byte arrays, two AutoCAD drawing demos built on
 * nested transactions, and short command entry points that forward to other members of the partial
 * Resources class. Most of the string getters build their bytes only when a FeatureGate check
 * returns false. They decode those bytes with UTF-8, UTF-32 or a code page taken from
 * FeatureGate.GetCodePage. Each drawing method opens model space of the active document, adds a
 * circle in an outer transaction and a line in a second transaction, then recolours the circle in
 * a third. The user's keyword reply decides whether that third transaction is aborted or
 * committed.
 */
namespace MagicTable.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    public partial class Resources {
        /// <summary>
        /// Returns the decoded layer-summary label; the text depends on both the gate result and
        /// the code page that GetCodePage supplies.
        /// </summary>
        public static string GetLayerSummaryText() {
            byte[] a = null;
            // The byte array is laid out in two-byte units and is built only when gate 4560
            // reports disabled, so the decoding below relies on a matching encoding.
            if (!FeatureFlags2.FeatureGate.IsEnabled(4560))
                a = new byte[]
                        {
                            84, 0, 104, 0, 101, 0, 32, 0, 108, 0, 97, 0, 121, 0, 101, 0,
                            114, 0, 115, 0, 32, 0, 105, 0, 110, 0, 32, 0, 116, 0, 104, 0,
                            105, 0, 115, 0, 32, 0, 100, 0, 114, 0, 97, 0, 119, 0, 105, 0,
                            110, 0, 103, 0, 32, 0, 97, 0, 114, 0, 101, 0, 58, 0, 32, 0
                        };
            {
                // Convert.ToString on a string returns the same string, so the result is just the
                // decoded text from the code page chosen by GetCodePage(52).
                string result = System.Convert.ToString
                    (
                        System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(a)
                    );
                return result;
            }
        }
        
        /// <summary>
        /// Same pattern as GetLayerSummaryText, but the 28 bytes are read as UTF-8, where each byte
        /// here is one character.
        /// </summary>
        public static string GetSelectionCountLabel() {
            byte[] a = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(4564))
                a = new byte[]
                        {
                            78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
                            108, 101, 99, 116, 101, 100, 58, 32
                        };
            {
                string result = System.Convert.ToString(System.Text.Encoding.UTF8.GetString(a));
                return result;
            }
        }
        
        /// <summary>
        /// Demo of nested transactions that runs only while gate 4568 reports disabled, the
        /// opposite polarity of DrawSecondSampleGeometry.
        /// </summary>
        public static void DrawSampleGeometry() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(4568)) {
                {
                    // Works on whichever drawing is active in the MDI editor when the method is
                    // called.
                    Autodesk.AutoCAD.ApplicationServices.Document doc =
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                    Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                    Autodesk.AutoCAD.DatabaseServices.TransactionManager tmc = db.TransactionManager;
                    // Outer transaction; it owns the circle and must commit last for anything to
                    // persist.
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = tmc.StartTransaction()) {
                        // The first report shows 1 active transaction, the second 2 and the third
                        // 3; after each inner using block disposes its transaction the count drops
                        // back, giving 2 and then 1.
                        doc.Editor.WriteMessage
                            ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                        // The block table only needs reading; its indexer gives the model space
                        // record id.
                        Autodesk.AutoCAD.DatabaseServices.BlockTable bt =
                            tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as
                                Autodesk.AutoCAD.DatabaseServices.BlockTable;
                        // Model space must be opened for write, otherwise AppendEntity would fail.
                        Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr =
                            tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                         Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as
                                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                        Autodesk.AutoCAD.DatabaseServices.Circle idef =
                            new Autodesk.AutoCAD.DatabaseServices.Circle();
                        // SetDatabaseDefaults gives the circle the database's current layer,
                        // colour and linetype before the explicit centre and radius override the
                        // geometry.
                        idef.SetDatabaseDefaults();
                        idef.Center = new Autodesk.AutoCAD.Geometry.Point3d(29.73, 121.1, 50.231);
                        idef.Radius = 154.57;
                        // The circle is appended to model space and then registered with the outer
                        // transaction so that tr's commit or abort decides its fate.
                        btr.AppendEntity(idef);
                        tr.AddNewlyCreatedDBObject(idef, true);
                        // Second-level transaction; the line it registers depends on par
                        // committing as well as tr.
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction par = tmc.StartTransaction()) {
                            doc.Editor.WriteMessage
                                ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                            // Colour 145 is set while par is active, so it is kept only if par
                            // commits.
                            idef.ColorIndex = 145;
                            Autodesk.AutoCAD.DatabaseServices.Line l
                                = new Autodesk.AutoCAD.DatabaseServices.Line
                                    (
                                    new Autodesk.AutoCAD.Geometry.Point3d(217.249, 138.93, 16.152),
                                    new Autodesk.AutoCAD.Geometry.Point3d(142.243, 231.124, 89.248)
                                    );
                            l.SetDatabaseDefaults();
                            l.ColorIndex = 122;
                            btr.AppendEntity(l);
                            // The line is registered with par rather than tr, so par's commit
                            // decides whether it persists.
                            par.AddNewlyCreatedDBObject(l, true);
                            using
                                (
                                    Autodesk.AutoCAD.DatabaseServices.Transaction remDrawer =
                                        tmc.StartTransaction()
                                ) {
                                doc.Editor.WriteMessage
                                    ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                                idef.ColorIndex = 151;
                                doc.Editor.WriteMessage("\nRegenerating drawing for changes");
                                // Regen redraws the view so the user sees colour 151 before
                                // answering the prompt.
                                doc.Editor.Regen();
                                Autodesk.AutoCAD.EditorInput.PromptKeywordOptions pKeys
                                    = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
                                pKeys.Message = "\nWould you like to delete the objects (the change is undone)?";
                                // The keywords come from other string getters; the reply is
                                // compared against GetNoChoice below, not against these values
                                // directly.
                                pKeys.Keywords.Add(GetUtf32Text());
                                pKeys.Keywords.Add(GetNoOption());
                                pKeys.Keywords.Default = GetNoReply();
                                // With AllowNone set, pressing Enter is accepted and returns the
                                // default keyword from GetNoReply.
                                pKeys.AllowNone = true;
                                // A reply equal to GetNoChoice aborts remDrawer and undoes only
                                // the colour 151 change; any other reply commits it into par.
                                if (doc.Editor.GetKeywords(pKeys).StringResult == GetNoChoice())
                                    remDrawer.Abort();
                                else
                                    remDrawer.Commit();
                            }
                            doc.Editor.WriteMessage
                                ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                            // par commits after remDrawer has been disposed, because an outer
                            // transaction cannot finish while an inner one is still open.
                            par.Commit();
                        }
                        doc.Editor.WriteMessage
                            ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                        // Committing tr last makes the circle, the line and whichever colour
                        // survived permanent in the drawing.
                        tr.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs only when gate 4572 is enabled and follows the same three-level flow as
        /// DrawSampleGeometry, with different geometry, colours and keyword getters.
        /// </summary>
        public static void DrawSecondSampleGeometry() {
            if (FeatureFlags2.FeatureGate.IsEnabled(4572)) {
                Autodesk.AutoCAD.ApplicationServices.Document doc =
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager tmc = db.TransactionManager;
                // Outer transaction holding the circle; the reported counts again run 1, 2, 3, 2,
                // 1.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = tmc.StartTransaction()) {
                    doc.Editor.WriteMessage
                        ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt =
                        tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as
                            Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr =
                        tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                     Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as
                            Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle idef = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    idef.SetDatabaseDefaults();
                    idef.Center = new Autodesk.AutoCAD.Geometry.Point3d(222.5, 244.208, 253.255);
                    idef.Radius = 200.400;
                    btr.AppendEntity(idef);
                    // The circle belongs to tr, so it persists even if par or remDrawer abort.
                    tr.AddNewlyCreatedDBObject(idef, true);
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction par = tmc.StartTransaction())
                    {
                        doc.Editor.WriteMessage
                            ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                        // Colour 13 is made under par and survives only if par commits.
                        idef.ColorIndex = 13;
                        Autodesk.AutoCAD.DatabaseServices.Line l = new Autodesk.AutoCAD.DatabaseServices.Line
                            (
                            new Autodesk.AutoCAD.Geometry.Point3d(141.133, 111.930, 215.450),
                            new Autodesk.AutoCAD.Geometry.Point3d(113.204, 154.820, 7.246)
                            );
                        l.SetDatabaseDefaults();
                        l.ColorIndex = 187;
                        btr.AppendEntity(l);
                        // The line belongs to par and is discarded if par does not commit.
                        par.AddNewlyCreatedDBObject(l, true);
                        using
                            (
                                Autodesk.AutoCAD.DatabaseServices.Transaction remDrawer =
                                    tmc.StartTransaction()
                            )
                        {
                            doc.Editor.WriteMessage
                                ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                            // Colour 56 lives only in remDrawer and is rolled back on abort,
                            // leaving colour 13.
                            idef.ColorIndex = 56;
                            doc.Editor.WriteMessage("\nRegenerating drawing for changes");
                            doc.Editor.Regen();
                            Autodesk.AutoCAD.EditorInput.PromptKeywordOptions pKeys = new
                                Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
                            pKeys.Message = "\nWould you like to delete the objects (the change is undone)?";
                            // Keywords come from GetYesKeyword and GetNoAnswer, and the default
                            // from GetNoKeywordDefault.
                            pKeys.Keywords.Add(GetYesKeyword());
                            pKeys.Keywords.Add(GetNoAnswer());
                            pKeys.Keywords.Default = GetNoKeywordDefault();
                            pKeys.AllowNone = true;
                            // The reply is compared with GetNoKeyword, so only that exact result
                            // aborts; Enter yields the default keyword, which is tested the same
                            // way.
                            if (doc.Editor.GetKeywords(pKeys).StringResult == GetNoKeyword())
                                remDrawer.Abort();
                            else
                                remDrawer.Commit();
                        }
                        doc.Editor.WriteMessage
                            ("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                        // par commits after remDrawer closes, so the line and the surviving colour
                        // pass to tr.
                        par.Commit();
                    }
                    doc.Editor.WriteMessage("\nNumber of objects declared: " + tmc.NumberOfActiveTransactions.ToString());
                    // The final commit writes everything that survived the inner transactions.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Unlike most getters, this one is not gated, so its six bytes are always decoded, using
        /// the code page from GetCodePage(170).
        /// </summary>
        public static string GetCircleKeyword() {
            byte[] a = new byte[]
                        {
                            67, 105, 114, 99, 108, 101, 
                        };
            {
                string result = System.Convert.ToString
                    (
                        System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(a)
                    );
                return result;
            }
        }

        /// <summary>
        /// Each Run method below only forwards to one other member and adds no work of its own.
        /// </summary>
        public static void RunLayerCommand() {
            ShowLayerNames();
        }

        public static void RunSelectionCommand() {
            ShowSelectionCount();
        }
        
        public static void RunUnitsCommand() {
            SetCurrentLinetypeFromName();
        }
        
        public static void RunCleanupCommand() {
            AddRotatedPolyline();
        }

        public static void RunPurgeCommand() {
            CountSelectedEntities();
        }

        /// <summary>
        /// The 12 bytes are decoded as UTF-32, four bytes per character, so they yield three
        /// characters; the bytes are built only when gate 4576 reports disabled.
        /// </summary>
        public static string GetUtf32Text() {
            byte[] a = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(4576))
                a = new byte[]
                        {
                            0x59, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00
                        };
            {
                string result = System.Convert.ToString(System.Text.Encoding.UTF32.GetString(a));
                return result;
            }
        }

        /// <summary>
        /// Forwards to ShowFirstVectorAngle with no other work.
        /// </summary>
        public static void RunAuditCommand() {
            ShowFirstVectorAngle();
        }

        /// <summary>
        /// UTF-8 label of 18 single-byte characters, built only when gate 4580 reports disabled.
        /// </summary>
        public static string GetAreaLabel() {
            byte[] a = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(4580))
                a = new byte[]
                        {
                            65, 114, 101, 97, 32, 111, 102, 32, 112, 111, 108, 121, 108, 105, 110, 101, 58, 32
                        };
            {
                string result = System.Convert.ToString(System.Text.Encoding.UTF8.GetString(a));
                return result;
            }
        }

        /// <summary>
        /// Not gated, so it always returns the same three-character UTF-8 text;
        /// DrawSecondSampleGeometry uses it as a prompt keyword.
        /// </summary>
        public static string GetYesKeyword() {
            byte[] a = new byte[]
                        {
                            89, 101, 115
                        };
            {
                string result = System.Convert.ToString(System.Text.Encoding.UTF8.GetString(a));
                return result;
            }
        }

        /// <summary>
        /// Forwards to RenameLayerStateIfAbsent with no other work.
        /// </summary>
        public static void RunStatusCommand() {
            RenameLayerStateIfAbsent();
        }

        /// <summary>
        /// Forwards to AddArrowLeader with no other work.
        /// </summary>
        public static void RunRegenCommand() {
            AddArrowLeader();
        }


    }
}
