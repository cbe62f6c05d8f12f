/*
 * Holds an identified, serializable family entry that is either a single named family or a group
 * with a list of child families. Both public constructors chain to the private one, which stores
 * the id, visibility and item type and creates the child list only for the Group type. Each public
 * constructor then sets the name, either from the given string or from the group-name enum's text,
 * with NONE as the group name for the string form. GroupId and IsGroup are both derived from the
 * item type.
 */
namespace Belmerex.BaseTypes
{
	using System;
	using System.Collections.Generic;
	
	[Serializable]
	public class BaseBrandingFamily
	{
		private string familyName;
		private int id;
		private bool isVisible;
		private SphereItemType sphereItemType;
		private List<BaseBrandingFamily> groupFamilies;
		private FamilyGroupName familyGroupName;

		public BaseBrandingFamily(int id, bool isVisible, string familyName, SphereItemType sphereItemType) : this(id, isVisible, sphereItemType)
		{
			this.familyName = familyName;
			this.familyGroupName = FamilyGroupName.NONE;
		}

		public BaseBrandingFamily(int id, bool isVisible, FamilyGroupName familyGroupName, SphereItemType sphereItemType) : this(id, isVisible, sphereItemType)
		{
			this.familyName = familyGroupName.ToString();
			this.familyGroupName = familyGroupName;
		}

		private BaseBrandingFamily(int id, bool isVisible, SphereItemType sphereItemType)
		{
			this.id = id;
			this.isVisible = isVisible;
			this.sphereItemType = sphereItemType;

			// For any other item type groupFamilies stays null, so GroupFamilies returns null
			// rather than an empty list.
			if (sphereItemType == SphereItemType.Group)
			{
				this.groupFamilies = new List<BaseBrandingFamily>();
			}
		}

		public bool IsVisible
		{
			get { return this.isVisible; }
			set { this.isVisible = value; }
		}

		public int Id
		{
			get { return this.id; }
		}

		public string GroupId
		{
			get
			{
				// For a group built with the enum constructor, this is the enum member's name
				// text; for any non-group it is empty.
				return SphereItemType == BaseTypes.SphereItemType.Group ? this.FamilyName : string.Empty;
			}
		}

		public SphereItemType SphereItemType
		{
			get { return this.sphereItemType; }
		}

		public string FamilyName
		{
			get { return this.familyName; }
		}

		public FamilyGroupName FamilyGroupName
		{
			get { return this.familyGroupName; }
		}

		public bool IsGroup
		{
			get { return this.sphereItemType == SphereItemType.Group; }
		}

		public IList<BaseBrandingFamily> GroupFamilies
		{
			get { return this.groupFamilies; }
		}

		public virtual bool IsOldFamily()
		{
			return true;
		}

		public virtual void DetachObservers()
		{
		}
	}
}
