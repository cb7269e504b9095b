using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace time.track
{
    /// <summary>
    /// What the exceptions panel reads of the departments (the roots) checked in its tree.
    /// </summary>
    public static class TreeListExtensions
    {
        private static List<TreeListNode> CheckedRoots(TreeList treeList, Employee[] roots)
        {
            return treeList.Nodes.Cast<TreeListNode>().Where(n => n.Checked && roots.Any(r => r.id == System.Convert.ToString(n.GetValue("id")))).ToList();
        }

        /// <summary>
        /// The department checked ("name (department)"), or how many are ("3 departments").
        /// </summary>
        public static string GetRootString(this TreeList treeList, Employee[] roots, string one, string many)
        {
            List<TreeListNode> nodes = CheckedRoots(treeList, roots);
            if (nodes.Count == 0) return "";
            if (nodes.Count == 1) return nodes[0].GetValue("name") + " (" + one + ")";
            return nodes.Count + " " + many;
        }

        /// <summary>
        /// The ids of the departments checked.
        /// </summary>
        public static List<string> GetRootList(this TreeList treeList, Employee[] roots)
        {
            return CheckedRoots(treeList, roots).Select(n => System.Convert.ToString(n.GetValue("id"))).ToList();
        }
    }
}
