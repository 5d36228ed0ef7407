/*
 * Produces the stair report for the report name "Treppen" from stair side cut generation objects
 * whose parent is a stair generation object and which carry a type-of-stairs attribute. As in the
 * sewer table, the constructor maps attribute value names to neutral names and neutral names to
 * sort numbers, here 1 to 4. Each row gets the neutral type and sort, the slope angle in degrees,
 * the two diagonals stretched to the slope, and translated outside or inside text. There is no
 * fallback type: an unlisted stair type makes the fill return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
	public class ExportStairDataTable: ExportObjectDataTable
	{
		protected const string		cNeutralTypeColumnName = "NeutralType";
	
		protected const string		cNeutralTypeSortColumnName = "NeutralTypeSort";

		protected const string		cAngleColumnName = "Angle";
	
		protected const string		cCheekDiagonal1ColumnName = "CheekDiagonal1";

		protected const string		cCheekDiagonal2ColumnName = "CheekDiagonal2";


		protected const string		cOutsideTextColumnName = "OutsideText";
		


		private Dictionary<string, string>		neutralTypeDict_;
		private Dictionary<string, int>			neutralTypeSortDict_;

		public ExportStairDataTable(string reportName)
			: base(reportName)
		{
			neutralTypeDict_ = new Dictionary<string, string>();
			neutralTypeSortDict_ = new Dictionary<string, int>();

			AddToNeutralTypeDict(CadAttributeValMod.cAttributeValStairsStraight, 1);
			AddToNeutralTypeDict(CadAttributeValMod.cAttributeValStairsTurning, 2);
			AddToNeutralTypeDict(CadAttributeValMod.cAttributeValStairsSpiral, 3);
			AddToNeutralTypeDict(CadAttributeValMod.cAttributeValStairsCurved, 4);
		}

		#region private methods
		private void AddToNeutralTypeDict(int id, int sort)
		{
			CadAttributeValMod		attributeValMod = CadAttributeValBroker.GetAttributeValById(id);
		
			neutralTypeDict_.Add(attributeValMod.Name, attributeValMod.NeutralName);
			neutralTypeSortDict_.Add(attributeValMod.NeutralName, sort);
		}
		#endregion

		#region public overrides
		public override void Initialize()
		{
			base.Initialize();

			switch(ReportName)
			{
				case "Treppen":
					Initialized = true;
					break;

				default:
					break;
			}
		}
		#endregion
		#region protected overrides
		protected override bool InitializeObjectInformationList()
		{
			if(ReportName == "Treppen")
			{
				ObjectInformation		objectInformation = new ObjectInformation(CadObjectModBroker.cStairSideCutGenerationKindId);

				objectInformation.Parent.Include = true;
				// A nonzero parent kind makes ObjectInformation.Filter require the direct parent
				// to be a stair generation object.
				objectInformation.Parent.ObjectKindId = CadObjectModBroker.cStairGenerationKindId;
				objectInformation.AttributeFilterList.Add(ARRes.StringResMgr.cStringIdTypeOfStairs);

				this.ObjectInformationList.Add(objectInformation);
			}

			return (ObjectInformationList.Count > 0);
		}

		protected override bool AddExtraColumns(DataTable dataTable)
		{
			bool						retval = base.AddExtraColumns(dataTable);
		
			if(retval == true)
			{
				AddColumn(dataTable, cNeutralTypeColumnName, typeof(string));
				AddColumn(dataTable, cNeutralTypeSortColumnName, typeof(int));
				AddColumn(dataTable, cAngleColumnName, typeof(double));
				AddColumn(dataTable, cCheekDiagonal1ColumnName, typeof(double));
				AddColumn(dataTable, cCheekDiagonal2ColumnName, typeof(double));
				AddColumn(dataTable, cOutsideTextColumnName, typeof(string));
			}

			return retval;
		}

		/// <summary>
		/// Returns false when the base fill fails, when the type-of-stairs value (read as "none" if
		/// missing) is not in the name lookup, or when its neutral name has no sort; in those cases
		/// none of this class's columns is set.
		/// </summary>
		protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
		{
			bool						retval = false;
			string						stairType = null;

			if(base.FillExtraColumns(dataRow, cadObjectMod) == true && neutralTypeDict_.TryGetValue(cadObjectMod.GetAttributeValue(ARRes.StringResMgr.cStringIdTypeOfStairs, "none"), out stairType) == true)
			{
				int						stairSort;

				if((retval = neutralTypeSortDict_.TryGetValue(stairType, out stairSort)) == true)
				{
					double			stairHeight = cadObjectMod.GetValue(CadObjectValueMod.cStufenhoehe_m, 0.0);
					double			stairLength = cadObjectMod.GetValue(CadObjectValueMod.cStufenlaenge_m, 0.0);

					SetValue(dataRow, cNeutralTypeColumnName, stairType);
					SetValue(dataRow, cNeutralTypeSortColumnName, stairSort);

					// The product is positive only when height and length have the same sign and
					// neither is zero, which keeps the division by length from hitting zero;
					// otherwise the angle and diagonal columns stay unset. Another example: height
					// 0.18 and length 0.27 give about 33.7°, with a cosine of about 0.832, so a
					// diagonal of 3.0 becomes about 3.61.
					double				stairProjection = stairHeight * stairLength;

					if(stairProjection > 0)
					{
						// Example: step height 0.2 and step length 0.2 give atan(1), so 45° and each
						// diagonal divided by about 0.707. Cos is positive here, since atan stays
						// within ±90°.
						double			stairAngle = Math.Atan(stairHeight / stairLength);
						double			stairCos = Math.Cos(stairAngle);

						SetValue(dataRow, cAngleColumnName, stairAngle * 180 / Math.PI);
						SetValue(dataRow, cCheekDiagonal1ColumnName, cadObjectMod.GetValue(CadObjectValueMod.cDiagonale1_m, 0.0) / stairCos);
						SetValue(dataRow, cCheekDiagonal2ColumnName, cadObjectMod.GetValue(CadObjectValueMod.cDiagonale2_m, 0.0) / stairCos);
					}

					// With no outside attribute the null-conditional yields null, which does not
					// equal the outer id, so such a stair is written as inside.
					if(cadObjectMod.GetAttribute(ARRes.StringResMgr.cStringIdOutside)?.AttributeValId == CadAttributeValMod.cAttributeValOuterId)
					{
						SetValue(dataRow, cOutsideTextColumnName, TrtMsg.TranslateText("CAD#6879#außen"));
					}
					else
					{
						SetValue(dataRow, cOutsideTextColumnName, TrtMsg.TranslateText("CAD#6880#innen"));
					}
				}
			}

			return retval;
		}
		#endregion
	}
}
