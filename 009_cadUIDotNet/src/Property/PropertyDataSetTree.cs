/*
 * Wraps the top-level node collection. It is created once and cannot be replaced, but its contents
 * can change; FormSelectDataSet sorts it.
 */
namespace cadUIDotNet.Property
{
    public class PropertyDataSetTree
    {
        private PropertyDataSetNodeCollection items;

        public PropertyDataSetNodeCollection Items
        {
            get
            {
                return this.items;
            }
        }

        public PropertyDataSetTree()
        {
            this.items = new PropertyDataSetNodeCollection();
        }
    }
}
