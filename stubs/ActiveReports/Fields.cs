/*
 * Stand-in for the ActiveReports Fields collection: the current data row's values by column name.
 */
using System.Collections.Generic;

namespace DataDynamics.ActiveReports
{
    public class Field
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class FieldCollection
    {
        private List<Field> list = new List<Field>();

        public int Count { get { return list.Count; } }

        public bool Contains(string name)
        {
            return Bul(name) != null;
        }

        public Field this[string name] { get { return Bul(name); } }

        /// <summary>
        /// Internal in this stub, unlike ActiveReports, whose reports call the public Fields.Add
        /// for unbound data.
        /// </summary>
        internal void Add(string name)
        {
            Field f = new Field();
            f.Name = name;
            list.Add(f);
        }

        internal void Clear()
        {
            list.Clear();
        }

        private Field Bul(string name)
        {
            foreach (Field f in list)
                if (string.Equals(f.Name, name, System.StringComparison.OrdinalIgnoreCase))
                    return f;
            return null;
        }
    }
}
