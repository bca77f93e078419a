/*
 * Adds splines and polylines to the model space of the active drawing, purges a named layer, sets
 * the font files of the current text style, and runs a filtered selection. Each of these works
 * inside its own transaction, which is committed only after every change is made. Most of them run
 * only after a FeatureFlags2.FeatureGate check; some run when the flag is on and some when it is
 * off. Several strings, including the font paths, are built from byte arrays. A fixed prefix table
 * is copied into a larger array, the rest is written byte by byte, and the whole array is decoded
 * with UTF-8, UTF-7, UTF-32 or an encoding chosen by FeatureGate.GetCodePage. The RunStep methods
 * each forward to a single other method of the class.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace CadDrawingTools2
{
		public partial class MainForm : Form
		{
			/// <summary>
			/// Draws one spline through three fit points in model space, but only when gate 24364
			/// reports enabled; otherwise it does nothing.
			/// </summary>
			public static void AddSplineToModelSpace2()
			{
								if (FeatureFlags2.FeatureGate.IsEnabled(24364))
				{
					Database database = 
  						Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  							MdiActiveDocument.Database;
				// Disposing the transaction without reaching Commit aborts it, so an exception
				// anywhere in this block leaves the drawing unchanged.
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
				// The block table only has to be read to look up the model space record, so read
				// access is enough here.
				BlockTable bTable = 
  					transaction.GetObject(database.BlockTableId, 
  								OpenMode.ForRead) 	as BlockTable;
								// Model space is opened for write because AppendEntity changes the
								// record.
								BlockTableRecord bTR = 
  					transaction.GetObject(bTable[
  						BlockTableRecord.ModelSpace], 
  										OpenMode.ForWrite) 	as BlockTableRecord;
					Point3dCollection point3dCollection = new 
  					Point3dCollection();
					point3dCollection.Add(new Point3d(139.940, 134.155, 104.163));
					point3dCollection.Add(new Point3d(025.630, 151.156, 154.232));
					point3dCollection.Add(new Point3d(137.420, 106.161, 084.135));
					// These tangents fix the curve's direction at the first and last fit points.
					Vector3d startTangent = new 
  					Vector3d(196.120, 236.610, 083.180);
					Vector3d endTangent = new 
  					Vector3d(070.300, 113.400, 174.199);
					// Builds the spline from the three fit points and the two end tangents, with
					// order 4 and fit tolerance 22.650.
					Spline spline = new 
  				Spline(point3dCollection, startTangent, endTangent, 
  				4, 22.650);
								// Applies the database's current defaults, such as layer and
								// color, before the entity is added.
								spline.SetDatabaseDefaults();
					// Moves control point 0 after construction, so the stored curve no longer
					// matches the curve fitted from the points above.
					spline.SetControlPointAt(0, 
  						new Point3d(15.121, 149.179, 8.119));
							// AppendEntity must come before AddNewlyCreatedDBObject; the second
							// call lets the transaction take charge of the new object so that it
							// is committed or discarded with the transaction.
							bTR.AppendEntity(spline);
					transaction.AddNewlyCreatedDBObject(spline, 
  				true);
							transaction.Commit();
					}
				}
			}
			/// <summary>
			/// Returns a string decoded from 108 bytes as UTF-32, where every four bytes form one
			/// character, so the result has 27 characters.
			/// </summary>
			public static string BuildFontPathUtf32()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24368))
				{
									}
				else
				{
					array=new byte[108];
					// The prefix is 54 bytes, and 54 / 4 = 13.5, so the table ends in the middle
					// of the fourteenth character; the byte writes below complete it starting at
					// index 54.
					new byte[54] 
					{ 
						0x43, 0x00, 0x00, 0x00, 0x3A, 0x00, 0x00, 0x00, 
						0x2F, 0x00, 0x00, 0x00, 0x41, 0x00, 0x00, 0x00, 
						0x75, 0x00, 0x00, 0x00, 0x74, 0x00, 0x00, 0x00, 
						0x6F, 0x00, 0x00, 0x00, 0x43, 0x00, 0x00, 0x00, 
						0x41, 0x00, 0x00, 0x00, 0x44, 0x00, 0x00, 0x00, 
						0x2F, 0x00, 0x00, 0x00, 0x46, 0x00, 0x00, 0x00, 
						0x6F, 0x00, 0x00, 0x00, 0x6E,
						0x00
					}
					.CopyTo(array, 0);
								}
				array[54]=0x00;
				array[55]=0x00;
				array[56]=0x74;
				array[57]=0x00;
				array[58]=0x00;
				array[59]=0x00;
				array[60]=0x73;
				array[61]=0x00;
				array[62]=0x00;
				array[63]=0x00;
				array[64]=0x2F;
				array[65]=0x00;
				array[66]=0x00;
				array[67]=0x00;
				array[68]=0x69;
				array[69]=0x00;
				array[70]=0x00;
				array[71]=0x00;
				array[72]=0x74;
				array[73]=0x00;
				array[74]=0x00;
				array[75]=0x00;
				array[76]=0x61;
				array[77]=0x00;
				array[78]=0x00;
				array[79]=0x00;
				array[80]=0x6C;
				array[81]=0x00;
				array[82]=0x00;
				array[83]=0x00;
				array[84]=0x69;
				array[85]=0x00;
				array[86]=0x00;
				array[87]=0x00;
				array[88]=0x63;
				array[89]=0x00;
				array[90]=0x00;
				array[91]=0x00;
				array[92]=0x2E;
				array[93]=0x00;
				array[94]=0x00;
				array[95]=0x00;
				array[96]=0x73;
				array[97]=0x00;
				array[98]=0x00;
				array[99]=0x00;
				array[100]=0x68;
				array[101]=0x00;
				array[102]=0x00;
				array[103]=0x00;
				array[104]=0x78;
				array[105]=0x00;
				array[106]=0x00;
				array[107]=0x00;
				// Encoding.UTF32 reads each four-byte group in little-endian order, so the low
				// byte of each character comes first.
				return Encoding.UTF32.GetString(array);
			}
			/// <summary>
			/// Like the other RunStep methods, this only forwards to one drawing method and adds no
			/// logic of its own.
			/// </summary>
			public static void RunStepNSx()
			{
				DrawPolyline();
			}
			/// <summary>
			/// Decodes a fixed 8-byte table as UTF-7; under UTF-7 the number of characters can
			/// differ from the number of bytes.
			/// </summary>
			public static string BuildUtf7Token()
			{
				byte[] array =new byte[8] 
				{ 
					0x2B, 
					0x41, 
					0x44, 
					0x34, 
					0x41, 
					0x50, 
					0x51, 
					0x2D
				}
				;
				return Encoding.UTF7.GetString(array);
			}
			/// <summary>
			/// Fills 16 bytes, copying the first 8 from the table and writing indexes 8 to 15 one
			/// by one, then decodes them all as UTF-7.
			/// </summary>
			public static string BuildUtf7Marker()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24372))
				{
									}
				else
				{
					array=new byte[16];
					new byte[8] 
					{ 
						0x2B, 0x65, 0x47, 0x35, 0x62, 0x6D, 
						0x67, 0x2D
					}
					.CopyTo(array, 0);
				}
				array[8]=0x28;
				array[9]=0x2B;
				array[10]=0x41;
				array[11]=0x43;
				array[12]=0x59;
				array[13]=0x2D;
				array[14]=0x45;
				array[15]=0x29;
				return Encoding.UTF7.GetString(array);
			}
			/// <summary>
			/// RunStepMq5 and RunStepG5 both forward to AddOrdinateDimension5, so either entry
			/// point gives the same result.
			/// </summary>
			public static void RunStepMq5()
			{
				AddOrdinateDimension5();
			}
			public static void RunStepIt3()
			{
				RunActionSeven();
			}
			public static void RunStepG5()
			{
				AddOrdinateDimension5();
			}
			/// <summary>
			/// Decodes 20 bytes as UTF-32, which gives 5 characters; the table supplies bytes 0 to
			/// 9 and the rest are written at indexes 10 to 19.
			/// </summary>
			public static string BuildUtf32Name()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24376))
				{
									}
				else
				{
					array=new byte[20];
					new byte[10] 
					{ 
						0x4D, 0x00, 0x00, 0x00, 0x54, 0x00, 0x00, 0x00, 
						0x45, 0x00
					}
					.CopyTo(array, 0);
				}
				array[10]=0x00;
				array[11]=0x00;
				array[12]=0x58;
				array[13]=0x00;
				array[14]=0x00;
				array[15]=0x00;
				array[16]=0x54;
				array[17]=0x00;
				array[18]=0x00;
				array[19]=0x00;
				return Encoding.UTF32.GetString(array);
			}
			public static void RunStepTIo()
			{
				RunSixthAction();
			}
			public static void RunStepNst()
			{
				AddOrdinateDimension4();
			}
			/// <summary>
			/// Adds a three-vertex polyline to model space only when gate 24380 is not enabled, the
			/// opposite sense to the spline method above.
			/// </summary>
			public static void AddPolylineToModelSpace2()
			{
								if (!FeatureFlags2.FeatureGate.IsEnabled(24380))
				{
					Database database = 
  						Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  							MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
				BlockTable bTable = 
  					transaction.GetObject(database.BlockTableId, 
  								OpenMode.ForRead) 	as BlockTable;
								BlockTableRecord bTR = 
  					transaction.GetObject(bTable[
  						BlockTableRecord.ModelSpace], 
  										OpenMode.ForWrite) 	as BlockTableRecord;
					Polyline polyline = new 
  					Polyline();
					polyline.SetDatabaseDefaults();
					// The arguments after the point are the bulge and the start and end widths of
					// the segment that starts at this vertex.
					polyline.AddVertexAt(0, new Point2d(010.225, 120.730), 
  						130.180, 231.159, 80.120);
					polyline.AddVertexAt(1, new Point2d(163.300, 086.170), 
  						091.990, 192.160, 179.160);
					polyline.AddVertexAt(2, new Point2d(130.430, 176.241), 
  						005.102, 149.430, 252.700);
							bTR.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, 
  				true);
							transaction.Commit();
					}
				}
			}
			/// <summary>
			/// Decodes 12 bytes as UTF-32 into 3 characters; the 6-byte table covers the first
			/// character and half of the second.
			/// </summary>
			public static string BuildUtf32Code()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24384))
				{
									}
				else
				{
					array=new byte[12];
					new byte[6] 
					{ 
						0x9C, 0x98, 0x00, 0x00, 0x72, 0x82
					}
					.CopyTo(array, 0);
				}
				array[6]=0x00;
				array[7]=0x00;
				array[8]=0x3A;
				array[9]=0x00;
				array[10]=0x00;
				array[11]=0x00;
				return Encoding.UTF32.GetString(array);
			}
			public static void RunStepArg()
			{
				DrawArcLineHatchCircle();
			}
			/// <summary>
			/// An instance method, unlike the others, that goes through RunStepWs4 to reach
			/// AddOrdinateDimension4.
			/// </summary>
			public void RunStepXha()
			{
				RunStepWs4();
			}
			public static void RunStepDqv()
			{
				DrawPolylineAndAlert();
			}
			/// <summary>
			/// Builds a five-vertex polyline, adds it to model space, and only then edits it
			/// further; the edits are saved because the entity is still open for write in an
			/// uncommitted transaction.
			/// </summary>
			public static void AddBulgedPolylineToModelSpace()
			{
								if (!FeatureFlags2.FeatureGate.IsEnabled(24388))
				{
					Database database = 
  						Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  							MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
				BlockTable bTable = 
  					transaction.GetObject(database.BlockTableId, 
  								OpenMode.ForRead) 	as BlockTable;
								BlockTableRecord bTR = 
  					transaction.GetObject(bTable[
  						BlockTableRecord.ModelSpace], 
  										OpenMode.ForWrite) 	as BlockTableRecord;
					Polyline polyline = new 
  					Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(225.224, 144.170), 
  						194.560, 136.300, 114.162);
					polyline.AddVertexAt(1, new Point2d(138.228, 064.173), 
  						089.136, 146.140, 182.177);
					polyline.AddVertexAt(2, new Point2d(100.222, 142.940), 
  						093.149, 225.113, 152.560);
					polyline.AddVertexAt(3, new Point2d(082.152, 249.940), 
  						169.173, 222.216, 210.710);
					polyline.AddVertexAt(4, new Point2d(146.390, 097.760), 
  						024.113, 104.221, 226.202);
							bTR.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, 
  				true);
				// Changes the bulge of the segment that starts at vertex 3, replacing the bulge
				// passed to AddVertexAt above.
				polyline.SetBulgeAt(3, -59.124);
				// Index 5 equals the current vertex count, so this appends a sixth vertex at the
				// end.
				polyline.AddVertexAt(5, new Point2d(28.101, 
				218.243), 34.100, 11.119, 
						133.146);
				// Sets the widths of the segment from vertex 4 to vertex 5, which exists only
				// because of the vertex just appended.
				polyline.SetStartWidthAt(4, 179.25);
				polyline.SetEndWidthAt(4, 228.174);
				// Closing adds a segment from the last vertex back to vertex 0, so the polyline
				// has six segments.
				polyline.Closed = true;
							transaction.Commit();
					}
				}
			}
			public void RunStepWs4()
			{
				AddOrdinateDimension4();
			}
			public static void RunStepLxE()
			{
				AddOrdinateDimension9();
			}
			/// <summary>
			/// Decodes 8 fixed bytes with the encoding that FeatureGate.GetCodePage(170) selects,
			/// so the resulting text depends on that value.
			/// </summary>
			public static string DecodeCodePageText()
			{
				byte[] array =new byte[8] 
				{ 
					0xC8, 0xB7, 0xB6, 0xA8, 0x28, 0x26, 0x45, 0x29
				}
				;
				return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
			}
			/// <summary>
			/// Erases a layer, whose name comes from FeatureGate.GetCodePage(66002), if the layer
			/// exists and Database.Purge still lists it as purgeable; this runs only when gate
			/// 24392 is off.
			/// </summary>
			public static void PurgeNamedLayer()
			{
								if (!FeatureFlags2.FeatureGate.IsEnabled(24392))
				{
					Database database = 
  						Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  							MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
				LayerTable layerTable = 
  					transaction.GetObject(database.LayerTableId, 
  								OpenMode.ForRead) 	as LayerTable;
					string layerName = 
						FeatureFlags2.FeatureGate.GetCodePage(66002);
            		if(layerTable.Has(layerName))
            		{
                		ObjectIdCollection layerList = new 
  							ObjectIdCollection();
                		layerList.Add(layerTable[layerName]);
                		// Purge removes from the collection every id that the drawing still
                		// references, so whatever remains can be erased.
                		database.Purge(layerList);
                		// If the layer is in use, Purge leaves the collection empty and nothing is
                		// committed; the transaction is simply disposed.
                		if(layerList.Count > 0)
                		{
                    		LayerTableRecord ltr = 
  								transaction.GetObject(layerList[0], 
  									OpenMode.ForWrite) 	as LayerTableRecord;
                    		// Commit sits inside the try, so if Erase throws, the change is never
                    		// committed and the transaction aborts when it is disposed.
                    		try
                    		{
								ltr.Erase(true);
                       			transaction.Commit();
                    		}
                    		catch(System.Exception ex)
                    		{
                       			// Shows the exception text after the prefix from GetErrorPrefix
                       			// instead of letting the exception escape the command.
                       			Autodesk.AutoCAD.ApplicationServices.Core.
  									Application.ShowAlertDialog(
  										GetErrorPrefix() + ex.Message);
                    		}
                			}
            				}
						}
				}
			}
			/// <summary>
			/// Sets both font file names on the drawing's current text style, which
			/// database.Textstyle identifies; no feature gate is checked.
			/// </summary>
			public static void SetTextStyleFontFiles()
			{
				Database database = 
  					Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  						MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
					TextStyleTableRecord acTextStyleTableRec = 
  					transaction.GetObject(database.Textstyle, 
  										OpenMode.ForWrite) 	as 
  									TextStyleTableRecord;
					// The big-font path comes from the 108-byte UTF-32 builder and the main font
					// file from the 27-byte UTF-8 builder.
					acTextStyleTableRec.BigFontFileName = 
							BuildFontPathUtf32();
					acTextStyleTableRec.FileName = 
							BuildFontFileNameUtf8();
							transaction.Commit();
				}
			}
			/// <summary>
			/// Prompts the user to select objects through the filter below and reports either the
			/// number selected or a fixed message; this runs only when gate 24396 is off.
			/// </summary>
			public static void SelectEntitiesAndReport2()
			{
								if (!FeatureFlags2.FeatureGate.IsEnabled(24396))
				{
				Editor editor = 
					Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
						MdiActiveDocument.Editor;
				// The selection filter is built from this array: the entity type, then the
				// operator that compares group code 40 with its value.
				TypedValue[] filterlist = new TypedValue[3];
                // Group code 0 matches the entity type name, here the string from
                // GetSelectionFilterValueA.
                filterlist[0] = new TypedValue(
                0, GetSelectionFilterValueA());
                filterlist[1] = new TypedValue(-4, DecodeCodePageFive());
                // Group code 40 is compared with the value 42 by the operator given in the -4
                // entry just before it.
                filterlist[2] = new TypedValue(40, 42);
				SelectionFilter filter = new SelectionFilter(filterlist);
				PromptSelectionResult result = editor.GetSelection(filter);
				// Any other status, such as a cancelled prompt, goes to the else branch and shows
				// the message from GetObjectsSelectedMessage.
				if (result.Status == PromptStatus.OK)
				{
					SelectionSet selectionSet = result.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.
						ShowAlertDialog(
							GetSelectionCountPrefix() + selectionSet.Count.ToString());
					}
				else
				{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.
  						ShowAlertDialog(
  						GetObjectsSelectedMessage());
					}
				}
			}
			/// <summary>
			/// Forwards the type name from GetCircleTypeName so that the selection filter uses it
			/// as its group code 0 value.
			/// </summary>
			public static string GetSelectionFilterValueA()
			{
				return GetCircleTypeName();
			}
			/// <summary>
			/// Adds a three-vertex polyline to model space only when gate 24400 is enabled.
			/// </summary>
			public static void AddConditionalPolylineToModelSpace()
			{
								if (FeatureFlags2.FeatureGate.IsEnabled(24400))
				{
					Database database = 
  						Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  							MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
				BlockTable bTable = 
  					transaction.GetObject(database.BlockTableId, 
  								OpenMode.ForRead) 	as BlockTable;
								BlockTableRecord bTR = 
  					transaction.GetObject(bTable[
  						BlockTableRecord.ModelSpace], 
  										OpenMode.ForWrite) 	as BlockTableRecord;
					Polyline polyline = new 
  					Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(074.340, 139.254), 
  						125.157, 098.600, 184.184);
					polyline.AddVertexAt(1, new Point2d(071.152, 113.114), 
  						121.130, 100.195, 027.800);
					polyline.AddVertexAt(2, new Point2d(253.220, 105.142), 
  						040.174, 146.340, 223.110);
							bTR.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, 
  				true);
							transaction.Commit();
					}
				}
			}
			public static void RunStepGov()
			{
				RunLayerSetupStep();
			}
			public static void RunStepC1M()
			{
				DrawLeaderWithArrow();
			}
			/// <summary>
			/// Decodes 27 bytes as UTF-8; the first 14 come from the table and indexes 14 to 26 are
			/// written one at a time.
			/// </summary>
			public static string BuildFontFileNameUtf8()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24404))
				{
									}
				else
				{
					array=new byte[27];
					new byte[14] 
					{ 
						0x43, 0x3A, 0x2F, 0x41, 0x75, 0x74, 0x6F, 0x43, 
						0x41, 0x44, 0x2F, 0x46, 0x6F, 0x6E
					}
					.CopyTo(array, 0);
				}
				array[14]=0x74;
				array[15]=0x73;
				array[16]=0x2F;
				array[17]=0x69;
				array[18]=0x74;
				array[19]=0x61;
				array[20]=0x6C;
				array[21]=0x69;
				array[22]=0x63;
				array[23]=0x2E;
				array[24]=0x73;
				array[25]=0x68;
				array[26]=0x78;
				return Encoding.UTF8.GetString(array);
			}
			/// <summary>
			/// Decodes three fixed bytes as UTF-8; each byte is below 0x80, so each becomes one
			/// character.
			/// </summary>
			public static string BuildAbcTextUtf8()
			{
				byte[] array =new byte[3] 
				{ 
					0x41, 
					0x42, 
					0x43
				}
				;
				return Encoding.UTF8.GetString(array);
			}
			/// <summary>
			/// Follows the same steps as AddBulgedPolylineToModelSpace with other coordinates: five
			/// vertices, then after the entity is added, a bulge change at vertex 3, a sixth
			/// vertex, widths for segment 4, and closing. It runs when gate 24408 is off.
			/// </summary>
			public static void AddSecondBulgedPolylineToModelSpace()
			{
								if (!FeatureFlags2.FeatureGate.IsEnabled(24408))
				{
					Database database = 
  						Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  							MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
				BlockTable bTable = 
  					transaction.GetObject(database.BlockTableId, 
  								OpenMode.ForRead) 	as BlockTable;
								BlockTableRecord bTR = 
  					transaction.GetObject(bTable[
  						BlockTableRecord.ModelSpace], 
  										OpenMode.ForWrite) 	as BlockTableRecord;
					Polyline polyline = new 
  					Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(222.960, 148.760), 
  						104.253, 018.125, 113.100);
					polyline.AddVertexAt(1, new Point2d(086.600, 199.940), 
  						126.172, 141.730, 004.229);
					polyline.AddVertexAt(2, new Point2d(070.197, 027.161), 
  						206.164, 101.118, 136.248);
					polyline.AddVertexAt(3, new Point2d(236.173, 218.231), 
  						102.180, 103.201, 118.177);
					polyline.AddVertexAt(4, new Point2d(081.340, 074.203), 
  						074.540, 079.830, 155.170);
							bTR.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, 
  				true);
				polyline.SetBulgeAt(3, -45.26);
				polyline.AddVertexAt(5, new Point2d(49.198, 048.109), 
  						025.250, 129.193, 034.790);
				polyline.SetStartWidthAt(4, 131.15);
				polyline.SetEndWidthAt(4, 217.226);
				polyline.Closed = true;
							transaction.Commit();
					}
				}
			}
			public static void RunStepTss()
			{
				DrawLeaderSample();
			}
			/// <summary>
			/// Decodes 12 bytes as UTF-32, giving 3 characters; the table supplies 6 bytes and
			/// indexes 6 to 11 are written below.
			/// </summary>
			public static string BuildDigitsUtf32()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24412))
				{
									}
				else
				{
					array=new byte[12];
					new byte[6] 
					{ 
						0x31, 0x00, 0x00, 0x00, 0x34, 0x00
					}
					.CopyTo(array, 0);
				}
				array[6]=0x00;
				array[7]=0x00;
				array[8]=0x36;
				array[9]=0x00;
				array[10]=0x00;
				array[11]=0x00;
				return Encoding.UTF32.GetString(array);
			}
			public static void RunStepCSU()
			{
				AddLeaderEntity();
			}
			/// <summary>
			/// Builds 56 bytes, 28 from the table and 28 written at indexes 28 to 55, and decodes
			/// them with the encoding selected by FeatureGate.GetCodePage(52).
			/// </summary>
			public static string BuildSelectionMessageText()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24416))
				{
									}
				else
				{
					array=new byte[56];
					new byte[28] 
					{ 
						0x4E, 0x00, 0x75, 0x00, 0x6D, 0x00, 0x62, 0x00, 
						0x65, 0x00, 0x72, 0x00, 0x20, 0x00, 0x6F, 0x00, 
						0x66, 0x00, 0x20, 0x00, 0x6F, 0x00, 0x62, 0x00, 
						0x6A, 0x00, 0x65, 0x00
					}
					.CopyTo(array, 0);
				}
				array[28]=0x63;
				array[29]=0x00;
				array[30]=0x74;
				array[31]=0x00;
				array[32]=0x73;
				array[33]=0x00;
				array[34]=0x20;
				array[35]=0x00;
				array[36]=0x73;
				array[37]=0x00;
				array[38]=0x65;
				array[39]=0x00;
				array[40]=0x6C;
				array[41]=0x00;
				array[42]=0x65;
				array[43]=0x00;
				array[44]=0x63;
				array[45]=0x00;
				array[46]=0x74;
				array[47]=0x00;
				array[48]=0x65;
				array[49]=0x00;
				array[50]=0x64;
				array[51]=0x00;
				array[52]=0x3A;
				array[53]=0x00;
				array[54]=0x20;
				array[55]=0x00;
				return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
			}
			public static void RunStepQBR()
			{
				AddOrdinateDimension();
			}
			public static void RunStepDyy()
			{
				ImportLayerState2();
			}
			/// <summary>
			/// Writes the same bytes as BuildFontFileNameUtf8; it differs only in being controlled
			/// by gate 24420 instead of 24404.
			/// </summary>
			public static string BuildFontFileNameUtf8Alt()
			{
								byte[] array = default(byte[]);
				if (FeatureFlags2.FeatureGate.IsEnabled(24420))
				{
									}
				else
				{
					array=new byte[27];
					new byte[14] 
					{ 
						0x43, 0x3A, 0x2F, 0x41, 0x75, 0x74, 0x6F, 0x43, 
						0x41, 0x44, 0x2F, 0x46, 0x6F, 0x6E
					}
					.CopyTo(array, 0);
				}
				array[14]=0x74;
				array[15]=0x73;
				array[16]=0x2F;
				array[17]=0x69;
				array[18]=0x74;
				array[19]=0x61;
				array[20]=0x6C;
				array[21]=0x69;
				array[22]=0x63;
				array[23]=0x2E;
				array[24]=0x73;
				array[25]=0x68;
				array[26]=0x78;
				return Encoding.UTF8.GetString(array);
			}
			/// <summary>
			/// Runs the same purge-and-erase steps as PurgeNamedLayer, but only when gate 24424 is
			/// enabled, takes the layer name from GetAbcUtf7Text and builds its error text with
			/// GetErrorPrefixUtf16.
			/// </summary>
			public static void PurgeNamedLayerAlt()
			{
								if (FeatureFlags2.FeatureGate.IsEnabled(24424))
				{
					Database database = 
  						Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  							MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
				LayerTable layerTable = 
  					transaction.GetObject(database.LayerTableId, 
  								OpenMode.ForRead) 	as LayerTable;
					string layerName = 
						GetAbcUtf7Text();
            		if(layerTable.Has(layerName))
            		{
                		ObjectIdCollection layerList = new 
  							ObjectIdCollection();
                		layerList.Add(layerTable[layerName]);
                		database.Purge(layerList);
                		if(layerList.Count > 0)
                		{
                    		LayerTableRecord ltr = 
  								transaction.GetObject(layerList[0], 
  									OpenMode.ForWrite) 	as LayerTableRecord;
                    		try
                    		{
								ltr.Erase(true);
                       			transaction.Commit();
                    		}
                    		catch(System.Exception ex)
                    		{
                       			Autodesk.AutoCAD.ApplicationServices.Core.
  									Application.ShowAlertDialog(
  										GetErrorPrefixUtf16() + ex.Message);
                    		}
                			}
            				}
						}
				}
			}
			/// <summary>
			/// Matches SetTextStyleFontFiles except that the main font file name comes from
			/// BuildFontFileNameUtf8Alt, which yields the same bytes.
			/// </summary>
			public static void SetTextStyleFontFilesAlt()
			{
				Database database = 
  					Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
  						MdiActiveDocument.Database;
				using (Transaction transaction = 
  					database.TransactionManager.
  						StartTransaction())
				{
					TextStyleTableRecord acTextStyleTableRec = 
  					transaction.GetObject(database.Textstyle, 
  										OpenMode.ForWrite) 	as 
  									TextStyleTableRecord;
					acTextStyleTableRec.BigFontFileName = 
							BuildFontPathUtf32();
					acTextStyleTableRec.FileName = 
							BuildFontFileNameUtf8Alt();
							transaction.Commit();
				}
			}
			/// <summary>
			/// Decodes the same three bytes as BuildAbcTextUtf8, here with UTF-7; bytes in this
			/// range decode to one character each under UTF-7 as well.
			/// </summary>
			public static string BuildAbcTextUtf7()
			{
				byte[] array =new byte[3] 
				{ 
					0x41, 
					0x42, 
					0x43
				}
				;
				return Encoding.UTF7.GetString(array);
			}
			/// <summary>
			/// RunStepNst, RunStepWs4 and this method all end in AddOrdinateDimension4.
			/// </summary>
			public static void RunStepM4r()
			{
				AddOrdinateDimension4();
			}
		}
}
