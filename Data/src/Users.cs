/*
 * Reads and writes user accounts in SQL Server by filling fixed T-SQL templates with string.Format
 * and passing the text to GetFromDB or ExecuteScalar, both inherited from MainObject. Rows are
 * soft-deleted: deletes stamp deletedAt, and almost every read filters on deletedAt IS NULL.
 * Passwords are stored and compared as the MD5 hex produced by SharedUtils.GetMd5Hash, so inserts,
 * password changes and logins must all hash the same way. GetAllUsers and GetAllUsersSemRole first
 * ask AuxTables for the caller's role and departments, then narrow the query to the employees that
 * caller may see.
 */
using System;
using System.Data;
using time.track.utils.Shared;

namespace Data
{
    public class Users : MainObject
    {
        private readonly AuxTables aux;

        /// <summary>
        /// Each template starts with SET DATEFORMAT ymd so SQL Server reads the 'yyyy-MM-dd
        /// HH:mm:ss' literals passed in as year-month-day. {n} markers are string.Format slots and
        /// sit inside quotes, so callers must run text values through Escape first.
        /// </summary>
        private readonly string SQL_GET_User_IdEmployee = "SET DATEFORMAT ymd SELECT idEmployees FROM Users WHERE deletedAt IS NULL AND idUsers = '{0}'";
        private readonly string SQL_GET_User = "SET DATEFORMAT ymd SELECT [idUsers], [name], [email], [username] ,[password] ,[active] ,[phone] ,[idEmployees], [usernameAD] FROM Users WHERE deletedAt IS NULL AND username = '{0}' AND password = '{1}'";
        /// <summary>
        /// Joins on UsersExternal.login and accepts the key only while its date is less than one
        /// hour before the server clock. For example, a key stamped 10:00 matches until just before
        /// 11:00.
        /// </summary>
        private readonly string SQL_GET_UserExternal = @"SET DATEFORMAT ymd SELECT     Users.idUsers, Users.name, Users.email, Users.username, Users.password, Users.active, Users.phone, Users.idEmployees, Users.usernameAD FROM Users INNER JOIN UsersExternal ON Users.username = UsersExternal.login WHERE Users.deletedAt IS NULL AND (Users.username = '{0}') AND (UsersExternal.[key] = '{1}') AND (DATEADD(hh,1,UsersExternal.date) > getdate())";
        private readonly string SQL_GET_UserDepartment = "SET DATEFORMAT ymd SELECT d.idDepartment,d.name,d.idFather,d.description FROM Users as u, UsersDepartment as ud, Department as d WHERE u.deletedAt IS NULL AND u.idUsers=ud.idUsers AND ud.idDepartment=d.idDepartment AND u.idUsers= '{0}'";
        private readonly string SQL_GET_UserRoles = @"SELECT r.idRoles ,r.name ,r.description FROM Roles as r, UsersRoles as ur, Users as u WHERE u.deletedAt IS NULL AND r.idRoles=ur.idRoles AND ur.idUsers=u.idUsers AND u.idUsers= '{0}'";
        private readonly string SQL_GET_UserByDepartment = "SET DATEFORMAT ymd SELECT u.idUsers, u.name, u.email, u.username, u.password, u.active, u.phone, u.idEmployees, u.usernameAD FROM Users as u,UsersDepartment as ud,Department as d WHERE u.deletedAt IS NULL AND ud.idDepartment = d.idDepartment AND u.idUsers=ud.idUsers AND d.idDepartment= '{0}'";

        private readonly string SQL_GET_AllFunctions = "SELECT idFunctions ,name ,description FROM Functions WHERE deletedAt IS NULL ";
        private readonly string SQL_GET_AllRoles = "SELECT idRoles ,name ,description ,system FROM Roles WHERE deletedAt IS NULL ";

        private readonly string SQL_VERIFY_USER = "SET DATEFORMAT ymd SELECT idUsers FROM USERS WHERE deletedAt IS NULL AND userName = '{0}'";
        private readonly string SQL_INSERT_Users = "SET DATEFORMAT ymd INSERT INTO [Users] (idUsers, name, email, username, password, active, phone, idEmployees, createdAt, usernameAD) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}') ";
        /// <summary>
        /// The slots are not in column order: {6} is the id in the WHERE clause, {7} is updatedAt
        /// and {8} is usernameAD. ChangeUsers passes its arguments in that numeric order.
        /// </summary>
        private readonly string SQL_UPDATE_Users = "SET DATEFORMAT ymd UPDATE [Users] SET name = '{0}', email = '{1}', username = '{2}', active = '{3}', phone = '{4}', idEmployees = '{5}', updatedAt = '{7}', usernameAD = '{8}' WHERE idUsers = '{6}'";
        private readonly string SQL_UPDATE_UsersPass = "SET DATEFORMAT ymd UPDATE [Users] SET password = '{0}', updatedAt = '{2}' WHERE idUsers = '{1}'";
        /// <summary>
        /// Soft delete: the row stays but gets a deletedAt stamp. The IS NULL guard keeps a second
        /// call from overwriting the first timestamp.
        /// </summary>
        private readonly string SQL_DEL_Users = "SET DATEFORMAT ymd UPDATE Users SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idUsers = '{0}'";
        private readonly string SQL_DEL_UsersRoles = "SET DATEFORMAT ymd UPDATE UsersRoles SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idUsers = '{0}'";


