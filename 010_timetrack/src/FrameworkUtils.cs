using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace time.track.framework
{
    /// <summary>
    /// The framework's helpers of the Brisalor screens (SAPBrisalorExport): their queries run on the
    /// program's database, their trees searched by a node's kind and id.
    /// </summary>
    public static class FrameworkUtils
    {
        /// <summary>
        /// The rows of the command, run on the program's database.
        /// </summary>
        public static DataTable GetData(SqlCommand cmd)
        {
            var table = new DataTable();
            using (var connection = new SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString))
            {
                cmd.Connection = connection;
                using (var adapter = new SqlDataAdapter(cmd)) adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// The first node of the tree whose field typeField holds typeValue and whose Id is id.
        /// </summary>
        public static TreeListNode FindNodeByFieldValue(TreeList treeList, string typeField, string typeValue, int id)
        {
            return treeList.GetNodeList().FirstOrDefault(n => (n.GetValue(typeField) ?? "").ToString() == typeValue && (n.GetValue("Id") ?? "").ToString() == id.ToString());
        }
    }
}

namespace time.track
{
    /// <summary>
    /// The framework's data context (Program.entity): the departments of the program's database as
    /// the Brisalor screens read them (id, name, number).
    /// </summary>
    public class ProgramEntities
    {
        public class Department
        {
            public int id;
            public string name;
            public string number;
        }

        public IEnumerable<Department> departments
        {
            get
            {
                var data = time.track.framework.FrameworkUtils.GetData(new SqlCommand("select id, name, number from departments"));
                return data.Rows.Cast<DataRow>().Select(r => new Department { id = System.Convert.ToInt32(r["id"]), name = r["name"] as string, number = r["number"] as string }).ToList();
            }
        }
    }
}
