using System.ComponentModel;

namespace cadUIDotNet.Property
{
	/// <summary>
	/// Editor of an integer row; editing, range check and the percent slider are the value base's.
	/// </summary>
	[ToolboxItem(false)]
	public class UserControlPropertyValueInteger : UserControlPropertyValueBase
	{
		public UserControlPropertyValueInteger() : base()
		{
			Name = "UserControlPropertyValueInteger";
		}
	}

	/// <summary>
	/// Editor of a floating-point row; the text shown and parsed is the data's ValueAsString.
	/// </summary>
	[ToolboxItem(false)]
	public class UserControlPropertyValueFloat : UserControlPropertyValueBase
	{
		public UserControlPropertyValueFloat() : base()
		{
			Name = "UserControlPropertyValueFloat";
		}
	}
}
