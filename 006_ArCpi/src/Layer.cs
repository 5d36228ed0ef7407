/*
 * Holds a layer's display name and its unique name; both can be changed after construction.
 */
namespace ArCpi
{
    class Layer
    {
        string name, nameUnique;

        public Layer(string name, string name_unique)
        {
            this.name = name;
            this.nameUnique = name_unique;
        }
        public string Name { get => name; set => this.name = value; }
        public string NameUnique { get => nameUnique; set => this.nameUnique = value; }
    }
}
