// Stand-in of the native CAD program: marks a static method `void X(Form owner)` as a menu entry.
using System;

namespace CadHost
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class EntryAttribute : Attribute
    {
        public EntryAttribute(string part, string name)
        {
            Part = part;
            Name = name;
        }

        public string Part { get; }
        public string Name { get; }
    }
}
