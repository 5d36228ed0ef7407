/*
 * Adds a bitmap as a picture to a worksheet through the Open XML SDK, as an extension method on
 * WorksheetPart. InsertBitmap first makes sure the sheet has a DrawingsPart, a Drawing element
 * linking to it and a WorksheetDrawing root. It then stores the bitmap, re-encoded as JPEG, in a
 * new ImagePart of that drawings part. It builds a Picture whose Blip embeds the image part's
 * relationship id, wraps it in an absolute, one-cell or two-cell anchor chosen by anchorType, and
 * appends the anchor to the WorksheetDrawing. For the absolute anchor, posX, posY, width and
 * height go into Position and Extent; for the cell anchors, posX and posY are column and row
 * markers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
	/// <summary>
	/// ワークシート部品の拡張メソッドクラス
	/// </summary>
	public static class ExcelWorksheetPart
	{

		/// <summary>
		/// ワークシートに画像を挿入する
		/// </summary>
		/// <param name="worksheetPart">ワークシート部品</param>
		/// <param name="bitmap">挿入する画像</param>
		/// <param name="anchorType">配置の種類</param>
		/// <param name="posX">X位置または列</param>
		/// <param name="posY">Y位置または行</param>
		/// <param name="width">幅または列数</param>
		/// <param name="height">高さまたは行数</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public static bool InsertBitmap(this WorksheetPart worksheetPart, Bitmap bitmap, Excel.eAnchorType anchorType, long posX, 
			long posY, long width, long height)
		{
			// If either argument is null, the method returns false without touching the package;
			// ret later also carries the result of the anchor-type branch.
			bool ret = worksheetPart != null && bitmap != null;

			if (ret)
			{
				// (a) worksheetDrawingを取得または新規作成する
				DrawingsPart drawingsPart = null;
				// An existing drawings part is reused, so all pictures of one sheet end up in the
				// same WorksheetDrawing; only the first picture adds the part.
				if (worksheetPart.DrawingsPart == null)
				{
					// DrawingsPartの新規作成
					drawingsPart = worksheetPart.AddNewPart<DrawingsPart>();
				}
				else
				{
					// DrawingsPartの取得
					drawingsPart = worksheetPart.DrawingsPart;
				}

				// The sheet's Drawing element points to the drawings part by relationship id; it
				// is added only when absent, so repeated calls do not add a second link.
				if (!worksheetPart.Worksheet.ChildElements.OfType<DocumentFormat.OpenXml.Spreadsheet.Drawing>().Any())
				{
					// Drawingオブジェクトについて
					DocumentFormat.OpenXml.Spreadsheet.Drawing sheetDrawing = new DocumentFormat.OpenXml.Spreadsheet.Drawing
								{ Id = new StringValue(worksheetPart.GetIdOfPart(drawingsPart))};

					// WorksheetPartにDrawingオブジェクトを追加する
					worksheetPart.Worksheet.Append(sheetDrawing);
				}

				// A newly added drawings part has no root element yet, and the anchor appended
				// below would have nowhere to go without one.
				if (drawingsPart.WorksheetDrawing == null)
				{
					// DrawingsPartにWorksheetDrawingを初期化する
					drawingsPart.WorksheetDrawing = new DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing();
				}
				DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing worksheetDrawing = drawingsPart.WorksheetDrawing;
				// WorksheetDrawingのDescendants<NonVisualDrawingProperties>()を取得し,ID番号の重複回避に利用する

				// (b)  画像ファイルを追加定義し,relationship id(WorksheetDrawingのdrawing idになる)を取得する
				ImagePart imagePart = drawingsPart.AddImagePart(ImagePartType.Jpeg);

				// Bitmap.Save leaves the stream position at its end, so the position is reset to 0
				// before FeedData reads the stream into the image part.
				using (MemoryStream memoryStream = new MemoryStream())
				{
					// C#画像データをOpenXml.ImagePartのFeedDataメソッド引数に合うようストリームに書き出して渡している
					bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
					memoryStream.Position = 0;
					imagePart.FeedData(memoryStream);
				}

				// (c) WorksheetDrawingにPictureを定義する
				// NonVisualDrawingPropertiesを定義する
				// ID番号の重複を避けて新規の番号を決定
				IEnumerable<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties> nvdProperties = worksheetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>();
				// The new id is one more than the largest id already in this drawing, or 1 for the
				// first picture; for example, existing ids 1 and 3 give 4, named "Picture 4", and
				// gaps are not reused.
				uint maxDrawingId = (uint)((nvdProperties.Count() > 0) ? nvdProperties.Max(p => p.Id.Value) + 1 : 1);
				DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties nonVisualProperties = new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties
				{
					Id = new UInt32Value(maxDrawingId),
					Name = new StringValue(string.Format("Picture {0}", maxDrawingId)),
					Description = new StringValue("")
				};

				// NonVisualPictureDrawingPropertiesを定義する
				PictureLocks picLocks = new PictureLocks
				{
					NoChangeAspect = new BooleanValue(true),
					NoChangeArrowheads = new BooleanValue(true)
				};
				DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureDrawingProperties nonVisualPictureDrawingProperties = new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureDrawingProperties
				{
					PictureLocks = picLocks
				};

				// NonVisualPicturePropertiesを定義する
				DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureProperties nonVisualPictureProperties = new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureProperties
				{
					NonVisualDrawingProperties = nonVisualProperties,
					NonVisualPictureDrawingProperties = nonVisualPictureDrawingProperties
				};

				// Stretchを定義する
				Stretch stretch = new Stretch()
				{
					FillRectangle = new FillRectangle()
				};

				// Blipを定義する
				Blip blip = new Blip()
				{
					Embed = new StringValue(drawingsPart.GetIdOfPart(imagePart)),
					CompressionState = BlipCompressionValues.Print
				};

				// BlipFillを定義する
				DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill blipFill = new DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill
				{
					Blip = blip,
					SourceRectangle = new SourceRectangle()
				};                   
				// The Stretch with an empty FillRectangle scales the image to fill the picture's
				// frame.
				blipFill.Append(stretch); // striretchをblipFillに追加する
				
				// prstGeom及びshapePropertiesについて
				PresetGeometry presetGeometry = new PresetGeometry
				{
					Preset = ShapeTypeValues.Rectangle,
					AdjustValueList = new AdjustValueList()
				};

				DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeProperties shapeProperties = new DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeProperties
				{
					BlackWhiteMode = BlackWhiteModeValues.Auto
				};
				// The preset rectangle geometry with no fill gives the picture a plain rectangular
				// frame with no background.
				shapeProperties.Append(presetGeometry);
				shapeProperties.Append(new NoFill());

				// Drawing部品PictureオブジェクトにNonVisualPictureProperties,ShapeProperties,BlipFillを加える
				DocumentFormat.OpenXml.Drawing.Spreadsheet.Picture picture = new DocumentFormat.OpenXml.Drawing.Spreadsheet.Picture
				{
					NonVisualPictureProperties = nonVisualPictureProperties,
					ShapeProperties = shapeProperties,
					BlipFill = blipFill
				};

				// WorkSheet内の配置位置がabsolute指定の場合
				if (anchorType == Excel.eAnchorType.AbsoluteAnchor)
				{
					// 位置
					DocumentFormat.OpenXml.Drawing.Spreadsheet.Position position = new DocumentFormat.OpenXml.Drawing.Spreadsheet.Position
					{
						X = new Int64Value(posX),
						Y = new Int64Value(posY)
					};
					// 長さ
					Int64Value cx = new Int64Value(width);
					Int64Value cy = new Int64Value(height);
					// The same width and height feed both the Transform2D extents and the anchor's
					// Extent, so the two size descriptions agree.
					Extents extents = new Extents
					{
						Cx = cx,
						Cy = cy
					};
					// オフセットと長さについて
					Offset offset = new DocumentFormat.OpenXml.Drawing.Offset
					{
						X = 0,
						Y = 0
					};
					// The transform offset stays at zero because placement on the sheet comes from
					// the anchor's Position.
					Transform2D transform2D = new DocumentFormat.OpenXml.Drawing.Transform2D
					{
						Offset = offset,
						Extents = extents
					};
					// ShapeProperties内のTransform2DをDrawing.PictureのShapePropertiesに加える
					shapeProperties.Transform2D = transform2D;

					// Spreadsheet Drawing(ドローイング)のセルの編集状態とサイズに関する情報を有するAnchorPointを定義する
					DocumentFormat.OpenXml.Drawing.Spreadsheet.AbsoluteAnchor absoluteAnchor = new DocumentFormat.OpenXml.Drawing.Spreadsheet.AbsoluteAnchor
					{
						Position = position,
						Extent = new DocumentFormat.OpenXml.Drawing.Spreadsheet.Extent
						{
							Cx = transform2D.Extents.Cx,
							Cy = transform2D.Extents.Cy
						}
					};
					// ClientData is appended after the picture, as the last child of the anchor.
					absoluteAnchor.Append(picture);
					absoluteAnchor.Append(new ClientData());

					// WorksheetDrawing内にAnchorPointをDescendantsとして加える.nonvisualproperties属性を加えた
					worksheetDrawing.Append(absoluteAnchor);
				}
				else if (anchorType == Excel.eAnchorType.OneCellAnchor)
				{
					// OneCellAnchor

					// 配置を指定する参照点と左上と右下のそれぞれの反対側の位置からのオフセット
					DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker fromMarker = new DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker
					{
						ColumnId = new ColumnId(posX.ToString()),
						ColumnOffset = new ColumnOffset("0"),
						RowId = new RowId(posY.ToString()),
						RowOffset = new RowOffset("0")
					};

					// Only the top-left corner is tied to the cell at column posX, row posY, with
					// zero offsets; the size comes from width and height as an extent, not from a
					// cell count.
					Int64Value cx = new Int64Value(width);
					Int64Value cy = new Int64Value(height);

					Extents extents = new Extents
					{
						Cx = cx,
						Cy = cy
					};
					DocumentFormat.OpenXml.Drawing.Spreadsheet.Extent extent = new DocumentFormat.OpenXml.Drawing.Spreadsheet.Extent
					{
						Cx = extents.Cx,
						Cy = extents.Cy
					};

					OneCellAnchor oneCellAnchor = new OneCellAnchor
					{
						FromMarker = fromMarker,
						Extent = extent
					};
					oneCellAnchor.Append(picture);
					oneCellAnchor.Append(new ClientData());
					worksheetDrawing.Append(oneCellAnchor);
				}
				else if (anchorType == Excel.eAnchorType.TwoCellAnchor)
				{
					// TwoCellAnchor

					// 配置を指定する参照点と左上と右下のそれぞれの反対側の位置からのオフセット
					DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker fromMarker = new DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker
					{
						ColumnId = new ColumnId(posX.ToString()),
						ColumnOffset = new ColumnOffset("0"),
						RowId = new RowId(posY.ToString()),
						RowOffset = new RowOffset("0")
					};

					// The lower-right marker is the start plus width and height; for example, posX
					// 2, posY 5, width 3 and height 4 give a span from column 2, row 5 to column
					// 5, row 9.
					DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker toMarker = new DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker
					{
						ColumnId = new ColumnId((posX + width).ToString()),
						ColumnOffset = new ColumnOffset("0"),
						RowId = new RowId((posY + height).ToString()),
						RowOffset = new RowOffset("0")
					};

					// EditAs TwoCell makes the picture move and resize with the cells between its
					// two markers.
					TwoCellAnchor twoCellAnchor = new TwoCellAnchor
					{
						EditAs = EditAsValues.TwoCell,
						FromMarker = fromMarker,
						ToMarker = toMarker
					};
					twoCellAnchor.Append(picture);
					twoCellAnchor.Append(new ClientData());
					worksheetDrawing.Append(twoCellAnchor);
				}
				else
				{
					// Any other anchor type returns false, but the drawings part, Drawing link and
					// image part added above remain in the package.
					ret = false;
				}
			}
			return ret;
		}
	}

}
