/*
 * Builds the exceptions panel's view of an employee's untreated exceptions and writes a treated
 * one back. GetExceptionsByInterval reads the stored exceptions, the type list from
 * GetExceptionTypes and the period's movements from DBMovimentLightCommand. It then replaces each
 * database key with the panel's small numbers and keeps the keys in extra columns. UpdateException
 * later uses those keys to update one row over its own connection. Keys are compared
 * case-insensitively throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// An exception type as the exceptions panel chooses it: a number (1 is the type "not
    /// defined", which is not offered) and its name, with the database's key beside.
    /// </summary>
    public class ExceptionTypeLight
    {
        public int id;
        public string name;
        public string key;
    }

    /// <summary>
    /// The exceptions of an employee not treated yet, as the exceptions panel lists them: numbered
    /// from 1, each with the number of its movement among the panel's movements of the same
    /// period (0: none), its type's number and the database's key beside.
    /// </summary>
    public static class DBExceptionLightCommand
    {
        /// <summary>
        /// The exception types of the database, "not defined" first.
        /// </summary>
        public static List<ExceptionTypeLight> GetExceptionTypes()
        {
            List<ExceptionTypeLight> types = new List<ExceptionTypeLight> { new ExceptionTypeLight { id = 1, name = "", key = Oids.oidExceptionTypeNotDefined } };
            DataTable stored = Parametro.appLogic.Logic.DbMethods.GetAllExceptionType();
            if (stored == null) return types;
            foreach (DataRow row in stored.Rows)
            {
                if (string.Equals(row["idExceptionType"].ToString(), Oids.oidExceptionTypeNotDefined, StringComparison.OrdinalIgnoreCase))
                {
                    types[0].name = row["name"].ToString();
                    continue;
                }
                // The id follows list position, so ids stay contiguous from 2: the first other
                // type gets 2, the next 3, because the "not defined" row is skipped rather than
                // added.
                types.Add(new ExceptionTypeLight { id = types.Count + 1, name = row["name"].ToString(), key = row["idExceptionType"].ToString() });
            }
            return types;
        }

        public static DataTable GetExceptionsByInterval(string idEmployee, DateTime start, DateTime end)
        {
            DataTable stored = Parametro.appLogic.Logic.DbMethods.GetEmployeeExceptionFromDateInterval(idEmployee, start, end);
            // Unlike the movements, which may be missing, an unreadable exception table stops the
            // whole read.
            if (stored == null) throw new Exception("The exceptions of the employee could not be read.");
            List<ExceptionTypeLight> types = GetExceptionTypes();
            // When this is null, or an exception has no movement key, the exception's movement
            // number stays 0.
            DataTable moviments = DBMovimentLightCommand.GetMovimentsbyIntervalv2(idEmployee, start, end);
            DataTable exceptions = new DataTable("Exceptions");
            exceptions.Columns.Add("ID", typeof(int));
            exceptions.Columns.Add("IDMoviment", typeof(int));
            exceptions.Columns.Add("ExceptionType", typeof(int));
            exceptions.Columns.Add("Time", typeof(DateTime));
            exceptions.Columns.Add("Priority", typeof(int));
            exceptions.Columns.Add("Comments", typeof(string));
            exceptions.Columns.Add("Ignored", typeof(bool));
            exceptions.Columns.Add("idException", typeof(string));
            exceptions.Columns.Add("idMoviment", typeof(string));
            exceptions.Columns.Add("exceptionTypeKey", typeof(string));
            int id = 1;
            foreach (DataRow row in stored.Rows)
            {
                string idMoviment = row["idMoviment"].ToString();
                int movimentId = 0;
                if (moviments != null && idMoviment != "")
                {
                    foreach (DataRow moviment in moviments.Rows)
                    {
                        // Gives the panel's ID of the movement whose key matches, e.g. the third
                        // movement by time gives 3.
                        if (string.Equals(moviment["idMoviments"].ToString(), idMoviment, StringComparison.OrdinalIgnoreCase)) movimentId = (int)moviment["ID"];
                    }
                }
                // A type key not found among the types becomes -1 in ExceptionType.
                ExceptionTypeLight type = types.Find(t => string.Equals(t.key, row["exceptionType"].ToString(), StringComparison.OrdinalIgnoreCase));
                // Numbers run from 1 in the order the rows are stored. A null priority becomes 0
                // and a null ignored becomes false.
                exceptions.Rows.Add(id++, movimentId, type != null ? type.id : -1, Convert.ToDateTime(row["date"]),
                    row["priority"] == DBNull.Value ? 0 : Convert.ToInt32(row["priority"]), row["comments"].ToString(),
                    row["ignored"] != DBNull.Value && Convert.ToBoolean(row["ignored"]), row["idException"].ToString(), idMoviment, row["exceptionType"].ToString());
            }
            // Marks every row as unchanged, so only the panel's later edits show as pending
            // changes.
            exceptions.AcceptChanges();
            return exceptions;
        }

        /// <summary>
        /// Writes an exception back as the panel treated it (its time, movement, type, priority,
        /// comments, treated and ignored).
        /// </summary>
        public static void UpdateException(string idException, DateTime date, string idMoviment, string exceptionType, int priority, string comments, bool trated, bool ignored)
        {
            using (SqlConnection connection = new SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString))
            {
                connection.Open();
                // Day, month and year are derived from the same date in this one statement, so
                // they cannot disagree with it.
                SqlCommand command = new SqlCommand("UPDATE Exceptions SET date = @date, day = @day, month = @month, year = @year, idMoviment = @idMoviment, exceptionType = @exceptionType, " +
                    "priority = @priority, comments = @comments, trated = @trated, ignored = @ignored, updatedAt = GETDATE() WHERE idException = @idException", connection);
                command.Parameters.AddWithValue("@date", date);
                command.Parameters.AddWithValue("@day", date.Day);
                command.Parameters.AddWithValue("@month", date.Month);
                command.Parameters.AddWithValue("@year", date.Year);
                // An empty movement key clears the link with NULL. Any other value must parse as a
                // Guid, or the Guid constructor throws before the update runs.
                command.Parameters.AddWithValue("@idMoviment", idMoviment == "" ? (object)DBNull.Value : new Guid(idMoviment));
                command.Parameters.AddWithValue("@exceptionType", exceptionType);
                command.Parameters.AddWithValue("@priority", priority);
                command.Parameters.AddWithValue("@comments", comments);
                command.Parameters.AddWithValue("@trated", trated);
                command.Parameters.AddWithValue("@ignored", ignored);
                // The exception key must also be in Guid form. A key matching no row updates
                // nothing without an error.
                command.Parameters.AddWithValue("@idException", new Guid(idException));
                command.ExecuteNonQuery();
            }
        }
    }
}
