/*
 * Classes that XmlSerializer maps to XML describing scale rules. A ScaleRules root holds one Rules
 * element, which carries a Count attribute and repeated Rule elements with code, name, two
 * restrictions and color as attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#pragma warning disable RCS1090

namespace time.track
{
    [Serializable]
    [XmlRoot("ScaleRules")]
    public class ScaleRules
    {
        [XmlElement("Rules")]
        public Rules rules { get; set; }
    }

    public class Rules
    {
        /// <summary>
        /// Read and written as a separate attribute, not computed from the number of Rule elements.
        /// </summary>
        [XmlAttribute("Count")] public int count { get; set; }

        [XmlElement("Rule")] public List<Rule> rule { get; set; }
    }

    public class Rule
    {
        [XmlAttribute("Code")] public string code { get; set; }

        [XmlAttribute("Name")] public string name { get; set; }

        [XmlAttribute("Restriction")] public string restriction { get; set; }

        [XmlAttribute("Restriction2")] public string restriction2 { get; set; }

        [XmlAttribute("Color")] public string color { get; set; }
    }
}
