/*
 * Maps a root "Help" XML element with one "Atributes" child onto atributes. XmlSerializer needs
 * the empty public constructor.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.Utils;

namespace time.track
{
    [Serializable]
    [XmlRoot("Help")]
    public class HelpXML
    {
        [XmlElement("Atributes")]
        public HelpXMLAtributes atributes { get; set; }

        public HelpXML()
        {
        }

    }

}
