/*
 * Stand-in for DDCssLib.StyleSheetRule, a named CSS style of an ActiveReports style sheet: its
 * declarations ("font-size: 16pt; ...") by property, and the style it inherits from.
 */
using System.Collections.Generic;

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public StyleSheetRule(string css, string name) : this(css, name, null)
        {
        }

        public StyleSheetRule(string css, string name, string parent)
        {
            Name = name;
            Parent = parent;
            Declarations = new Dictionary<string, string>();
            foreach (string d in (css ?? "").Split(';'))
            {
                int i = d.IndexOf(':');
                if (i > 0)
                    Declarations[d.Substring(0, i).Trim()] = d.Substring(i + 1).Trim();
            }
        }

        public string Name { get; private set; }
        public string Parent { get; private set; }
        public Dictionary<string, string> Declarations { get; private set; }
    }
}
