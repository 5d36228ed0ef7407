/*
 * Extends the room use row with an integer Type column from DataProviderRoomCode. Two rows are
 * equal only if the room use checks pass, including the translated text comparison, and the other
 * object is a room code with the same Type.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using System;

namespace arDotNet.Provider.Cad
{
	public class DataObjectRoomCode : DataObjectRoomUse
	{
		public readonly DataFieldInteger Type;

		public DataObjectRoomCode(DataCollectionRoomCode dataCollectionRoomCode) : base(dataCollectionRoomCode)
		{
			this.Type = new DataFieldInteger(this, dataCollectionRoomCode.DataProviderRoomCode.Type);
		}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectRoomCode dataObjectRoomCode = obj as DataObjectRoomCode;
			if (dataObjectRoomCode == null)
			{
				return false;
			}
			if (this.Type.Value != dataObjectRoomCode.Type.Value)
			{
				return false;
			}
			return true;
		}
	}
}
