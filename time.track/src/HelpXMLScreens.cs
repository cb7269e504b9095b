/*
 * Declares one XML-mapped class per screen. Each holds two strings and no behaviour, so
 * XmlSerializer fills one from the attributes of its element and writes it back the same way. The
 * classes differ only in their names, so a reader picks a screen's help by the type and then
 * chooses between the two texts.
 */
using System.Xml.Serialization;

namespace time.track
{
    /// <summary>
    /// The help elements of the screens (HelpXMLAtributes lists them): the same shape as the
    /// report ones in HelpXMLRep, the "pt" and "en" attributes holding the Portuguese and English
    /// help text of one screen.
    /// </summary>
    public class HelpXMLShowEmployees
    {
        /// <summary>
        /// The name in XmlAttribute is what must match the file, not the property name. Renaming
        /// the property is harmless, but changing "pt" stops existing files from filling it, and
        /// the match is case-sensitive.
        /// </summary>
        [XmlAttribute("pt")]
        public string pt { get; set; }
        /// <summary>
        /// An element without this attribute leaves the property null. A null value is left out
        /// when the object is serialized, so code that shows the English text must allow for it
        /// missing.
        /// </summary>
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    /// <summary>
    /// There is no explicit constructor, so the implicit public parameterless one that
    /// XmlSerializer needs is present. Adding a constructor with parameters would require keeping a
    /// parameterless one beside it.
    /// </summary>
    public class HelpXMLDetailEmployees
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    /// <summary>
    /// As in every class here, both properties must stay public with get and set, because
    /// XmlSerializer only reads and writes public settable members.
    /// </summary>
    public class HelpXMLEmployeesOuts
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLEmployeesVacations
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLEmployeesMovMarks
    {
        /// <summary>
        /// XML parsing normalizes attribute values, so a literal line break inside the attribute
        /// arrives as a space. Help text that needs a new line must encode it in the file as
        /// &amp;#10;.
        /// </summary>
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLEmployeesListMovs
    {
        /// <summary>
        /// Values arrive as written in the attribute, with entities such as &amp;amp; already
        /// decoded and without trimming.
        /// </summary>
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLShowEmployeeWorkResume
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLShowEmployeeWorkResumeHoursBalance
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLShowSchedules
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLAddSchedules
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLShowSchedulesEmployees
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLShowMonthWorkPlane
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLAddMonthSchedules
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLSequencialWorkPlane
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLSequencialWorkPlaneApply
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    /// <summary>
    /// The classes share a shape but no base type. A new language attribute has to be added to each
    /// class for every screen to get it.
    /// </summary>
    public class HelpXMLScales
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLScalesToSchedules
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLAddEditService
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLShowExceptions
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLEditException
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLChangeWorkPlane
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLAddHolidays
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLDevicesInfo
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    /// <summary>
    /// Reading an element that has only one of the two attributes succeeds. The other property
    /// simply stays null rather than causing an error.
    /// </summary>
    public class HelpXMLFormDeviceConnection
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLDeviceUserDifusion
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLDeviceLogsSynchronize
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLShowConstruction
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLDetailConstruction
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLDevicesConstruction
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLConfigurations
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLImportExport
    {
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }

    public class HelpXMLUsersAdmin
    {
        /// <summary>
        /// An attribute of another name on the element, such as a third language, is ignored on
        /// reading rather than failing. It is also dropped if the object is written back.
        /// </summary>
        [XmlAttribute("pt")]
        public string pt { get; set; }
        [XmlAttribute("en")]
        public string en { get; set; }
    }
}
