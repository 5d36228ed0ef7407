/*
 * Pairs a name with a tag in public mutable fields; ToString shows only the name.
 */
namespace NamedItems
{
    internal class TaggedName
    {
        public string Name;

        public string Tag;

        public TaggedName(string name, string tag)
        {
            this.Name = name;
            this.Tag = tag;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
