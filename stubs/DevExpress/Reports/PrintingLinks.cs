// Stand-in for DevExpress XtraPrintingLinks: a link that prints several links one after the other, written from the project's callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public class LinkCollection : Collection<LinkBase>
    {
    }

    /// <summary>Prints its links in order into one document.</summary>
    public class CompositeLink : LinkBase
    {
        readonly LinkCollection links = new LinkCollection();

        public CompositeLink()
        {
        }

        public CompositeLink(PrintingSystemBase ps) : base(ps)
        {
        }

        public LinkCollection Links
        {
            get { return links; }
        }

        internal override List<string[]> GetRows()
        {
            List<string[]> rows = new List<string[]>();
            foreach (LinkBase l in links)
                rows.AddRange(l.GetRows());
            return rows;
        }
    }
}
