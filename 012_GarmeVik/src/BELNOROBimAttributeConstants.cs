/*
 * Parameter names that BELNOROBimObject.CreateArgs uses to tag an object's description, key and
 * element id for the host.
 */
namespace GarmeVik
{
    public class BELNOROBimAttributeConstants
    {
        public const string BimKey = "BimKey";
        public const string DsDbKey = "DsDbKey";
        public const string Description = "Description";
        public const string ObjectDinSpecId = "ObjectDinSpecId";
    }
}