        /// <summary>
        /// The connection string goes both to the base class and to a separate AuxTables instance,
        /// which the permission-filtered queries use for role and department lookups.
        /// </summary>
        public Users(String conn):base()
        {
            SetConnection(conn);
            aux = new AuxTables(conn);
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' literal, turning it's into
        /// it''s. Null stays null, and string.Format then writes it as an empty string, so the SQL
        /// gets ''.
        /// </summary>
        private static String Escape(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an empty schema only, with no database access. The fingers column holds a nested
        /// DataTable per row.
        /// </summary>
        public DataTable GenerateUserInformationTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("dwEnrollNumber", typeof(String));
            table.Columns.Add("name", typeof(String));
            table.Columns.Add("password", typeof(String));
            table.Columns.Add("privilege", typeof(int));
            table.Columns.Add("enabled", typeof(bool));
            table.Columns.Add("card", typeof(String));
            table.Columns.Add("fingers", typeof(DataTable));

            return table;
        }

        /// <summary>
        /// This parameterless overload only returns an empty table with the role columns. The
        /// overload taking idUser is the one that queries the database.
        /// </summary>
        public DataTable GetUserRoles()
        {
            DataTable table = new DataTable();
            table.Columns.Add("idRoles", typeof(String));
            table.Columns.Add("name", typeof(String));
            table.Columns.Add("description", typeof(String));

            return table;
        }

        public DataTable GetUserFunctions()
        {
            DataTable table = new DataTable();
            table.Columns.Add("idFunctions", typeof(String));
            table.Columns.Add("name", typeof(String));
            table.Columns.Add("description", typeof(String));

            return table;
        }

        public DataTable GetUserDepartments()
        {
            DataTable table = new DataTable();
            table.Columns.Add("idDepartment", typeof(String));
            table.Columns.Add("name", typeof(String));
            table.Columns.Add("idFather", typeof(String));
            table.Columns.Add("description", typeof(String));

            return table;
        }

        /// <summary>
        /// Returns the first result table, or null after logging the SQL when GetFromDB gives no
        /// DataSet or no tables. An empty table is returned as is, not treated as an error.
        /// </summary>
        public DataTable GetAllFunctions()
        {
            String sql = string.Format(SQL_GET_AllFunctions);
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetAllRoles()
        {
            String sql = string.Format(SQL_GET_AllRoles);
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetUserByDepartment(string idDep)
        {
            // The department id is escaped and compared as text against d.idDepartment. Users with
            // several department links can appear once per matching link.
            String sql = string.Format(SQL_GET_UserByDepartment, Escape(idDep));
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Lists the roles linked to the user through UsersRoles. The template checks deletedAt
        /// only on Users, so role links stamped by DelUserRoles still show up here.
        /// </summary>
        public DataTable GetUserRoles(string idUser)
        {
            String sql = string.Format(SQL_GET_UserRoles, Escape(idUser));
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetUserDepartments(string idUser)
        {
            String sql = string.Format(SQL_GET_UserDepartment, Escape(idUser));
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public int DelUserRoles(String idUsers)
        {
            // Stamps deletedAt on every live UsersRoles row of the user. The result of
            // ExecuteScalar is ignored, and the method returns 0 whatever happens.
            String sql = string.Format(SQL_DEL_UsersRoles, Escape(idUsers), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false);
            return 0;
        }

        public int DelAllUserRoles(String idUser)
        {
            // Runs the same statement as DelUserRoles, with the same 0 result.
            String sql = string.Format(SQL_DEL_UsersRoles, Escape(idUser), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false);
            return 0;
        }

        public int AddUsers(String name, String email, String username, String password, bool active, String phone, String idEmployee, String usernameAD)
        {
            // The primary key is a new GUID made here, not by the database, so the caller does not
            // get it back and must look it up by username, for example with GetIdUser.
            String id = Guid.NewGuid().ToString();
            // Only the password is hashed and not escaped, since the MD5 hex digest has no quotes.
            // active becomes the integer from SharedUtils.BoolToInt and is quoted like the other
            // values.
            String sql = string.Format(SQL_INSERT_Users, id, Escape(name), Escape(email), Escape(username), SharedUtils.GetMd5Hash(password), SharedUtils.BoolToInt(active), Escape(phone), Escape(idEmployee), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"), Escape(usernameAD));
            ExecuteScalar(sql, false);
            return 0;
        }

        public int ChangeUsers(String name, String email, String username, bool active, String phone, String idEmployee, String idUser, String usernameAD)
        {
            // Leaves the password untouched; ChangeUsersPass is the only path that rewrites it.
            // The WHERE clause does not check deletedAt, so soft-deleted rows can be updated too.
            String sql = string.Format(SQL_UPDATE_Users, Escape(name), Escape(email), Escape(username), SharedUtils.BoolToInt(active), Escape(phone), Escape(idEmployee), Escape(idUser), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"), Escape(usernameAD));
            ExecuteScalar(sql, false);
            return 0;
        }

        public int ChangeUsersPass(String idUser, String password)
        {
            // Stores the MD5 of the new password, so it keeps matching GetUsers, which hashes the
            // login password the same way before comparing.
            String sql = string.Format(SQL_UPDATE_UsersPass, SharedUtils.GetMd5Hash(password), Escape(idUser), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false);
            return 0;
        }

        public int DelUsers(String idUsers)
        {
            String sql = string.Format(SQL_DEL_Users, Escape(idUsers), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false);
            return 0;
        }

        public DataTable GetIdUser(String login)
        {
            // Returns the matching rows, not just an id. An empty table means no live user has
            // that username, which callers can use to check that it is free.
            String sql = string.Format(SQL_VERIFY_USER, Escape(login));
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public String GetIdEmployee(String idUser)
        {
            String sql = string.Format(SQL_GET_User_IdEmployee, Escape(idUser));
            // dt starts as an empty table, so when the query yields no tables the row-count check
            // fails and the method returns "-1".
            DataTable dt = new DataTable();
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        // Reads the first column of the first row. "-1" is returned both when no
                        // live user matches and when reading the value throws.
                        String rsp = dt.Rows[0][0].ToString();
                        dt.Dispose();
                        return rsp;
                    }
                    catch
                    {
                        return "-1";
                    }
                }
            }
            return "-1";
        }

        public DataTable GetUsers(String username, String password)
        {
            // Login check: the username is escaped and the password hashed, then both must match
            // one live row. A wrong password gives an empty table, not null.
            String sql = string.Format(SQL_GET_User, Escape(username), SharedUtils.GetMd5Hash(password));
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            // Rebuilds the SQL with the password slot replaced by *** so the hash is not written
            // to the log.
            Log.Info(string.Format(SQL_GET_User, Escape(username), "***"));
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetUsersExternal(String username, String key)
        {
            String sql = string.Format(SQL_GET_UserExternal, Escape(username), Escape(key));
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            // Logs with the key masked, as in GetUsers.
            Log.Info(string.Format(SQL_GET_UserExternal, Escape(username), "***"));
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetAllUsersSemRole(String idUser, String idRole, String checkedNodes)
        {
            bool isAdministrator = false;

            // Only the first role row decides administrator status: it is compared in lower case
            // with one fixed role id. Users whose first row holds another role are treated as
            // non-administrators.
            DataSet ds1 = aux.GetUserRoles(idUser);
            if (ds1.Tables.Count != 0)
            {
                if (ds1.Tables[0].Rows.Count != 0)
                {
                    if (ds1.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        isAdministrator = true;
                    }
                }
            }

            // DISTINCT is needed because joining UsersDepartment repeats a user once per
            // department. Users whose role link equals idRole are left out.
            String sql = string.Format("SET DATEFORMAT ymd SELECT distinct u.idUsers, u.name, u.email, u.username, u.password, u.active, u.phone, u.idEmployees, r.name as roleName, u.usernameAD FROM Users as u, Employees as e, UsersRoles as ur, Roles as r, UsersDepartment as ud WHERE u.deletedAt IS NULL AND r.idRoles=ur.idRoles AND e.idEmployees = u.idEmployees AND u.idUsers=ur.idUsers AND ud.idUsers=u.idUsers AND ur.idRoles <> '{0}' ", Escape(idRole));
            
            // checkedNodes is appended as raw SQL inside parentheses, so it must already be a
            // valid condition. An empty string gives AND (), which is not valid T-SQL.
            sql += " AND (" + checkedNodes + ")";

            // Non-administrators are limited to employees tied to their own departments or, with
            // no departments, to themselves and their direct subordinates.
            if (!isAdministrator)
            {
                DataSet ds2 = aux.getUserDepartments(idUser);
                DataTable dtDepartment = new DataTable();
                if (ds2 != null)
                {
                    if (ds2.Tables.Count > 0)
                    {
                        dtDepartment = ds2.Tables[0];
                    }
                }

                if (dtDepartment != null)
                {
                    // The caller's employee id is read once here and used by both branches below.
                    String idEmp = aux.getIdEmployee(idUser);
                    if (dtDepartment.Rows.Count != 0)
                    {
                        // Parameters.AddUserDepartmentsPermissions receives the SQL, the
                        // department table, the alias e and the caller's employee id, and its
                        // return value replaces the query text.
                        sql = Parameters.AddUserDepartmentsPermissions(sql, dtDepartment, "e", idEmp, true, "");
                    }
                    else
                    {
                        // Fallback for callers with no department rows. It matches the caller's
                        // own employee row plus every employee whose live EmployeeSuperior row
                        // names the caller as superior. For example, if the caller's employee id
                        // is E1 and E2's superior is E1, both E1 and E2 are returned.
                        sql += String.Format(" AND (e.idEmployees = '{0}' OR e.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '{0}')) ", idEmp);
                    }
                }
                else
                {
                    // Returns null without logging, unlike the query-failure path below.
                    return null;
                }
            }

            DataSet dsResult = GetFromDB(sql);
            if (dsResult != null)
            {
                if (dsResult.Tables.Count > 0)
                {
                    return dsResult.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetAllUsers(String idUser)
        {
            bool isAdministrator = false;

            // Same administrator test as in GetAllUsersSemRole. Only the first role row returned
            // by AuxTables is checked.
            DataSet ds1 = aux.GetUserRoles(idUser);
            if (ds1.Tables.Count != 0)
            {
                if (ds1.Tables[0].Rows.Count != 0)
                {
                    if (ds1.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        isAdministrator = true;
                    }
                }
            }
            // Unlike GetAllUsersSemRole there is no UsersDepartment join and no DISTINCT, so a
            // user with several UsersRoles rows appears once per role, each with its own roleName.
            String sql = "SET DATEFORMAT ymd SELECT u.idUsers, u.name, u.email, u.username, u.password, u.active, u.phone, u.idEmployees, r.name as roleName, u.usernameAD FROM Users as u, Employees as e, UsersRoles as ur, Roles as r WHERE u.deletedAt IS NULL AND r.idRoles=ur.idRoles AND e.idEmployees = u.idEmployees AND u.idUsers=ur.idUsers ";

            if (!isAdministrator)
            {
                DataSet ds2 = aux.getUserDepartments(idUser);
                DataTable dtDepartment = new DataTable();
                if (ds2 != null)
                {
                    if (ds2.Tables.Count > 0)
                    {
                        dtDepartment = ds2.Tables[0];
                    }
                }

                // The permission filter below is the same as in GetAllUsersSemRole, so a change to
                // one should be made to both.
                if (dtDepartment != null)
                {
                    String idEmp = aux.getIdEmployee(idUser);
                    if (dtDepartment.Rows.Count != 0)
                    {
                        sql = Parameters.AddUserDepartmentsPermissions(sql, dtDepartment, "e", idEmp, true, "");
                    }
                    else
                    {
                        sql += String.Format(" AND (e.idEmployees = '{0}' OR e.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '{0}')) ", idEmp);
                    }
                }
                else
                {
                    return null;
                }
            }

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetUserData(String idUser)
        {
            // Built by concatenation instead of a template, with the id escaped. It returns a
            // table that may be empty, not a single row.
            String sql = "SET DATEFORMAT ymd SELECT [idUsers], [name], [email], [username] ,[password] ,[active] ,[phone] ,[idEmployees], usernameAD FROM Users WHERE deletedAt IS NULL AND idUsers = '" + Escape(idUser) + "' ";
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetUserDataByIdEmployee(String IdEmployee)
        {
            // Also reads the role id and the per-user flag columns. Both Users and UsersRoles must
            // be live, so an employee whose user has no live role link returns an empty table, and
            // one with several roles returns several rows.
            String sql = "SET DATEFORMAT ymd SELECT Users.[idUsers], Users.[name], Users.[email], Users.[username] ,Users.[password] ,Users.[active] ,Users.[phone] ,Users.[idEmployees], UsersRoles.[idRoles], Users.[usernameAD], automaticApproval, changePasswordNextLogin, adminApproval, need2FA, allReasonsAvailable, allSectorsAvailable, allowCloseTasks, allScalesAvailable, showAllTasks, showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements FROM Users, UsersRoles WHERE Users.deletedAt IS NULL AND UsersRoles.deletedAt IS NULL AND Users.[idUsers]=UsersRoles.[idUsers] AND Users.[idEmployees] ='" + Escape(IdEmployee) + "' ";

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            // As in the other readers, null means the query failed; an empty table means no match.
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }
    }
}
