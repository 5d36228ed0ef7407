/*
 * Configures the opening export table for eight report names. Initialize marks only those names as
 * initialized, and InitializeObjectInformationList turns the same name into one opening-kind entry
 * whose parent and related settings decide which openings and linked objects take part. The door
 * and window variants forbid a main object, while the floor, roof and wall variants require both a
 * main object and a relation.
 */
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    public class ExportOpeningDataTable : ExportObjectDataTable
    {
        public ExportOpeningDataTable(string reportName) : base(reportName) { }

        public override void Initialize()
        {
            base.Initialize();
            switch (ReportName)
            {
                case "Opening":
                case "OpeningDoor":
                case "OpeningRoof":
                case "OpeningWall":
                case "OpeningFloor":
                case "OpeningWindow":
                case "OpeningWindowRoof":
                case "OpeningWindowWall":
                    Initialized = true;
                    break;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            // The entry is built up front but added only when the name matches a case; the default
            // branch returns false before the add, so unknown names leave the list untouched.
            ObjectInformation oInfo = new ObjectInformation((int)eObjectKind.OBJECT_KIND_OPENING);
            switch (ReportName)
            {
                case "Opening":
                    // The plain report includes parent and related objects without narrowing their
                    // kinds or touching the requirements, so the constructor's defaults for those
                    // apply.
                    oInfo.Parent.Include = true;
                    oInfo.Related.Include = true;
                    break;
                case "OpeningDoor":
                    oInfo.Parent.Include = true;
                    oInfo.Parent.ObjectKindId = (int)eObjectKind.OBJECT_KIND_DOOR;
                    // Door openings are tied to a door parent and may not have a main object.
                    oInfo.MainObjectRequirement = ObjectInformation.eRequirement.FORBIDDEN;
                    break;
                case "OpeningFloor":
                    oInfo.Related.Include = true;
                    oInfo.Related.ObjectKindId = (int)eObjectKind.OBJECT_KIND_FLOOR;
                    oInfo.MainObjectRequirement = ObjectInformation.eRequirement.REQUIRED;
                    oInfo.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
                    break;
                case "OpeningRoof":
                    oInfo.Related.Include = true;
                    oInfo.Related.ObjectKindId = (int)eObjectKind.OBJECT_KIND_ROOF;
                    oInfo.MainObjectRequirement = ObjectInformation.eRequirement.REQUIRED;
                    oInfo.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
                    break;
                case "OpeningWall":
                    oInfo.Related.Include = true;
                    oInfo.Related.ObjectKindId = (int)eObjectKind.OBJECT_KIND_WALL;
                    oInfo.MainObjectRequirement = ObjectInformation.eRequirement.REQUIRED;
                    oInfo.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
                    break;
                case "OpeningWindow":
                    oInfo.Parent.Include = true;
                    oInfo.Parent.ObjectKindId = (int)eObjectKind.OBJECT_KIND_WINDOW;
                    oInfo.MainObjectRequirement = ObjectInformation.eRequirement.FORBIDDEN;
                    break;
                // Combines the window-parent setup with a required roof relation, so only window
                // openings linked to a roof qualify; the wall variant below does the same with
                // walls.
                case "OpeningWindowRoof":
                    oInfo.Parent.Include = true;
                    oInfo.Parent.ObjectKindId = (int)eObjectKind.OBJECT_KIND_WINDOW;
                    oInfo.Related.Include = true;
                    oInfo.Related.ObjectKindId = (int)eObjectKind.OBJECT_KIND_ROOF;
                    oInfo.MainObjectRequirement = ObjectInformation.eRequirement.FORBIDDEN;
                    oInfo.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
                    break;
                case "OpeningWindowWall":
                    oInfo.Parent.Include = true;
                    oInfo.Parent.ObjectKindId = (int)eObjectKind.OBJECT_KIND_WINDOW;
                    oInfo.Related.Include = true;
                    oInfo.Related.ObjectKindId = (int)eObjectKind.OBJECT_KIND_WALL;
                    oInfo.MainObjectRequirement = ObjectInformation.eRequirement.FORBIDDEN;
                    oInfo.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
                    break;
                default:
                    return false;
            }
            // Each successful call adds exactly one entry, so calling it again adds a second one.
            ObjectInformationList.Add(oInfo);
            return true;
        }
    }
}
