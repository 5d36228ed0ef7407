using System.Collections.Generic;

namespace ArCalcCad.ExportData
{
	public class ValueKindFilterList: List<int>
	{
		/// <summary>
		/// Value kind filter comparison.
		/// The object must have ALL the value kinds listed in the list.
		/// </summary>
		public bool Filter(CadObjectMod cadObjectMod)
		{
			bool			retval = false;
			
			// A null object fails; an empty list passes every non-null object.
			if((retval = (cadObjectMod != null)) == true)
			{
				foreach(int id in this)
				{
					if(cadObjectMod.HasValue(id) == false)
					{
						retval = false;
						break;
					}
				}
			}
			
			return retval;
		}
	}

	#region AttributFilter
	public class AttributeFilter
	{
		public int AttributeId { get; set; }

		public List<string> AttributeValueList { get; } = new List<string>();

		public AttributeFilter(int attributeId)
		{
			AttributeId = attributeId;
		}

		/// <summary>
		/// With no values listed, having the attribute is enough; otherwise its value must be one
		/// of the listed values.
		/// </summary>
		public bool Filter(CadObjectMod cadObjectMod)
		{
			bool			retval = false;

			if(cadObjectMod != null)
			{
				CadObjectAttributeMod		theAttributeMod = cadObjectMod.GetAttribute(AttributeId);

				if((retval = (theAttributeMod != null)) == true)
				{
					// Contains compares strings exactly, so case and whitespace must match.
					if(AttributeValueList != null && AttributeValueList.Count > 0)
						retval = AttributeValueList.Contains(theAttributeMod.Value);
				}
			}

			return retval;
		}
	}

	public class AttributeFilterList: List<AttributeFilter>
	{
		public void Add(int attributeId)
		{
			this.Add(new AttributeFilter(attributeId));
		}

		/// <summary>
		/// Attribute filter comparison.
		/// The object must have ALL the attributes listed in the list with one of the values listed in the list.
		/// </summary>
		public bool Filter(CadObjectMod cadObjectMod)
		{
			// An empty list accepts any non-null object, but null is always rejected.
			bool			retval = false;
			
			if((retval = (cadObjectMod != null)) == true)
			{
				foreach(AttributeFilter filter in this)
				{
					if(filter.Filter(cadObjectMod) == false)
					{
						retval = false;
						break;
					}
				}
			}

			return retval;
		}
	}
	#endregion
}
