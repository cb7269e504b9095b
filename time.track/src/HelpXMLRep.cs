/*
 * Defines sixteen classes of identical shape, each holding two strings that XmlSerializer maps to
 * attributes named "pt" and "en" on a single XML element. The serializer reads and writes these
 * values by property, so each class relies on its implicit public parameterless constructor and
 * its public getters and setters.
 */
using System.Xml;
using System.Xml.Serialization;

namespace time.track
{
    public class HelpXMLAuxiliarTables
    {
        /// <summary>
        /// XmlAttribute makes this value an attribute named "pt" instead of a child element; if the
        /// attribute is absent when reading, the property stays null.
        /// </summary>
        [XmlAttribute("pt")]
        public string pt { get; set; }
        /// <summary>
        /// An attribute written as en="" reads back as an empty string, not null.
        /// </summary>
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    /// <summary>
    /// This class has the same shape as the one above, but nothing links the classes, so changing
    /// an attribute name here affects only this type.
    /// </summary>
    public class HelpXMLDepartmentsEdit
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }
    public class HelpXMLCostCentersEdit
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepAllEmployeesDetails
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepEmployeesDetails
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepEmployeesSchedules
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepAllEmployeesWorkHours
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    /// <summary>
    /// The element name for this type comes from whatever property or root holds it, not from these
    /// attributes.
    /// </summary>
    public class HelpXMLRepAllEmployeesWorkHoursVh
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLEmplMonthWorkResume
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepAllEmployeesExtraHours
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepEmployeesExtraHoursParam
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepEmplExtraHoursNightShift
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepAllEmployeesVacacions
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepAllEmployeesAbsences
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLRepAllEmployeesAbsencesTypes
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    /// <summary>
    /// With no XmlRoot given, serializing this type on its own uses the class name as the element
    /// name, for example &lt;HelpXMLRepAllEmployeesAbsencesAllYear pt="a" en="b" /&gt;.
    /// </summary>
    public class HelpXMLRepAllEmployeesAbsencesAllYear
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }
}
