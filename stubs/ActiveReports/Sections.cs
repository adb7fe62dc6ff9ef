/*
 * Stand-in for the sections of an ActiveReports report (Section, Detail, SectionCollection): a
 * band holding controls, raising Format before each of its records is laid out.
 */
using System;
using System.Collections.Generic;

namespace DataDynamics.ActiveReports
{
    public abstract class Section
    {
        private ControlCollection controls = new ControlCollection();

        public event EventHandler Format;

        public ControlCollection Controls { get { return controls; } }
        public float Height { get; set; }
        public string Name { get; set; }

        // Writes the current row into the controls bound by DataField.
        internal void Bagla(FieldCollection fields)
        {
            foreach (ARControl c in controls)
                if (!string.IsNullOrEmpty(c.DataField) && fields.Contains(c.DataField))
                    c.VeriAta(fields[c.DataField].Value);
        }

        internal void OnFormat()
        {
            if (Format != null)
                Format(this, EventArgs.Empty);
        }
    }

    public class Detail : Section
    {
        public float ColumnSpacing { get; set; }
    }

    public class SectionCollection : List<Section>
    {
    }
}
