namespace MagicTable.Properties
{
	using Autodesk.AutoCAD.ApplicationServices;
	using Autodesk.AutoCAD.DatabaseServices;
	using Autodesk.AutoCAD.EditorInput;
	using Autodesk.AutoCAD.Geometry;
	using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

	public partial class Resources
	{
		/// <summary>
		///   Returns the text ColorLinetype.
		/// </summary>
		public static string GetUtf16LabelA()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] {
				0x43,
				0,
				0x6F,
				0,
				0x6C,
				0,
				0x6F,
				0,
				0x72,
				0,
				0x4C,
				0,
				0x69,
				0,
				0x6E,
				0,
				0x65,
				0,
				0x74,
				0,
				0x79,
				0,
				0x70,
				0,
				0x65,
				0
			});
		}

		/// <summary>
		///   Draws a circle and a line in nested transactions and asks whether to keep the last changes.
		/// </summary>
		public static void AddCircleAndLineWithKeywords()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(3996))
			{
				Document document = CoreApplication.DocumentManager.MdiActiveDocument;
				Database database = document.Database;
				Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
				using (Transaction outerTransaction = transactionManager.StartTransaction())
				{
					document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
					BlockTable blockTable = outerTransaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = outerTransaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(116.231, 247.12, 83.141);
					circle.Radius = 213.197;
					modelSpace.AppendEntity(circle);
					outerTransaction.AddNewlyCreatedDBObject(circle, true);

					using (Transaction middleTransaction = transactionManager.StartTransaction())
					{
						document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
						circle.ColorIndex = 198;
						Line line = new Line(new Point3d(112.187, 246.175, 63.203), new Point3d(146.205, 214.75, 104.224));
						line.SetDatabaseDefaults();
						line.ColorIndex = 231;
						modelSpace.AppendEntity(line);
						middleTransaction.AddNewlyCreatedDBObject(line, true);

						using (Transaction innerTransaction = transactionManager.StartTransaction())
						{
							document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
							circle.ColorIndex = 98;
							document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
							document.Editor.Regen();
							PromptKeywordOptions options = new PromptKeywordOptions("");
							options.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
							options.Keywords.Add(GetYesText());
							options.Keywords.Add(GetShortNoLabel());
							options.Keywords.Default = GetNoLabelUnicode();
							options.AllowNone = true;
							if (document.Editor.GetKeywords(options).StringResult == GetNoLabelUtf32())
							{
								innerTransaction.Abort();
							}
							else
							{
								innerTransaction.Commit();
							}
						}

						document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
						middleTransaction.Commit();
					}

					document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
					outerTransaction.Commit();
				}
			}
		}

		/// <summary>
		///   Returns the text ColorLinetype.
		/// </summary>
		public static string GetUtf16LabelB()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] {
				0x43,
				0,
				0x6F,
				0,
				0x6C,
				0,
				0x6F,
				0,
				0x72,
				0,
				0x4C,
				0,
				0x69,
				0,
				0x6E,
				0,
				0x65,
				0,
				0x74,
				0,
				0x79,
				0,
				0x70,
				0,
				0x65,
				0
			});
		}

		/// <summary>
		///   Returns the text Circle.
		/// </summary>
		public static string GetCircleLabel()
		{
			return System.Text.Encoding.UTF8.GetString(new byte[] {
				0x43,
				0x69,
				0x72,
				0x63,
				0x6c,
				0x65
			});
		}

		/// <summary>
		///   Returns the text ColorLinetype.
		/// </summary>
		public static string GetUtf8LabelA()
		{
			return System.Text.Encoding.UTF8.GetString(new byte[] {
				0x43,
				0x6F,
				0x6C,
				0x6F,
				0x72,
				0x4C,
				0x69,
				0x6E,
				0x65,
				0x74,
				0x79,
				0x70,
				0x65
			});
		}

		/// <summary>
		///   Returns the text No.
		/// </summary>
		public static string GetNoTextEncoded()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] {
				0x4E,
				0x6F
			});
		}

		/// <summary>
		///   Returns the text Center.
		/// </summary>
		public static string GetUtf32Text2()
		{
			return System.Text.Encoding.UTF32.GetString(new byte[] {
				0x43,
				0,
				0,
				0,
				0x65,
				0,
				0,
				0,
				0x6E,
				0,
				0,
				0,
				0x74,
				0,
				0,
				0,
				0x65,
				0,
				0,
				0,
				0x72,
				0,
				0,
				0,
			});
		}

		/// <summary>
		///   Returns the text "Number of objects selected: ".
		/// </summary>
		public static string GetSelectionCountText()
		{
			return System.Text.Encoding.UTF7.GetString(new byte[] {
				0x4E,
				0x75,
				0x6D,
				0x62,
				0x65,
				0x72,
				0x20,
				0x6F,
				0x66,
				0x20,
				0x6F,
				0x62,
				0x6A,
				0x65,
				0x63,
				0x74,
				0x73,
				0x20,
				0x73,
				0x65,
				0x6C,
				0x65,
				0x63,
				0x74,
				0x65,
				0x64,
				0x3A,
				0x20
			});
		}

		/// <summary>
		///   Returns the text OldColorLinetype.
		/// </summary>
		public static string GetUtf8LabelB()
		{
			return System.Text.Encoding.UTF8.GetString(new byte[] {
				0x4F,
				0x6C,
				0x64,
				0x43,
				0x6F,
				0x6C,
				0x6F,
				0x72,
				0x4C,
				0x69,
				0x6E,
				0x65,
				0x74,
				0x79,
				0x70,
				0x65
			});
		}

		/// <summary>
		///   Returns the text "The layers in this drawing are: ".
		/// </summary>
		public static string GetLayerPromptText()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] {
				0x54,
				0x68,
				0x65,
				0x20,
				0x6C,
				0x61,
				0x79,
				0x65,
				0x72,
				0x73,
				0x20,
				0x69,
				0x6E,
				0x20,
				0x74,
				0x68,
				0x69,
				0x73,
				0x20,
				0x64,
				0x72,
				0x61,
				0x77,
				0x69,
				0x6E,
				0x67,
				0x20,
				0x61,
				0x72,
				0x65,
				0x3A,
				0x20
			});
		}

		public static void RunStepOne()
		{
			AddCircleAndLineWithKeywords();
		}

		public static void RunStepTwo()
		{
			SaveLayerStateIfMissing();
		}

		/// <summary>
		///   Freezes the layer named by GetAbcText, creating it first when it does not exist.
		/// </summary>
		public static void CreateFrozenLayer()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(4012))
			{
				Database database = CoreApplication.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTableRecord layer;
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					string layerName = GetAbcText();
					if (!layerTable.Has(layerName))
					{
						LayerTableRecord newLayer = new LayerTableRecord();
						newLayer.Name = layerName;
						layer = newLayer;
						layerTable.UpgradeOpen();
						layerTable.Add(layer);
						transaction.AddNewlyCreatedDBObject(layer, true);
					}
					else
					{
						layer = transaction.GetObject(layerTable[layerName], OpenMode.ForWrite) as LayerTableRecord;
					}
					layer.IsFrozen = true;
					transaction.Commit();
				}
			}
		}

		public static void RunStepThree()
		{
			CreateAndFreezeNamedLayer();
		}

		public static void RunStepFour()
		{
			SetCurrentLinetypeDefault();
		}

		/// <summary>
		///   Draws a closed polyline scaled about a base point.
		/// </summary>
		public static void AddScaledPolyline2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(4016))
			{
				Database database = CoreApplication.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(217.118, 243.156), 121.208, 116.184, 231.23);
					polyline.AddVertexAt(1, new Point2d(104.238, 133.126), 26.81, 76.16, 120.17);
					polyline.AddVertexAt(2, new Point2d(17.204, 78.84), 197.3, 153.8, 225.251);
					polyline.AddVertexAt(3, new Point2d(93.121, 77.56), 77.32, 166.175, 182.104);
					polyline.AddVertexAt(4, new Point2d(251.113, 52.76), 215.213, 121.255, 97.22);
					polyline.AddVertexAt(5, new Point2d(241.102, 39.79), 38.12, 87.31, 152.54);
					polyline.Closed = true;
					polyline.TransformBy(Matrix3d.Scaling(164.106, new Point3d(146.12, 49.225, 4.45)));
					modelSpace.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}

		public static void RunStepFive()
		{
			DrawScaledClosedPolyline();
		}

		/// <summary>
		///   Returns the text "Area of polyline: ".
		/// </summary>
		public static string GetUtf32Prompt()
		{
			return System.Text.Encoding.UTF32.GetString(new byte[] {
				0x41,
				0,
				0,
				0,
				0x72,
				0,
				0,
				0,
				0x65,
				0,
				0,
				0,
				0x61,
				0,
				0,
				0,
				0x20,
				0,
				0,
				0,
				0x6F,
				0,
				0,
				0,
				0x66,
				0,
				0,
				0,
				0x20,
				0,
				0,
				0,
				0x70,
				0,
				0,
				0,
				0x6F,
				0,
				0,
				0,
				0x6C,
				0,
				0,
				0,
				0x79,
				0,
				0,
				0,
				0x6C,
				0,
				0,
				0,
				0x69,
				0,
				0,
				0,
				0x6E,
				0,
				0,
				0,
				0x65,
				0,
				0,
				0,
				0x3A,
				0,
				0,
				0,
				0x20,
				0,
				0,
				0
			});
		}

		/// <summary>
		///   Draws a closed polyline rotated about the Z axis of the current user coordinate system.
		/// </summary>
		public static void AddRotatedPolyline()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(4024))
			{
				Document document = CoreApplication.DocumentManager.MdiActiveDocument;
				Database database = document.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(86.199, 127.141), 181.5, 154.64, 186.23);
					polyline.AddVertexAt(1, new Point2d(50.213, 137.97), 91.27, 64.76, 223.33);
					polyline.AddVertexAt(2, new Point2d(72.135, 166.99), 125.119, 88.178, 82.17);
					polyline.AddVertexAt(3, new Point2d(35.1, 17.19), 77.6, 41.55, 236.13);
					polyline.AddVertexAt(4, new Point2d(116.241, 137.19), 211.32, 169.15, 246.97);
					polyline.AddVertexAt(5, new Point2d(252.128, 248.231), 82.135, 35.232, 8.196);
					polyline.Closed = true;
					CoordinateSystem3d coordinateSystem = document.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
					polyline.TransformBy(Matrix3d.Rotation(231.7857, coordinateSystem.Zaxis, new Point3d(179.136, 80.73, 206.59)));
					modelSpace.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}

		public static void RunStepSix()
		{
			AddScaledPolyline2();
		}

		public static void RunStepSeven()
		{
			ShowLayerNamesAlert();
		}

		public static void RunStepEight()
		{
			AddScaledPolyline2();
		}

		public static void RunStepNine()
		{
			DrawSecondCircleAndLineWithKeywordPrompt();
		}

		/// <summary>
		///   Returns the command text "._circle 80,201,126 131 ".
		/// </summary>
		public static string GetCircleCommand()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] {
				0x2E,
				0x5F,
				0x63,
				0x69,
				0x72,
				0x63,
				0x6C,
				0x65,
				0x20,
				0x38,
				0x30,
				0x2C,
				0x32,
				0x30,
				0x31,
				0x2C,
				0x31,
				0x32,
				0x36,
				0x20,
				0x31,
				0x33,
				0x31,
				0x20
			});
		}

		public static void RunStepTen()
		{
			ShowSecondVectorAngle();
		}

		/// <summary>
		///   Returns the text No.
		/// </summary>
		public static string GetNoText()
		{
			return System.Text.Encoding.UTF8.GetString(new byte[] {
				0x4E,
				0x6F
			});
		}

		public static void RunStepEleven()
		{
			ListLayerNames();
		}

		public static void RunStepTwelve()
		{
			FreezeNamedLayer();
		}

		public static void RunStepThirteen()
		{
			SaveLayerStateIfAbsent();
		}

		public static void RunStepFourteen()
		{
			SendTwoCommands();
		}

		public static void RunStepFifteen()
		{
			DrawCircleAndLineWithOptions();
		}

		/// <summary>
		///   Returns the text mtlTotal.
		/// </summary>
		public static string GetMtlTotalText()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] {
				0x6D,
				0,
				0x74,
				0,
				0x6C,
				0,
				0x54,
				0,
				0x6F,
				0,
				0x74,
				0,
				0x61,
				0,
				0x6C,
				0
			});
		}

		public static void RunStepSixteen()
		{
			SendStartupCommands();
		}

		/// <summary>
		///   Returns the command text "._zoom _all ".
		/// </summary>
		public static string GetZoomCommand()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] {
				0x2E,
				0x5F,
				0x7A,
				0x6F,
				0x6F,
				0x6D,
				0x20,
				0x5F,
				0x61,
				0x6C,
				0x6C,
				0x20
			});
		}

		/// <summary>
		///   Draws a three-point leader with an arrowhead.
		/// </summary>
		public static void AddArrowLeader()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(4052))
			{
				Database database = CoreApplication.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Leader leader = new Leader();
					leader.SetDatabaseDefaults();
					leader.AppendVertex(new Point3d(205.251, 31.153, 139.23));
					leader.AppendVertex(new Point3d(137.137, 4.135, 170.22));
					leader.AppendVertex(new Point3d(111.64, 247.66, 180.137));
					leader.HasArrowHead = true;
					modelSpace.AppendEntity(leader);
					transaction.AddNewlyCreatedDBObject(leader, true);
					transaction.Commit();
				}
			}
		}

		public static void RunStepSeventeen()
		{
			CountXDataSelection();
		}

		/// <summary>
		///   Returns the command text "._zoom _all ".
		/// </summary>
		public static string GetZoomAllCommand2()
		{
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] {
				0x2E,
				0,
				0x5F,
				0,
				0x7A,
				0,
				0x6F,
				0,
				0x6F,
				0,
				0x6D,
				0,
				0x20,
				0,
				0x5F,
				0,
				0x61,
				0,
				0x6C,
				0,
				0x6C,
				0,
				0x20,
				0
			});
		}

		public static void RunStepEighteen()
		{
			AddScaledPolyline();
		}

		public static void RunStepNineteen()
		{
			DrawCircleAndLineWithKeywords();
		}

		/// <summary>
		///   Returns the text Center.
		/// </summary>
		public static string GetCenterTextUtf32()
		{
			return System.Text.Encoding.UTF32.GetString(new byte[] {
				0x43,
				0,
				0,
				0,
				0x65,
				0,
				0,
				0,
				0x6E,
				0,
				0,
				0,
				0x74,
				0,
				0,
				0,
				0x65,
				0,
				0,
				0,
				0x72,
				0,
				0,
				0
			});
		}

		public static void RunStepTwenty()
		{
			CountSelectedByFilter();
		}
	}
}
