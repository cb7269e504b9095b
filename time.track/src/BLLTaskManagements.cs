using System.Data;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The tasks of the task management as the task reports list them.
    /// </summary>
    public static class BLLTaskManagements
    {
        /// <summary>
        /// The active tasks the user logged in sees: idTaskManagement, Code and Description (the
        /// task's name).
        /// </summary>
        public static DataTable Select()
        {
            AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
            DataTable tasks = Parametro.appLogic.Logic.DbMethods.getAllTaskManagement("", false, user != null ? user.IdUser : "");
            DataTable result = new DataTable("TaskManagements");
            result.Columns.Add("idTaskManagement", typeof(string));
            result.Columns.Add("Code", typeof(string));
            result.Columns.Add("Description", typeof(string));
            if (tasks != null)
            {
                foreach (DataRow task in tasks.Rows)
                    result.Rows.Add(task["idTaskManagement"].ToString(), task["code"].ToString(), task["name"].ToString());
            }
            return result;
        }
    }
}
