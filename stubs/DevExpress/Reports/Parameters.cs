// Stand-in for DevExpress XtraReports parameters: named values a report's texts can show as "[Parameters.Name]", written from the project's callers.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A named value of a report.</summary>
    public class Parameter
    {
        public Parameter()
        {
            Type = typeof(string);
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public Type Type { get; set; }

        public object Value { get; set; }

        public bool Visible { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name]
        {
            get
            {
                foreach (Parameter p in this)
                    if (p.Name == name)
                        return p;
                return null;
            }
        }

        public void AddRange(Parameter[] parameters)
        {
            foreach (Parameter p in parameters)
                Add(p);
        }
    }
}
