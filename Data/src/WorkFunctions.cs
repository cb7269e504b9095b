/*
 * Stores and reads work functions and the links between employees and work functions through SQL
 * text built with string.Format over the inherited MainObject connection. Values are escaped
 * before being put in quoted literals. Reads skip rows whose deletedAt is set. Adding or renaming
 * first runs a duplicate-name query and returns its code (-1 query failed, -2 name taken) before
 * writing anything. The list helpers reduce the query tables to lists of idWorkFunctions strings.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Data
{
    /// <summary>
    /// Each instance keeps the connection string given to the constructor and uses it for every
    /// GetFromDB and ExecuteScalar call it inherits.
    /// </summary>
    public  class WorkFunctions : MainObject
    {
        /// <summary>
        /// Placeholders: {0} new id, {1} name, {2} description, {3} createdAt timestamp.
        /// </summary>
        private static readonly string SQL_ADD_WorkFunctions = " INSERT INTO [WorkFunctions] (idWorkFunctions, [name] ,[description], createdAt) VALUES ('{0}','{1}','{2}', '{3}')";
        /// <summary>
        /// The id is placeholder {2} and the timestamp is {3}, so callers must pass arguments in
        /// that order rather than column order.
        /// </summary>
        private static readonly string SQL_UPDATE_WorkFunctions = " UPDATE [WorkFunctions] SET [name] = '{0}' ,[description] = '{1}', updatedAt = '{3}' WHERE [idWorkFunctions] = '{2}'";
        private static readonly string SQL_SELECT_ALL_WorkFunctions = " SELECT name, description, idWorkFunctions FROM WorkFunctions WHERE deletedAt IS NULL ";
        private static readonly string SQL_SELECT_ALL_WorkFunctionsByID = " SELECT name, description, idWorkFunctions FROM WorkFunctions WHERE deletedAt IS NULL AND idWorkFunctions= '{0}'";
        /// <summary>
        /// Matches only rows that are not deleted, so a name held by a deleted row can be used
        /// again.
        /// </summary>
        private static readonly string SQL_SELECT_ALL_WorkFunctionsByName = " SELECT name, description, idWorkFunctions FROM WorkFunctions WHERE deletedAt IS NULL AND name='{0}'";
        /// <summary>
        /// Joins through EmpWorkFunctions, so a function linked to the same employee twice comes
        /// back twice.
        /// </summary>
        private static readonly string SQL_SELECT_ALL_WorkFunctionsByIdEmployee = "  SELECT WorkFunctions.name, WorkFunctions.description, WorkFunctions.idWorkFunctions FROM WorkFunctions, [EmpWorkFunctions] WHERE WorkFunctions.deletedAt IS NULL AND WorkFunctions.idWorkFunctions=[EmpWorkFunctions].idWorkFunctions AND [EmpWorkFunctions].idEmployees='{0}'";

        /// <summary>
        /// Leaves out the row being updated, so saving a function under its current name does not
        /// count as a duplicate.
        /// </summary>
        private static readonly string SQL_CHECKifNameExistWhenUpdated = " SELECT name, description, idWorkFunctions FROM WorkFunctions WHERE deletedAt IS NULL AND name='{0}' AND idWorkFunctions != '{1}'  ";

        private static readonly string SQL_ADD_EmpWorkFunctions = " INSERT INTO [EmpWorkFunctions] (idEmpWorkFunctions, [idEmployees],[idWorkFunctions], createdAt) VALUES ('{0}','{1}','{2}', '{3}')";
        /// <summary>
        /// Keyed on idEmployees alone, so every link row of that employee is set to the one given
        /// function.
        /// </summary>
        private static readonly string SQL_UPDATE_EmpWorkFunctions = "UPDATE [EmpWorkFunctions] SET [idWorkFunctions]= '{0}', updatedAt = '{2}' WHERE idEmployees='{1}'";

        public WorkFunctions(string conn)
       {
           SetConnection(conn);
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil inside a quoted SQL literal; null
        /// stays null, which string.Format writes as empty text.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns -1 if no table came back, -2 if any non-deleted row has this name, and 0 if the
        /// name is free.
        /// </summary>
        private int CheckIfNameAlreadyExists(string name)
        {
            string sql = string.Format(SQL_SELECT_ALL_WorkFunctionsByName, Escape(name));

            DataSet dsWorkFunctions;
            DataTable dtWorkFunctions = null;
            dsWorkFunctions = GetFromDB(sql);
            if (dsWorkFunctions != null)
                if (dsWorkFunctions.Tables.Count > 0)
                {
                    dtWorkFunctions = dsWorkFunctions.Tables[0];
                }


            if (dtWorkFunctions == null) return -1;
            else
            if (dtWorkFunctions.Rows.Count > 0) return -2;
            else
            return 0;
        }

        /// <summary>
        /// Same return codes as CheckIfNameAlreadyExists, but rows with the given id are not
        /// counted.
        /// </summary>
        private int CHECKifNameExistWhenUpdated(string name, string idWorkFunctions)
        {
            string sql = string.Format(SQL_CHECKifNameExistWhenUpdated, Escape(name), Escape(idWorkFunctions));

            DataSet dsWorkFunctions;
            DataTable dtWorkFunctions = null;
            dsWorkFunctions = GetFromDB(sql);
            if (dsWorkFunctions != null)
                if (dsWorkFunctions.Tables.Count > 0)
                {
                    dtWorkFunctions = dsWorkFunctions.Tables[0];
                }


            if (dtWorkFunctions == null) return -1;
            else
            if (dtWorkFunctions.Rows.Count > 0) return -2;
            else
             return 0;
        }



        /// <summary>
        /// Returns an empty list, never null, when the query fails or finds no rows.
        /// </summary>
        public List<string> GetAllList()
        {
            List<string> IdWorkFunctions = new List<string>();
            DataTable dtWorkFunctions = GetAllWorkFunctions();
            if (dtWorkFunctions == null || dtWorkFunctions.Rows.Count == 0)
            {
                return IdWorkFunctions;
            }

            foreach (DataRow dr in dtWorkFunctions.Rows)
            {
                try
                {
                    IdWorkFunctions.Add(dr["idWorkFunctions"].ToString());
                }
                catch
                {

                }
            }

            return IdWorkFunctions;
        }

        /// <summary>
        /// Same shape as GetAllList, built on the employee join, so duplicate ids can appear.
        /// </summary>
        public List<string> GetEmployeeWorkFunctions(string idEmployee)
        {
            List<string> IdWorkFunctions = new List<string>();
            DataTable dtWorkFunctions = GetWorkFunctionsByIdEmployee(idEmployee);
            if (dtWorkFunctions == null || dtWorkFunctions.Rows.Count == 0)
            {
                return IdWorkFunctions;
            }

            foreach (DataRow dr in dtWorkFunctions.Rows)
            {
                try
                {
                    IdWorkFunctions.Add(dr["idWorkFunctions"].ToString());
                }
                catch
                {

                }
            }

            return IdWorkFunctions;
        }

        /// <summary>
        /// Returns the check code unchanged on -1 or -2 and then inserts nothing; 0 means the
        /// insert was issued, since the ExecuteScalar result is not checked.
        /// </summary>
        public int AddWorkFunctions(string name, string description)
        {
            int tempID = CheckIfNameAlreadyExists(name);
            if (tempID == -1) return -1;
            if (tempID == -2) return -2;

            // A new GUID string becomes the primary key, so two calls always create two rows.
            string guid = Guid.NewGuid().ToString();
            string stringCommand = string.Format(SQL_ADD_WorkFunctions, guid, Escape(name), Escape(description), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(stringCommand, false, false);

            return 0;
        }


        /// <summary>
        /// Returns -1 or -2 from the name check without writing; otherwise it issues the update and
        /// returns 0.
        /// </summary>
        public int UpdateWorkFunctions(string idWorkFunctions, string name, string description)
        {
            int tempID = CHECKifNameExistWhenUpdated(name, idWorkFunctions);

            if (tempID == -1) return -1;
            if (tempID == -2) return -2;


            // Arguments follow the template slots: name, description, id, then the updatedAt
            // timestamp.
            string stringCommand = string.Format(SQL_UPDATE_WorkFunctions, Escape(name), Escape(description), Escape(idWorkFunctions), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(stringCommand, false, false);

            return 0;
        }

        /// <summary>
        /// No duplicate or existence check is made, so calling it twice creates two link rows.
        /// </summary>
        public int AddEmpWorkFunctions(string idEmployees, string idWorkFunctions)
        {

            string guid = Guid.NewGuid().ToString();
            string stringCommand = string.Format(SQL_ADD_EmpWorkFunctions, guid, Escape(idEmployees), Escape(idWorkFunctions), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(stringCommand, false, false);

            return 0;
        }

        /// <summary>
        /// The work function id comes first and the employee id second, the reverse of
        /// AddEmpWorkFunctions.
        /// </summary>
        public int UpdateEmpWorkFunctions(string idWorkFunctions, string idEmployees)
        {

            string stringCommand = string.Format(SQL_UPDATE_EmpWorkFunctions, Escape(idWorkFunctions), Escape(idEmployees), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(stringCommand, false, false);

            return 0;
        }

        /// <summary>
        /// Returns the first result table, which may have zero rows, or null after logging when no
        /// table came back.
        /// </summary>
        public DataTable GetAllWorkFunctions()
        {
            string sql = SQL_SELECT_ALL_WorkFunctions;

            DataSet dt = GetFromDB(sql);
            if (dt != null)
                if (dt.Tables.Count > 0)
                {

                    return dt.Tables[0];
                }
            // The SQL text is logged before the error line, so the failing query shows up in the
            // log.
            time.track.utils.Shared.Log.Info(sql);
            time.track.utils.Shared.Log.Error("Error select !");
            return null;


        }


        /// <summary>
        /// Returns the matching non-deleted row's table or null, the same way as
        /// GetAllWorkFunctions.
        /// </summary>
        public DataTable GetWorkFunctionsByID(string idFunctionsSacles)
        {
            string sql = string.Format(SQL_SELECT_ALL_WorkFunctionsByID, Escape(idFunctionsSacles));

            DataSet dt = GetFromDB(sql);
            if (dt != null)
                if (dt.Tables.Count > 0)
                {

                    return dt.Tables[0];
                }
            time.track.utils.Shared.Log.Info(sql);
            time.track.utils.Shared.Log.Error("Error select !");
            return null;


        }

        /// <summary>
        /// Used by GetEmployeeWorkFunctions, and returns null after logging when the query gives no
        /// table.
        /// </summary>
        public DataTable GetWorkFunctionsByIdEmployee(string IdEmployee)
        {
            string sql = string.Format(SQL_SELECT_ALL_WorkFunctionsByIdEmployee, Escape(IdEmployee));

            DataSet dt = GetFromDB(sql);
            if (dt != null)
                if (dt.Tables.Count > 0)
                {

                    return dt.Tables[0];
                }
            time.track.utils.Shared.Log.Info(sql);
            time.track.utils.Shared.Log.Error("Error select !");
            return null;


        }

    }
}
