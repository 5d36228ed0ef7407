/*
 * Groups an IFC_GUID string, a CAT string and an AutoCAD ObjectId.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace BCF_Manager
{
    public struct Component_Link
    {
        public string IFC_GUID;
        public string CAT;
        public ObjectId ObjectId;
    }
}
