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
        /// The names of the framework's database that are other tables in the program's: each is the
        /// view of the program's database that holds it (Database/README.md).
        /// </summary>
        private const string Names = "WITH employees AS (SELECT * FROM BrisalorEmployees), schedules AS (SELECT * FROM BrisalorSchedules) ";

        /// <summary>
        /// The rows of the command, run on the program's database under the framework's names.
        /// </summary>
        public static DataTable GetData(SqlCommand cmd)
        {
            var table = new DataTable();
            using (var connection = new SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString))
            {
                cmd.CommandText = Names + cmd.CommandText;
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
