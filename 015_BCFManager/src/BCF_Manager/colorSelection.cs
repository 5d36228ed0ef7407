/*
 * Holds plain data: a group of display, linking and saving flags with a component limit, and a
 * label paired with an active flag.
 */
using Autodesk.AutoCAD.EditorInput;
using BCF_Manager;

namespace BCF_Manager
{
    public class Settings
    {
        public bool showComponentColor;
        public uint maxNumberOfComponents;

        public bool linkVisibleObjects;
        public bool linkSelectedObjects;
        public bool linkNoObjects;

        public bool saveSelected;
    }

    public class Entry
    {
        public string label = "";
        public bool active = true;
        /// <summary>
        /// As the only constructor, it always overwrites both field initializers.
        /// </summary>
        public Entry(string label, bool active)
        {
            this.label = label;
            this.active = active;
        }
    }
}
