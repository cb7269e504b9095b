/*
 * Stores a help message in two languages. XmlSerializer reads and writes them as the pt and en XML
 * attributes, and a missing attribute leaves its property null.
 */
using System.Xml.Serialization;

namespace time.track
{
	public class HelpXMLReportEmployeesPerConstruction
	{
		private string portuguese;

		private string english;

		[XmlAttribute("pt")]
		public string Portuguese
		{
			get
			{
				return portuguese;
			}
			set
			{
				portuguese = value;
			}
		}

		[XmlAttribute("en")]
		public string English
		{
			get
			{
				return english;
			}
			set
			{
				english = value;
			}
		}
	}
}
