/*
 * Describes which CAD objects an export selects and checks objects against that description.
 * ObjectInformation keeps a kind id per generation (object, parent, grandparent,
 * great-grandparent), a related kind, requirements on being top-level and on the relation, an
 * image flag, and value-kind and attribute filters. ObjectInformationList finds the first entry
 * whose kind matches an object and tells whether any entry wants images. Growing an entry's
 * generation list also grows the shared ExportDataTable.GenerationPrefixList.
 */
using System.Collections.Generic;

namespace ArCalcCad.ExportData
{
	public class ObjectKindInfo
	{
		public bool Include { get; set; }

		public int ObjectKindId { get; set; }
	}

	public class ObjectInformation
	{
		public enum eRequirement
		{
			REQUIRED,
			OPTIONAL,
			FORBIDDEN
		}

		/// <summary>
		/// The object itself is GenerationList[0], and the three ancestor properties use indexes 1
		/// to 3, which exist because the constructor ensures four entries.
		/// </summary>
		public int ObjectKindId
		{
			get { return GenerationList[0].ObjectKindId; }
			set { GenerationList[0].ObjectKindId = value; }
		}

		public ObjectKindInfo Parent
		{
			get { return GenerationList[1]; }
		}

		public ObjectKindInfo GrandParent
		{
			get { return GenerationList[2]; }
		}

		public ObjectKindInfo GreatGrandParent
		{
			get { return GenerationList[3]; }
		}

		public ObjectKindInfo Related { get; } = new ObjectKindInfo();
			
		public List<ObjectKindInfo> GenerationList { get; } = new List<ObjectKindInfo>();

		private int InitialGenerationCount { get; } = 4;

		public eRequirement MainObjectRequirement { get; set; } = eRequirement.OPTIONAL;

		public eRequirement RelationRequirement { get; set; } = eRequirement.OPTIONAL;

		public bool Image { get; set; } = false;

		public ValueKindFilterList ValueKindFilterList { get; } = new ValueKindFilterList();

		public AttributeFilterList AttributeFilterList{ get; } = new AttributeFilterList();

		public ObjectInformation()
		{
			this.EnsureGenerationCount(InitialGenerationCount);
			GenerationList[0].Include = true;
		}
		
		public ObjectInformation(int objectKindId)
			: this()
		{
			GenerationList[0].ObjectKindId = objectKindId;
		}

		public ObjectInformation Clone(int objectKindId)
		{
			ObjectInformation		retval = new ObjectInformation();

			retval.EnsureGenerationCount(GenerationList.Count);

			for(int i = 0; i < GenerationList.Count; i++)
			{
				retval.GenerationList[i].Include = GenerationList[i].Include;
				retval.GenerationList[i].ObjectKindId = (i == 0 ? objectKindId : GenerationList[i].ObjectKindId);
			}

			retval.Related.Include = Related.Include;
			retval.Related.ObjectKindId = Related.ObjectKindId;
			retval.MainObjectRequirement = MainObjectRequirement;
			retval.RelationRequirement = RelationRequirement;
			retval.Image = Image;

			// The filter lists are filled by AddRange, so the clone holds the same AttributeFilter
			// objects as the source, and changing one's value list changes both.
			retval.ValueKindFilterList.AddRange(this.ValueKindFilterList);
			retval.AttributeFilterList.AddRange(this.AttributeFilterList);

			return retval;
		}

		public bool Filter(CadObjectMod cadObjectMod)
		{
			if(cadObjectMod == null)
				return false;

			bool				isMainObject = (cadObjectMod.ParentId == 0);

			if(MainObjectRequirement == eRequirement.REQUIRED && isMainObject == false)
				return false;

			if(MainObjectRequirement == eRequirement.FORBIDDEN)
			{
				if(isMainObject == true)
					return false;
			}

			CadObjectMod	thisObject = cadObjectMod;

			// A kind id of 0 matches anything, even a missing ancestor, while a nonzero id needs
			// an object of that kind at that depth. Example: side cut and stair kinds at
			// generations 0 and 1, with 0 above them, pass a side cut whose parent is a stair,
			// whatever lies higher.
			for(int generationCount = 0; generationCount < GenerationList.Count; generationCount++)
			{
				if(GenerationList[generationCount].ObjectKindId != 0)
				{
					if(thisObject == null || thisObject.ObjectKindId != GenerationList[generationCount].ObjectKindId)
						return false;
				}

				thisObject = thisObject?.GetParent();
			}

			if(this.ValueKindFilterList.Filter(cadObjectMod) == false || this.AttributeFilterList.Filter(cadObjectMod) == false)
				return false;

			// OPTIONAL skips the lookup. Otherwise a missing related object passes only for
			// FORBIDDEN, and a present one only for REQUIRED.
			if(RelationRequirement == eRequirement.OPTIONAL)
				return true;
			
			if(cadObjectMod.GetRelObject(Related.ObjectKindId) == null)
				return (RelationRequirement == eRequirement.FORBIDDEN);
			
			return (RelationRequirement == eRequirement.REQUIRED);
			
		}

		/// <summary>
		/// Only grows the list and never shrinks it.
		/// </summary>
		public void EnsureGenerationCount(int minCount)
		{
			while(GenerationList.Count < minCount)
				GenerationList.Add(new ObjectKindInfo());

			ExportDataTable.GenerationPrefixList.EnsureCount(GenerationList.Count);
		}
	}

	public class ObjectInformationList: List<ObjectInformation>
	{
		public bool IncludeImages()
		{
			ObjectInformation	objectInformation = this.Find(delegate(ObjectInformation o) { return o.Image; });

			return (objectInformation?.Image == true);
		}

		public bool GetObjectInformation(CadObjectMod cadObjectMod, out ObjectInformation objectInformation)
		{
			objectInformation = null;
			
			if(cadObjectMod != null)
			{
				foreach(ObjectInformation information in this)
				{
					// Matches on the generation 0 kind only, so the first entry for a kind wins; a
					// null object or no match gives false and a null entry.
					if(information.ObjectKindId == cadObjectMod.ObjectKindId)
					{
						objectInformation = information;
						break;
					}
				}
			}

			return (objectInformation != null);
		}
	}
}
