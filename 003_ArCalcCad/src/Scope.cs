/*
 * Represents where option values apply: the current project or global defaults. Each scope carries
 * a translated display name. ProjectId resolves to the current project only for Project scope and
 * to 0 otherwise. Equality compares only the scope kind, and GetScopeList builds the choices
 * offered for a given project id.
 */
using System.Collections.Generic;
using CutilDotNet.Translation;

namespace ArCalcCad
{
    public class Scope
    {
        public enum eScope { Project, Global }
        public eScope Value { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Evaluated on every read, so it follows the current project when that changes.
        /// </summary>
        public int ProjectId => Value == eScope.Project ? CadVariantBroker.ProjectId : 0;

        public Scope(eScope scope)
        {
            Value = scope;
            switch (scope)
            {
                case eScope.Project:
                    Name = TrtMsg.Get(TrtMsg.Group.ArGui, (int)TrtMsg.ArGui.forActualProject, "für aktuelles Projekt gültig");
                    break;
                case eScope.Global:
                    Name = TrtMsg.Get(TrtMsg.Group.ArGui, (int)TrtMsg.ArGui.globalPresetValues, "globale Vorgabewerte");
                    break;
            }
        }

        public static bool operator ==(Scope a, Scope b)
        {
            if (ReferenceEquals(a, b))
                return true;

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;

            return a.Value == b.Value;
        }

        public static bool operator !=(Scope a, Scope b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // Matches the == operator: two scopes are equal when their kinds match, whatever their
            // names.
            return ReferenceEquals(obj, this) || (obj is Scope s && s.Value == Value);
        }

        /// <summary>
        /// A null scope never equals any enum value.
        /// </summary>
        public static bool operator ==(Scope a, eScope b)
        {
            if (ReferenceEquals(a, null))
                return false;

            return a.Value == b;
        }

        public static bool operator !=(Scope a, eScope b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = (int)2166136261;
                hash = hash * 16777619 ^ Value.GetHashCode();
                // Name is part of the hash, so equal scopes hash alike only while they share the
                // same name.
                hash = hash * 16777619 ^ Name.GetHashCode();
                return hash;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public static List<Scope> GetScopeList(int scopedProjectId)
        {
            List<Scope> list = new();
            // Example: GetScopeList(5) gives [Project, Global], and GetScopeList(0) gives [Global]
            // only; Global is always added last.
            if (scopedProjectId != 0)
                list.Add(new Scope(eScope.Project));
            list.Add(new Scope(eScope.Global));

            return list;
        }
    }


}
