using System.Data;
using System.Linq;
using DevExpress.Web.ASPxTreeList;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Rules of the portal's pages that run without their markup.
    /// </summary>
    public class PortalPagesTests
    {
        /// <summary>
        /// The department tree (Configurations/EditDepartment) is saved in the order reloadTree
        /// lists it: each department, then its sub-departments, then its next sibling.
        /// </summary>
        [Fact]
        public void EditDepartmentListsEachDepartmentBeforeItsSubDepartments()
        {
            DataTable departments = new DataTable();
            foreach (string column in new[] { "idDepartment", "name", "idFather", "description", "code", "css" })
            {
                departments.Columns.Add(column, typeof(string));
            }
            departments.Rows.Add("1", "Company", "", "", "C", "");
            departments.Rows.Add("2", "Production", "1", "", "P", "");
            departments.Rows.Add("3", "Sales", "1", "", "S", "");
            departments.Rows.Add("4", "Assembly", "2", "", "PA", "");

            ASPxTreeList tree = new ASPxTreeList { KeyFieldName = "idDepartment", ParentFieldName = "idFather", DataSource = departments };
            tree.DataBind();

            DataTable saved = departments.Clone();
            foreach (TreeListNode node in tree.Nodes)
            {
                Configurations_EditDepartment.reloadTree(node, saved);
            }

            Assert.Equal(new[] { "Company", "Production", "Assembly", "Sales" }, saved.Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            Assert.Equal("2", saved.Rows[2]["idFather"]);
        }
    }
}
