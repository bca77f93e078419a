/*
 * Adds entities to the model space of the active drawing, shows alert dialogs, and returns strings
 * decoded from fixed byte arrays with several text encodings. Each drawing method opens the block
 * table for read and model space for write inside one transaction, appends the new entities,
 * registers each with the transaction, and commits. Without Commit, disposing the transaction
 * would discard the additions. Most public methods first call FeatureFlags.FeatureGate.TyKVU0Dokl2
 * with a numeric id; most return early when it is true, but AddLine and AddFeatureFrame return
 * when it is false. Many Run* and Invoke* methods only forward to one of the working methods.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace CadSamples
{
    public static partial class DrawingSamples
    {
        /// <summary>
        /// Writes three single-line texts stacked upward, one per horizontal mode, and marks an
        /// alignment point beside each with a DBPoint. It also sets one system variable before
        /// committing.
        /// </summary>
        public static void AddTextAndPoints()
        {
            // Skips all drawing work when the gate for id 25056 is true.
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25056)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // The text strings come from FeatureGate.GetString by id. The loop runs once per
                // entry, so this array's length sets how many texts and points are created.
                string[] texts = new string[]
                {
                    FeatureFlags.FeatureGate.GetString(71201),
                    FeatureFlags.FeatureGate.GetString(71202),
                    FeatureFlags.FeatureGate.GetString(71203)
                };
                // These values are cast to TextHorizontalMode, whose left, center and right
                // members are 0, 1 and 2. The array must be at least as long as texts, because
                // modeIndex indexes it once per text.
                int[] modes = new int[3]
                {
                    0,
                    1,
                    2,
                };
                Point3d position = new Point3d(8.242, 100.119, 98.216);
                // Used only for the first text. After the first pass alignment is reset to the new
                // position.
                Point3d alignment = new Point3d(75.203, 103.214, 114.98);
                int modeIndex = 0;
                foreach (string text in texts)
                {
                    DBText dbText = new DBText();
                    dbText.SetDatabaseDefaults();
                    dbText.Position = position;
                    dbText.Height = 121.243;
                    dbText.TextString = text;
                    dbText.HorizontalMode = (TextHorizontalMode)modes[modeIndex];
                    // A left-aligned text is placed by Position alone. Center and right modes
                    // place the text from AlignmentPoint, so it is set only for those modes.
                    if (dbText.HorizontalMode > 0)
                    {
                        dbText.AlignmentPoint = alignment;
                    }
                    modelSpace.AppendEntity(dbText);
                    tr.AddNewlyCreatedDBObject(dbText, true);
                    // Each point is placed at the current alignment value, whether or not the
                    // text's mode used it. For the first text this is (75.203, 103.214, 114.98).
                    DBPoint point = new DBPoint(alignment);
                    point.SetDatabaseDefaults();
                    point.ColorIndex = 125;
                    modelSpace.AppendEntity(point);
                    tr.AddNewlyCreatedDBObject(point, true);
                    // X is kept, Y grows by 76.9, and Z is replaced with 223.17. Starting at
                    // (8.242, 100.119, 98.216), the second text sits at (8.242, 177.019, 223.17)
                    // and the third at (8.242, 253.919, 223.17).
                    position = new Point3d(position.X, position.Y + 76.9, 223.17);
                    // From the second text on, the alignment point equals the position. The center
                    // or right text is therefore anchored where it starts, and its marker point
                    // lands on the same spot.
                    alignment = position;
                    // Advances in step with the foreach over texts, so texts[i] always pairs with
                    // modes[i].
                    modeIndex += 1;
                }
                
                // The variable's name comes from hATBJbFR6DL. The call runs inside the open
                // transaction but is made through Application, not through the transaction.
                Application.SetSystemVariable(hATBJbFR6DL(), 234);
                tr.Commit();
            }
        }

        /// <summary>
        /// Returns GetSystemVariableName() unchanged, as the name AddTextAndPoints uses for its
        /// SetSystemVariable call.
        /// </summary>
        private static string hATBJbFR6DL()
        {
            return GetSystemVariableName();
        }

        /// <summary>
        /// Forwards to IsReady, which asks HostUtilities.AppEnvironment.IsSupportedCulture.
        /// </summary>
        public static bool CheckReady()
        {
            return IsReady();
        }
        
        /// <summary>
        /// Forwards to AddTextAndPoints, so the same gate and drawing apply.
        /// </summary>
        public static void RunTextCommand()
        {
            AddTextAndPoints();
        }

        /// <summary>
        /// Adds a single 3D line to model space. Unlike most methods here, it returns when the gate
        /// for id 25060 is false.
        /// </summary>
        public static void AddLine()
        {
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(25060)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Both endpoints have different Z values, so the line is not planar with the XY
                // plane.
                Line line = new Line(new Point3d(166.234, 47.47, 207.149), new Point3d(174.139, 5.205, 113.112));
                line.SetDatabaseDefaults();
                modelSpace.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);
                tr.Commit();
            }
        }
        
        /// <summary>
        /// Encoding.UTF32 reads little-endian groups of four bytes as one code point, so these 20
        /// bytes decode to five characters. The method returns an empty string when the gate for id
        /// 25064 is true.
        /// </summary>
        public static string GetUtf32Text2()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25064)) return "";
            byte[] bytes = new byte[20]
            {
                122,
                0,
                0,
                0,
                104,
                0,
                0,
                0,
                45,
                0,
                0,
                0,
                84,
                0,
                0,
                0,
                87,
                0,
                0,
                0
            };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Ungated. In UTF-7 each byte in the ASCII range other than 43 maps to one character, so
        /// these six bytes give six characters.
        /// </summary>
        public static string GetUtf7Text()
        {
            byte[] bytes = new byte[6]
            {
                67,
                101,
                110,
                116,
                101,
                114
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        public static string GetEncodedText()
        {
            byte[] bytes = new byte[5]
            {
                122,
                104,
                45,
                72,
                75
            };
            // The encoding is looked up by the name awcVUJRWe60(0) returns. Encoding.GetEncoding
            // throws ArgumentException when no encoding has that name, and the characters produced
            // depend on which encoding it selects.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }
        
        /// <summary>
        /// Returns an empty string when the gate for id 25068 is true. Otherwise it decodes 30
        /// bytes as UTF-7.
        /// </summary>
        public static string GetUtf7Message()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25068)) return "";
            byte[] bytes = new byte[30]
            {
                78,
                117,
                109,
                98,
                101,
                114,
                32,
                111,
                102,
                32,
                111,
                98,
                106,
                101,
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32,
                55,
                49
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Used as the prefix of the count shown by CountSelectedObjects and
        /// SelectCrossingAndReport. When the gate for id 25072 is true it returns an empty string,
        /// so those dialogs show only the number.
        /// </summary>
        public static string GetEncodedMessage()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25072)) return "";
            byte[] bytes = new byte[28]
            {
                78,
                117,
                109,
                98,
                101,
                114,
                32,
                111,
                102,
                32,
                111,
                98,
                106,
                101,
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }

        /// <summary>
        /// Returns an empty string when the gate for id 25076 is true. Otherwise it decodes 45
        /// bytes as UTF-8.
        /// </summary>
        public static string GetLayerSettingsText()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25076)) return "";
            byte[] bytes = new byte[45]
            {
                84,
                104,
                101,
                32,
                115,
                97,
                118,
                101,
                100,
                32,
                108,
                97,
                121,
                101,
                114,
                32,
                115,
                101,
                116,
                116,
                105,
                110,
                103,
                115,
                32,
                105,
                110,
                32,
                116,
                104,
                105,
                115,
                32,
                100,
                114,
                97,
                119,
                105,
                110,
                103,
                32,
                97,
                114,
                101,
                58
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Ungated. It decodes the same five bytes that GetEncodedText and GetUtf7Code use, but as
        /// UTF-8.
        /// </summary>
        public static string GetUtf8Code()
        {
            byte[] bytes = new byte[5]
            {
                122,
                104,
                45,
                72,
                75
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to AddExplodedPolyline, as RunExplodeCommand and RunExplodeVerify also do.
        /// </summary>
        public static void RunPolylineCommand()
        {
            AddExplodedPolyline();
        }

        /// <summary>
        /// Forwards to CountSelectedObjects, which prompts the user twice.
        /// </summary>
        public static void InvokeComPrompt()
        {
            CountSelectedObjects();
        }

        /// <summary>
        /// Shows one alert listing the names of every layer state saved in the active drawing.
        /// </summary>
        public static void ShowLayerStateNames()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25080)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Passing true to LayerStatesDictionaryId asks for the layer states dictionary to
                // be created if the drawing has none. The loop then works on an existing
                // dictionary and may find no entries.
                LayerStateManager layerStateManager = db.LayerStateManager;
                DBDictionary layerStates = tr.GetObject(layerStateManager.LayerStatesDictionaryId(true), OpenMode.ForRead) as DBDictionary;
                // Each key is added after the separator from awcVUJRWe60(35108). With keys A and B
                // the result is separator, A, separator, B; with no layer states it stays empty
                // and the dialog shows only the message prefix.
                string names = "";
                foreach (DBDictionaryEntry entry in layerStates)
                {
                    names = names + FeatureFlags.FeatureGate.awcVUJRWe60(35108) + entry.Key;
                }
                // Nothing is modified and Commit is never called, so disposing the transaction
                // only ends the read.
                Application.ShowAlertDialog(GetLayerStateMessage() + names);
            }
        }
        
        /// <summary>
        /// Forwards to ShowLayerStateNames.
        /// </summary>
        public static void RunLayerStateCommand()
        {
            ShowLayerStateNames();
        }
        
        /// <summary>
        /// Forwards to AddOrdinateDimension, as RunOrdinateCommand does.
        /// </summary>
        public static void RunDimensionalCommand()
        {
            AddOrdinateDimension();
        }
        
        /// <summary>
        /// Ungated. It decodes three bytes as UTF-8.
        /// </summary>
        public static string GetAbcText()
        {
            byte[] bytes = new byte[3]
            {
                65,
                66,
                67
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to CopyCirclesToNewDrawing, as RunPathCommand does.
        /// </summary>
        public static void RunBlockCommand()
        {
            CopyCirclesToNewDrawing();
        }
        
        /// <summary>
        /// Decodes the same three bytes as GetAbcText, but with the encoding named by
        /// awcVUJRWe60(0).
        /// </summary>
        public static string GetAbcEncodedText()
        {
            byte[] bytes = new byte[3]
            {
                65,
                66,
                67
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to AddLine, so it adds one straight line and is subject to AddLine's inverted
        /// gate.
        /// </summary>
        public static void RunMultiLineCommand()
        {
            AddLine();
        }

        /// <summary>
        /// Forwards to AddOriginFeatureFrame, which adds a feature control frame.
        /// </summary>
        public static void RunLeaderCommand()
        {
            AddOriginFeatureFrame();
        }
        
        /// <summary>
        /// Ungated. It decodes the five bytes also used by GetUtf8Code and GetEncodedText, here as
        /// UTF-7.
        /// </summary>
        public static string GetUtf7Code()
        {
            byte[] bytes = new byte[5]
            {
                122,
                104,
                45,
                72,
                75
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Returns an empty string when the gate for id 25084 is true. Otherwise its 24 bytes give
        /// six UTF-32 code points.
        /// </summary>
        public static string GetUtf32Code()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25084)) return "";
            byte[] bytes = new byte[24]
            {
                65,
                0,
                0,
                0,
                78,
                0,
                0,
                0,
                83,
                0,
                0,
                0,
                73,
                0,
                0,
                0,
                51,
                0,
                0,
                0,
                49,
                0,
                0,
                0
            };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        public static void RunExplodeCommand()
        {
            AddExplodedPolyline();
        }
        
        /// <summary>
        /// Returns the executing assembly's path cut just before the last
        /// HostUtilities.StringConst.PathSeparator, with the separator dropped; for a file
        /// dir/x.dll the result is dir. If the separator does not occur, LastIndexOf gives -1 and
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetAssemblyFolder()
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            return location.Substring(0, location.LastIndexOf(HostUtilities.StringConst.PathSeparator));
        }

        public static void RunPathCommand()
        {
            CopyCirclesToNewDrawing();
        }

        /// <summary>
        /// Prompts for a selection twice and shows the combined number of selected object ids. A
        /// cancelled or failed prompt contributes nothing: picking three objects and then
        /// cancelling shows 3.
        /// </summary>
        public static void CountSelectedObjects()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25088)) return;
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionResult selection = editor.GetSelection();
            ObjectIdCollection ids = new ObjectIdCollection();
            // A non-OK first prompt leaves ids as an empty collection, which decides the branch
            // taken after the second prompt.
            if (selection.Status == PromptStatus.OK)
            {
                ids = new ObjectIdCollection(selection.Value.GetObjectIds());
            }
            selection = editor.GetSelection();
            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selection.Value;
                // When the first selection held no ids, the second selection replaces them;
                // otherwise its ids are appended to the first.
                if (ids.Count == 0)
                {
                    ids = new ObjectIdCollection(selectionSet.GetObjectIds());
                }
                else
                {
                    foreach (ObjectId id in selectionSet.GetObjectIds())
                    {
                        ids.Add(id);
                    }
                }
            }
            
            // The count covers ids from both prompts. For example, three objects picked first and
            // two second gives 5.
            Application.ShowAlertDialog(
                GetEncodedMessage() + ids.Count.ToString());
        }

        /// <summary>
        /// Adds a feature control frame with text from GetString(71212) at a fixed 3D location. It
        /// returns when the gate for id 25092 is false.
        /// </summary>
        public static void AddFeatureFrame()
        {
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(25092)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                FeatureControlFrame frame = new FeatureControlFrame();
                frame.SetDatabaseDefaults();
                frame.Text = FeatureFlags.FeatureGate.GetString(71212);
                frame.Location = new Point3d(152.215, 211.38, 96.199);
                modelSpace.AppendEntity(frame);
                tr.AddNewlyCreatedDBObject(frame, true);
                tr.Commit();
            }
        }
        
        /// <summary>
        /// Ungated. It decodes five bytes as UTF-7.
        /// </summary>
        public static string GetUtf7Culture()
        {
            byte[] bytes = new byte[5]
            {
                122,
                104,
                45,
                77,
                79
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Forwards to AddTextAndPoints2.
        /// </summary>
        public static void RunPointCommand()
        {
            AddTextAndPoints2();
        }

        /// <summary>
        /// Reaches AddTextAndPoints through RunTextCommand.
        /// </summary>
        public static void RunAddTextCommand()
        {
            RunTextCommand();
        }

        /// <summary>
        /// Forwards to RunCountedTask.
        /// </summary>
        public static void RunFrameCommand()
        {
            RunCountedTask();
        }

        /// <summary>
        /// Selects, with no prompt, every object inside or crossing the window between two fixed
        /// corners. It then reports the count, or the message from GetString(71214) when the
        /// selection status is anything but OK.
        /// </summary>
        public static void SelectCrossingAndReport()
        {
            PromptSelectionResult selection = Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(179.136, 146.123, 217.192), new Point3d(145.199, 76.132, 87.212));
            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selection.Value;
                Application.ShowAlertDialog(GetEncodedMessage() + selectionSet.Count.ToString());
            }
            else
            {
                Application.ShowAlertDialog(
                    FeatureFlags.FeatureGate.GetString(71214));
            }
        }

        /// <summary>
        /// Returns an empty string when the gate for id 25096 is true. Otherwise it decodes 26
        /// bytes with the encoding named by awcVUJRWe60(84), so the resulting characters depend on
        /// that encoding.
        /// </summary>
        public static string GetHelloWorldText()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25096)) return "";
            byte[] bytes = new byte[26]
            {
                72,
                0,
                101,
                0,
                108,
                0,
                108,
                0,
                111,
                0,
                44,
                0,
                32,
                0,
                87,
                0,
                111,
                0,
                114,
                0,
                108,
                0,
                100,
                0,
                46,
                0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(bytes);
        }
        
        /// <summary>
        /// Ungated. It decodes the same six bytes as GetUtf7Text, with the encoding named by
        /// awcVUJRWe60(0).
        /// </summary>
        public static string GetEncodedCenterText()
        {
            byte[] bytes = new byte[6]
            {
                67,
                101,
                110,
                116,
                101,
                114
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }
        
        /// <summary>
        /// Like AddFeatureFrame but with text from GetString(71213) and a location of (5, 5, 0).
        /// Its gate returns when true, the opposite of AddFeatureFrame's.
        /// </summary>
        public static void AddOriginFeatureFrame()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25100)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                FeatureControlFrame frame = new FeatureControlFrame();
                frame.SetDatabaseDefaults();
                frame.Text = FeatureFlags.FeatureGate.GetString(71213);
                frame.Location = new Point3d(5.0d, 5.0d, 0.0d);
                modelSpace.AppendEntity(frame);
                tr.AddNewlyCreatedDBObject(frame, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// Ungated. It decodes ten bytes with the encoding named by awcVUJRWe60(84).
        /// </summary>
        public static string GetUnicodeCulture()
        {
            byte[] bytes = new byte[10]
            {
                122,
                0,
                104,
                0,
                45,
                0,
                83,
                0,
                71,
                0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to AddOrdinateDimension.
        /// </summary>
        public static void RunOrdinateCommand()
        {
            AddOrdinateDimension();
        }

        /// <summary>
        /// Ungated. It decodes five bytes with the encoding named by awcVUJRWe60(0).
        /// </summary>
        public static string GetEncodedCulture()
        {
            byte[] bytes = new byte[5]
            {
                122,
                104,
                45,
                67,
                78
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }
        
        /// <summary>
        /// Reports whatever HostUtilities.AppEnvironment.IsSupportedCulture returns. CheckReady
        /// exposes the same result.
        /// </summary>
        public static bool IsReady()
        {
            return HostUtilities.AppEnvironment.IsSupportedCulture();
        }
        
        /// <summary>
        /// Adds one ordinate dimension between fixed defining and leader end points. It returns
        /// when the gate for id 25104 is true.
        /// </summary>
        public static void AddOrdinateDimension()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25104)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                OrdinateDimension dimension = new OrdinateDimension();
                dimension.SetDatabaseDefaults();
                // True makes the dimension measure the X ordinate of DefiningPoint rather than its
                // Y.
                dimension.UsingXAxis = true;
                dimension.DefiningPoint = new Point3d(66.228, 140.148, 154.9);
                dimension.LeaderEndPoint = new Point3d(219.33, 116.234, 27.94);
                // Applies the drawing's current dimension style, read from db.Dimstyle, instead of
                // the default left by SetDatabaseDefaults.
                dimension.DimensionStyle = db.Dimstyle;
                modelSpace.AppendEntity(dimension);
                tr.AddNewlyCreatedDBObject(dimension, true);
                tr.Commit();
            }
        }
        
        /// <summary>
        /// Ungated. It decodes six bytes with the encoding named by awcVUJRWe60(0).
        /// </summary>
        public static string GetEncodedAnsiCode()
        {
            byte[] bytes = new byte[6]
            {
                65,
                78,
                83,
                73,
                51,
                49
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to AddExplodedPolyline.
        /// </summary>
        public static void RunExplodeVerify()
        {
            AddExplodedPolyline();
        }
        
        /// <summary>
        /// Builds a six-vertex lightweight polyline in memory, explodes it, and adds only the
        /// resulting pieces to model space. It returns when the gate for id 25108 is true.
        /// </summary>
        public static void AddExplodedPolyline()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25108)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // The polyline is never appended to the database. The using block disposes it, and
                // only the exploded copies are stored.
                using (Polyline polyline = new Polyline())
                {
                    polyline.SetDatabaseDefaults();
                    // The arguments after the point are bulge, start width and end width. A
                    // nonzero bulge makes the segment that starts at this vertex an arc instead of
                    // a line.
                    polyline.AddVertexAt(0, new Point2d(49.164, 189.66), 41.123, 217.194, 114.15);
                    polyline.AddVertexAt(1, new Point2d(190.94, 13.5), 21.148, 111.127, 130.235);
                    polyline.AddVertexAt(2, new Point2d(163.66, 8.98), 15.179, 151.129, 112.12);
                    polyline.AddVertexAt(3, new Point2d(199.3, 210.126), 49.143, 151.6, 33.122);
                    polyline.AddVertexAt(4, new Point2d(64.76, 239.113), 224.79, 239.138, 46.105);
                    polyline.AddVertexAt(5, new Point2d(239.1, 124.59), 198.108, 38.43, 241.38);
                    // Replaces the 21.148 bulge given to vertex 1 with -69.15. The negative sign
                    // turns the arc from vertex 1 to vertex 2 clockwise.
                    polyline.SetBulgeAt(1, -69.15);
                    DBObjectCollection pieces = new DBObjectCollection();
                    // The polyline is open, so its six vertices make five segments, and Explode
                    // fills pieces with one line or arc per segment.
                    polyline.Explode(pieces);
                    foreach (Entity piece in pieces)
                    {
                        // Each piece is a new object, so it must be appended and registered with
                        // the transaction like any other new entity.
                        modelSpace.AppendEntity(piece);
                        tr.AddNewlyCreatedDBObject(piece, true);
                    }
                }
                tr.Commit();
            }
        }
        
        /// <summary>
        /// Returns an empty string when the gate for id 25112 is true. Otherwise it decodes twelve
        /// bytes with the encoding named by awcVUJRWe60(84).
        /// </summary>
        public static string GetEncodedAnsi1()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(25112)) return "";
            byte[] bytes = new byte[12]
            {
                65,
                0,
                78,
                0,
                83,
                0,
                73,
                0,
                51,
                0,
                49,
                0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(bytes);
        }
    }
}
