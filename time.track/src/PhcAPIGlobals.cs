#region Using Directives

using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;

#endregion

namespace time.track
{
    /// <summary>
    /// The texts the PHC API screens read: the program's resources.
    /// </summary>
    public static class GlobalsCore
    {
        public static ResourceManager RESOURCEMANAGER
        {
            get { return FormMain.resources; }
        }
    }

    /// <summary>
    /// What the PHC vacations screen reads: the program's resources and the column of the names in
    /// its department and employee tree.
    /// </summary>
    public static class Global
    {
        public static ResourceManager ResMan
        {
            get { return FormMain.resources; }
        }

        public const string ColumnAlias = "Name";

        /// <summary>
        /// The departments (Type "D", Number their id) and, under each, its employees (Type "E",
        /// Number their number) in a selection tree (ID, ParentID, Number, Type, Name, AllowMarking).
        /// </summary>
        public static void LoadDepartmentsAndEmployees(DevExpress.XtraTreeList.TreeList treeList)
        {
            System.Data.DataTable tree = new System.Data.DataTable();
            tree.Columns.Add("ID", typeof(string));
            tree.Columns.Add("ParentID", typeof(string));
            tree.Columns.Add("Number", typeof(string));
            tree.Columns.Add("Type", typeof(string));
            tree.Columns.Add(ColumnAlias, typeof(string));
            tree.Columns.Add("AllowMarking", typeof(bool));

            time.track.logic.Logic logic = Parametro.appLogic.Logic;
            foreach (System.Data.DataRow department in logic.DbMethods.getAllDepartments().Rows)
            {
                string parent = department.Table.Columns.Contains("idFather") ? department["idFather"].ToString() : "";
                tree.Rows.Add(department["idDepartment"].ToString(), parent, department["idDepartment"].ToString(), "D", department["name"].ToString(), true);
            }
            foreach (System.Data.DataRow employee in logic.DbMethods.getAllEmployeesDetails(logic.Parameters.UserAutentication.IdUser, false, false).Rows)
            {
                tree.Rows.Add(employee["idEmployees"].ToString(), employee["idDepartment"].ToString(), employee["number"].ToString(), "E", employee["name"].ToString(), true);
            }

            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.DataSource = tree;
        }
    }

    /// <summary>
    /// The message box of the PHC vacations screen: the text of its OK button, then as
    /// XtraMessageBox.Show.
    /// </summary>
    public class GlobalMessageBox
    {
        public DialogResult Show(string buttonOk, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>
    /// The integration API the PHC canteen screen asks which employees PHC has answered for: its
    /// address is the appSettings key APIIntegration of the program.
    /// </summary>
    public static class App_Aux
    {
        public static string APIIntegration = System.Configuration.ConfigurationManager.AppSettings["APIIntegration"] ?? "";
    }

    /// <summary>
    /// The answers of that API: one per employee, by number.
    /// </summary>
    public class APIResponsesListDTO
    {
        public System.Collections.Generic.List<APIResponseDTO> Responses { get; set; } = new System.Collections.Generic.List<APIResponseDTO>();
    }

    public class APIResponseDTO
    {
        public string Number { get; set; }
    }

    /// <summary>
    /// GETs of that API in JSON.
    /// </summary>
    public static class HttpRequestAux
    {
        /// <summary>
        /// The resource read from the API (its address, then "/" and the resource); null when the
        /// API has no address or does not answer.
        /// </summary>
        public static T Get<T>(string resource, string api) where T : class
        {
            if (string.IsNullOrEmpty(api)) return null;
            try
            {
                using (System.Net.WebClient client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(client.DownloadString(api.TrimEnd('/') + "/" + resource));
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("GET " + resource, ex);
                return null;
            }
        }
    }

    /// <summary>
    /// The message box of the PHC API screens.
    /// </summary>
    public static class UnicodeBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DataLayer.Globals
{
    // What the PHC API screens share (DataLayer.Globals.exceptionManager, DataLayer.Globals.DLOADER):
    // a namespace of its own, so the files that read time.track.logic.Globals by its short name keep it.

    /// <summary>
    /// Publishes the errors a screen catches: to the program's log.
    /// </summary>
    public static class exceptionManager
    {
        public static void Publish(Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// The program's main windows open, as a chain (LoadedForms, then each Next).
    /// </summary>
    public static class DLOADER
    {
        public static FromMain LoadedForms
        {
            get
            {
                FromMain first = null;
                foreach (FormMain form in Application.OpenForms.OfType<FormMain>().Reverse())
                {
                    first = new FromMain(form, first);
                }
                return first;
            }
        }
    }
}

namespace time.track
{
    /// <summary>
    /// A main window of the program in the chain of DataLayer.Globals.DLOADER.
    /// </summary>
    public class FromMain
    {
        public readonly FormMain main;
        public readonly FromMain Next;

        public FromMain(FormMain main, FromMain next)
        {
            this.main = main;
            Next = next;
        }

        public void Close()
        {
            main.Close();
        }
    }
}
