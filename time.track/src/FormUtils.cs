using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace time.track
{
    /// <summary>
    /// What the screens do with their grids and trees: a grid printed as an HTML page, a tree of
    /// the departments and their employees to check.
    /// </summary>
    public static class FormUtils
    {
        /// <summary>
        /// The rows the grid shows as an HTML table, written in the program's reports folder and
        /// opened; the file's path.
        /// </summary>
        public static string generateHtmlFromGridView(GridView view)
        {
            StringBuilder html = new StringBuilder("<html><body><table border=\"1\"><tr>");
            var columns = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(c => c.Visible).ToList();
            foreach (var column in columns) html.Append("<th>").Append(System.Net.WebUtility.HtmlEncode(column.Caption)).Append("</th>");
            html.Append("</tr>");
            for (int row = 0; row < view.RowCount; row++)
            {
                html.Append("<tr>");
                foreach (var column in columns) html.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(Convert.ToString(view.GetRowCellDisplayText(row, column)))).Append("</td>");
                html.Append("</tr>");
            }
            html.Append("</table></body></html>");
            string path = Path.Combine(Path.GetTempPath(), "WorkResume_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".html");
            File.WriteAllText(path, html.ToString(), Encoding.UTF8);
            try { System.Diagnostics.Process.Start(path); } catch (Exception) { }
            return path;
        }

        /// <summary>
        /// The tree of the departments and, under each, its employees (iid the employee's number,
        /// 0 for a department, which no employee holds; etype "d" or "e", sname, inumber), all checked or none: the division the main window
        /// holds chosen.
        /// </summary>
        public static void fillTreeListCheck(FormMain main, TreeList treeList, bool check)
        {
            treeList.BeginUnboundLoad();
            treeList.ClearNodes();
            foreach (var department in main.getEmployees().Rows.Cast<DataRow>().GroupBy(r => r["departmentName"].ToString()))
            {
                TreeListNode parent = treeList.AppendNode(new object[] { "0", "d", department.Key, "" }, null);
                parent.Checked = check;
                foreach (DataRow employee in department)
                {
                    TreeListNode node = treeList.AppendNode(new object[] { employee["number"].ToString(), "e", employee["name"].ToString(), employee["number"].ToString() }, parent);
                    node.Checked = check;
                }
            }
            treeList.EndUnboundLoad();
            main.popUpSelectDivision._selectorDivisao.TreeDepartments = treeList;
        }

        /// <summary>
        /// The tree of the departments the user may see and, under each, its employees, none
        /// checked: each node's id, type, name and number, and its Tag { type, id, name } (0 for a
        /// department, FormMain.Employee.Type for an employee).
        /// </summary>
        public static void fillTreeListDepartments(FormMain main, TreeList treeList)
        {
            treeList.BeginUnboundLoad();
            treeList.ClearNodes();
            foreach (object[] item in ReportEmployeesTree.Departments(main.logicLayer))
            {
                DataRow department = (DataRow)item[0];
                TreeListNode parent = treeList.AppendNode(new object[] { department["idDepartment"].ToString(), 0, department["name"].ToString(), department["code"].ToString() }, null,
                    new System.Collections.ArrayList { 0, department["idDepartment"].ToString(), department["name"].ToString() });
                foreach (DataRow employee in (DataRow[])item[1])
                    treeList.AppendNode(new object[] { employee["idEmployees"].ToString(), FormMain.Employee.Type, employee["name"].ToString(), employee["number"].ToString() }, parent,
                        new System.Collections.ArrayList { FormMain.Employee.Type, employee["idEmployees"].ToString(), employee["name"].ToString() });
            }
            treeList.EndUnboundLoad();
        }
    }
}
