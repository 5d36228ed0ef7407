/*
 * Holds one room use row with a code, a norm id, a text and a state, each bound to a column of
 * DataProviderRoomUse through the collection. It also serves as the base of DataObjectRoomCode.
 */
using CutilDotNet.Translation;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataObjectRoomUse : DataObjectTableCad
	{
		public readonly DataFieldString Code;

		public readonly DataFieldInteger NormId;

		public readonly DataFieldString Text;

		public readonly DataFieldInteger State;

		public DataObjectRoomUse(DataCollectionRoomUse dataCollectionRoomUse) : base(dataCollectionRoomUse)
		{
			this.Code = new DataFieldString(this, dataCollectionRoomUse.DataProviderRoomUse.Code);
			this.NormId = new DataFieldInteger(this, dataCollectionRoomUse.DataProviderRoomUse.NormId);
			this.Text = new DataFieldString(this, dataCollectionRoomUse.DataProviderRoomUse.Text);
			this.State = new DataFieldInteger(this, dataCollectionRoomUse.DataProviderRoomUse.State);
		}

		/// <summary>
		/// Returns false at the first difference, or for a null obj or another row type.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectRoomUse dataObjectRoomUse = obj as DataObjectRoomUse;
			if (dataObjectRoomUse == null)
			{
				return false;
			}
			if (this.Code.Value != dataObjectRoomUse.Code.Value)
			{
				return false;
			}
			if (this.NormId.Value != dataObjectRoomUse.NormId.Value)
			{
				return false;
			}
			// Both texts pass through TrtMsg.TranslateText before they are compared. Two rows
			// therefore count as equal whenever the translated results match, even if the stored
			// texts differ.
			if (TrtMsg.TranslateText(this.Text.Value) != TrtMsg.TranslateText(dataObjectRoomUse.Text.Value))
			{
				return false;
			}
			if (this.State.Value != dataObjectRoomUse.State.Value)
			{
				return false;
			}
			return true;
		}
	}
}
