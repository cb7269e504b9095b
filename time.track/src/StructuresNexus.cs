/*
 * Two plain classes shape workflow entries for XmlSerializer. WorkFlowXMLItem carries a code,
 * name, Son value, two image names and four Text values as XML attributes, along with a list of
 * WorkFlowXMLItemSon children.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace time.track
{
    #region Estrutura para trabalhar com a exportação e importação dos XMLS de Workflow

    public class WorkFlowXMLItem
    {
        [XmlAttribute("Code")]
        public int Code { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Son")]
        public int Son { get; set; }

        [XmlAttribute("Image")]
        public string Image { get; set; }

        [XmlAttribute("secondImage")]
        public string secondImage { get; set; }

        /// <summary>
        /// XmlElement on a list writes each child as its own ItemSon element directly inside the
        /// item, with no wrapping element around them.
        /// </summary>
        [XmlElement("ItemSon")]
        public List<WorkFlowXMLItemSon> itemSon { get; set; }

        [XmlAttribute("TextPT")]
        public string TextPT { get; set; }

        [XmlAttribute("TextEN")]
        public string TextEN { get; set; }

        [XmlAttribute("TextES")]
        public string TextES { get; set; }

        [XmlAttribute("TextFR")]
        public string TextFR { get; set; }

    }


    /// <summary>
    /// Has the same attributes as WorkFlowXMLItem but no child list, so nesting stops one level
    /// below an item.
    /// </summary>
    public class WorkFlowXMLItemSon
    {
        [XmlAttribute("Code")]
        public int Code { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Son")]
        public int Son { get; set; }

        [XmlAttribute("Image")]
        public string Image { get; set; }

        [XmlAttribute("secondImage")]
        public string secondImage { get; set; }

        [XmlAttribute("TextPT")]
        public string TextPT { get; set; }

        [XmlAttribute("TextEN")]
        public string TextEN { get; set; }

        [XmlAttribute("TextES")]
        public string TextES { get; set; }

        [XmlAttribute("TextFR")]
        public string TextFR { get; set; }

    }

    #endregion

}
