namespace time.track
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using DevExpress.XtraEditors;

    [ToolboxItem(false)]
    public class WorkFlow : XtraUserControl
    {
        private IContainer components;
        private FormMain main;
        private string selected;
        private WorkFlowXML loadedObject;
        private readonly List<Panel> ItemSonList;
        private readonly List<PictureEdit> ItemSonArrowList;
        private readonly List<bool> ItemSonSelectList;
        /// <summary>
        /// Each entry is a Win32 AnimateWindow direction mask. 1 and 2 are horizontal positive and
        /// negative, 4 and 8 are vertical positive and negative. Combined values such as 5 (1|4) or
        /// 10 (2|8) give the diagonal directions.
        /// </summary>
        private static readonly int[] dirmap = { 1, 5, 4, 6, 2, 10, 8, 9 };
        /// <summary>
        /// Indexed by the Effect enum value. 0 is Roll, the default with no flag. 0x40000 is
        /// AW_SLIDE, 0x10 is AW_CENTER and 0x80000 is AW_BLEND. Reordering Effect requires
        /// reordering this array.
        /// </summary>
        private static readonly int[] effmap = { 0, 0x40000, 0x10, 0x80000 };

        /// <summary>
        /// Arguments are the window handle, the duration in milliseconds and the combined flags. It
        /// returns false when the animation fails.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
        private static extern bool AnimateWindow(IntPtr p0, int p1, int p2);

        /// <summary>
        /// The order must match effmap.
        /// </summary>
        public enum Effect
        {
            Roll,
            Slide,
            Center,
            Blend
        }
    }

    /// <summary>
    /// Root element name is Workflow. Property names are mapped through the attributes, so the
    /// lower-case C# names do not appear in the XML.
    /// </summary>
    [XmlRoot("Workflow"), Serializable]
    public class WorkFlowXML
    {
        [XmlElement("Background")]
        public WorkFlowXMLBackground background { get; set; }
    }

    public class WorkFlowXMLBackground
    {
        /// <summary>
        /// An int attribute that is absent from the XML stays 0.
        /// </summary>
        [XmlAttribute("Code")]
        public int Code { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Son")]
        public int Son { get; set; }

        [XmlAttribute("Image")]
        public string Image { get; set; }

        /// <summary>
        /// Panel elements repeat directly under Background, with no wrapper element.
        /// </summary>
        [XmlElement("Panel")]
        public List<WorkFlowXMLPanel> panel { get; set; }
    }

    public class WorkFlowXMLPanel
    {
        [XmlAttribute("Code")]
        public int Code { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Son")]
        public int Son { get; set; }

        [XmlAttribute("Image")]
        public string Image { get; set; }

        /// <summary>
        /// Language-specific image names. Image is used alongside these when a language-specific
        /// variant is not given.
        /// </summary>
        [XmlAttribute("ImageEnglish")]
        public string ImageEnglish { get; set; }

        [XmlAttribute("ImageFR")]
        public string ImageFR { get; set; }

        [XmlAttribute("ImageES")]
        public string ImageES { get; set; }

        [XmlElement("Item")]
        public List<WorkFlowXMLItem> item { get; set; }
    }
}
