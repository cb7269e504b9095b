using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The department/employee tree the report screens choose their employees in: a node per
    /// department the user may see (Id, Type "d", Name, Number = code) with a node per employee
    /// (Id, Type "e", Name, Number), checked by the user.
    /// </summary>
    public static class ReportEmployeesTree
    {
        /// <summary>
        /// Fills the tree, none checked.
        /// </summary>
        public static void Fill(FormMain main, TreeList tree)
        {
            Fill(main.logicLayer, main.getEmployees(), tree);
        }

        /// <summary>
        /// The same, from the program's logic (for a screen that fills its tree before it knows the
        /// main window).
        /// </summary>
        public static void Fill(Logic logic, TreeList tree)
        {
            AutUser user = logic.Parameters.UserAutentication;
            Fill(logic, logic.DbMethods.getAllEmployeesDetails(user != null ? user.IdUser : ""), tree);
        }

        private static void Fill(Logic logic, DataTable employees, TreeList tree)
        {
            AutUser user = logic.Parameters.UserAutentication;
            DataTable departments = logic.DbMethods.getAllDepartments(user != null ? user.IdUser : "");

            tree.BeginUnboundLoad();
            tree.ClearNodes();
            foreach (DataRow department in departments.Rows)
            {
                TreeListNode d = Append(tree, null, department["idDepartment"].ToString(), "d", department["name"].ToString(), department["code"].ToString());
                foreach (DataRow employee in employees.Select(string.Format("idDepartment = '{0}'", department["idDepartment"])))
                    Append(tree, d, employee["idEmployees"].ToString(), "e", employee["name"].ToString(), employee["number"].ToString());
            }
            tree.EndUnboundLoad();
            tree.ExpandAll();
        }

        /// <summary>
        /// A node with its id, type, name and number in the tree's columns of those fields, in the
        /// order the screen gives them.
        /// </summary>
        private static TreeListNode Append(TreeList tree, TreeListNode parent, params string[] values)
        {
            string[] fields = { "id", "type", "name", "number" };
            object[] data = new object[tree.Columns.Count];
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in tree.Columns)
            {
                int i = System.Array.IndexOf(fields, (column.FieldName ?? "").ToLowerInvariant());
                if (i >= 0) data[column.AbsoluteIndex] = values[i];
            }
            return tree.AppendNode(data, parent);
        }

        /// <summary>
        /// The departments the user may see, each with its employees: { department row, employee
        /// rows }, for the trees that draw their check state as images (ImageNodes).
        /// </summary>
        public static System.Collections.ArrayList Departments(Logic logic)
        {
            AutUser user = logic.Parameters.UserAutentication;
            string idUser = user != null ? user.IdUser : "";
            DataTable employees = logic.DbMethods.getAllEmployeesDetails(idUser);
            System.Collections.ArrayList departments = new System.Collections.ArrayList();
            foreach (DataRow department in logic.DbMethods.getAllDepartments(idUser).Rows)
                departments.Add(new object[] { department, employees.Select(string.Format("idDepartment = '{0}'", department["idDepartment"])) });
            return departments;
        }

        /// <summary>
        /// Fills a tree whose check state is its state image: a root "All Departments", a node per
        /// department (Id, Type "D", Name, Number = code; image 0, unchecked) with a node per
        /// employee (Type "E"; image 2, unchecked).
        /// </summary>
        public static void ImageNodes(TreeList tree, System.Collections.ArrayList departments)
        {
            tree.ClearNodes();
            TreeListNode root = tree.AppendNode(new object[] { "", "D", "All Departments", "" }, null);
            root.StateImageIndex = 0;
            foreach (object[] item in departments)
            {
                DataRow department = (DataRow)item[0];
                TreeListNode d = tree.AppendNode(new object[] { department["idDepartment"].ToString(), "D", department["name"].ToString(), department["code"].ToString() }, root);
                d.StateImageIndex = 0;
                foreach (DataRow employee in (DataRow[])item[1])
                    tree.AppendNode(new object[] { employee["idEmployees"].ToString(), "E", employee["name"].ToString(), employee["number"].ToString() }, d).StateImageIndex = 2;
            }
        }

        /// <summary>
        /// Checks (or unchecks) a node with all below it, and sets the nodes above it: checked when
        /// all their children are, unchecked when none is, indeterminate otherwise.
        /// </summary>
        public static void Check(TreeListNode node, bool isChecked)
        {
            node.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
            CheckChildren(node, isChecked);
            UpdateParents(node.ParentNode);
        }

        public static void CheckChildren(TreeListNode node, bool isChecked)
        {
            foreach (TreeListNode child in node.Nodes)
            {
                child.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
                CheckChildren(child, isChecked);
            }
        }

        public static void UpdateParents(TreeListNode node)
        {
            for (; node != null; node = node.ParentNode)
            {
                bool all = true, none = true;
                foreach (TreeListNode child in node.Nodes)
                {
                    if (child.CheckState != CheckState.Checked) all = false;
                    if (child.CheckState != CheckState.Unchecked) none = false;
                }
                node.CheckState = all ? CheckState.Checked : none ? CheckState.Unchecked : CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// The state image of a node: 0 unchecked, 1 checked, 2 indeterminate.
        /// </summary>
        public static int StateImage(TreeListNode node)
        {
            return node.CheckState == CheckState.Checked ? 1 : node.CheckState == CheckState.Indeterminate ? 2 : 0;
        }

        /// <summary>
        /// The checked employee nodes, each once, in the tree's order.
        /// </summary>
        public static List<TreeListNode> CheckedEmployees(TreeList tree)
        {
            List<TreeListNode> nodes = new List<TreeListNode>();
            HashSet<string> ids = new HashSet<string>();
            foreach (TreeListNode node in tree.GetNodeList())
                if (node.CheckState == CheckState.Checked && node.GetValue(1).ToString() == "e" && ids.Add(node.GetValue(0).ToString()))
                    nodes.Add(node);
            return nodes;
        }
    }
}
