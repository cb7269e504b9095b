/*
 * Data access for a shop-floor tracking schema. Each public method builds one or more T-SQL
 * statements as text, runs them through the inherited ExecuteScalar, ExecuteNonQuery, GetFromDB,
 * GetFromDBDataTable or GetFromDBWithParameters helpers, and returns a DataSet, DataTable, int or
 * status string. It works on TaskManagement, Machines, Sectors and their SectorsMachines and
 * SectorsDependent links. It also works on TaskManagementSectors, the sectors a task passes
 * through, and on TaskManagementEmployeesOrMachinesMovements, the timed work an employee or
 * machine does on a task in a sector. Rows are removed by stamping deletedAt, and most reads
 * filter on deletedAt IS NULL. The writers that return strings give back an id on success and
 * "-1", "-2", "-3" or "-4" on their failure paths, so callers must test the result against these
 * codes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using time.track.utils;

namespace Data
{
    /// <summary>
    /// Apart from the AuxTables helper the class holds no fields of its own. Every method builds
    /// its statement, runs it through the MainObject helpers and returns, so calls do not depend on
    /// each other's order. The one exception is FinishTaskManagementSectors, which reads the state
    /// left by earlier movement and sector updates.
    /// </summary>
    public class TaskManagement : MainObject
    {
        /// <summary>
        /// Built from the same connection string as this object. Only getAllTaskManagement uses it,
        /// to read a user's roles and cost centers when it narrows the task list to what that user
        /// may see.
        /// </summary>
        private readonly AuxTables aux;
        /// <summary>
        /// The same string goes to SetConnection for this object's own queries and to the AuxTables
        /// constructor, so both read from one database.
        /// </summary>
        public TaskManagement(string conn)
        {
            //Database Connection
            this.SetConnection(conn);
            // Must be built here and not lazily, because getAllTaskManagement calls it without a
            // null check.
            aux = new AuxTables(conn);
        }

        /// <summary>
        /// Doubles each single quote so that text can sit inside a quoted SQL literal without
        /// ending it early; for example O'Neil becomes O''Neil. A null input returns null through
        /// the null-conditional operator, and string.Format then renders that null as empty text,
        /// which gives ''. Only the name and observations values of tasks go through it.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Inserts when idTaskManagement is "-1" and otherwise updates the row with that id;
        /// iconBytes picks between a plain statement and one that binds the icon as a parameter. On
        /// success it returns the new GUID on insert or the given id on update. It returns "-1"
        /// when the execute result is negative or the icon command throws, "-2" when an insert
        /// throws earlier and "-3" when an update throws earlier. The trailing order-document and
        /// sent-flag arguments are written only on insert.
        /// </summary>
        public string newOrUpdateTaskManagement(string idTaskManagement, string code, string name, string idTaskManagementProfile, int active, string barcodeNumber, string idParent, string idMachine, string idTaskManagementUnits, int minNumberEmployees, int maxNumberEmployees, int taskManagementIndexType, double taskManagementIndexValue, string idCostCenter, string nameDevice, string observations, DateTime expectedHours, string card, string iconName, byte[] iconBytes, string codeAuxiliar, string idEmployees, string codSeccao = "", string codExercicio = "", string numDoc = "", string tipoDoc = "", 
            string codSeccao_encomenda = "", string codExercicio_encomenda = "", string numDoc_encomenda = "", string tipoDoc_encomenda = "", bool sendedEticadata = false)
        {
            //Validar campos nulos
            if (string.IsNullOrEmpty(idEmployees))
            {
                // "NULL" is a sentinel: after formatting, the quoted text 'NULL' is turned into a
                // bare SQL NULL, so an empty or null employee list is stored as a database NULL
                // and not as an empty string.
                idEmployees = "NULL";
            }
            // Only an empty string is turned into the sentinel. A null idParent is formatted as ''
            // and stored as empty text, not as NULL.
            if (idParent == "")
            {
                idParent = "NULL";
            }

            if (idMachine == "")
            {
                idMachine = "NULL";
            }

            // When no icon is given, the statements leave out the iconName and iconBytes columns
            // entirely. An update without an icon therefore keeps whatever icon the row already
            // has, and an insert leaves both columns at their database defaults.
            if (iconBytes == null)
            {
                if (idTaskManagement == "-1")
                {
                    try
                    {
                        // The key is generated on the client so it can be returned to the caller
                        // without reading it back; the INSERT itself returns no id.
                        string idTaskManagementLocal = Guid.NewGuid().ToString();

                        // The placeholders follow the column list in order, from {0} to {29}. The
                        // index value goes through ToString and has commas swapped for dots, so
                        // under a decimal-comma culture 2,5 is written as 2.5. The createdAt value
                        // comes from DateTimeNowToString, and closedOnSgm and ignoreToSgm always
                        // start at '0'.
                        string stringSQL = string.Format("SET DATEFORMAT ymd " +
                        "INSERT INTO TaskManagement (idTaskManagement, code, name, idTaskManagementProfile, active, barcodeNumber, createdAt, idParent, idMachine, idTaskManagementUnits, minNumberEmployees, maxNumberEmployees, taskManagementIndexType, taskManagementIndexValue, idCostCenter, nameDevice, observations, expectedHours, card, codSeccao, codExercicio, numDoc, tipoDoc, codSeccao_encomenda, codExercicio_encomenda, numDoc_encomenda, tipoDoc_encomenda, sendedEticadata, codeAuxiliar, idEmployees, closedOnSgm, ignoreToSgm) " +
                        "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}', '{23}', '{24}', '{25}', '{26}', '{27}', '{28}', '{29}', '0', '0')", idTaskManagementLocal, code, EscapeSql(name), idTaskManagementProfile, active, barcodeNumber, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idParent, idMachine, idTaskManagementUnits, minNumberEmployees, maxNumberEmployees, taskManagementIndexType, taskManagementIndexValue.ToString().Replace(",", "."), idCostCenter, nameDevice, EscapeSql(observations), SharedUtils.DateTimeToString(expectedHours, "yyyy-MM-dd HH:mm:ss"), card, codSeccao, codExercicio, numDoc, tipoDoc, codSeccao_encomenda, codExercicio_encomenda, numDoc_encomenda, tipoDoc_encomenda, SharedUtils.BoolToInt(sendedEticadata), codeAuxiliar, idEmployees);
                        // Runs after formatting so that every argument that became the sentinel,
                        // such as idParent, idMachine or idEmployees, is unquoted into NULL. Any
                        // other field whose text is exactly NULL is unquoted in the same way.
                        stringSQL = stringSQL.Replace("'NULL'", "NULL");
                        // The int that ExecuteScalar returns is not a row id here; it only serves
                        // as a success signal, with a negative value read as failure.
                        int idTaskManagementPrint = this.ExecuteScalar(stringSQL, false, false);

                        if (idTaskManagementPrint >= 0)
                        {
                            return idTaskManagementLocal;
                        }
                        else
                        {
                            return "-1";
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error add new TaskManagement!", ex);
                        return "-2";
                    }
                }
                else
                {
                    try
                    {
                        // The WHERE clause uses {3} although idTaskManagement is the fourth
                        // argument, so the argument order must stay as it is. The update never
                        // changes idParent, idMachine, createdAt, the order-document fields or
                        // sendedEticadata; those are set only when the row is inserted.
                        string stringSQL = string.Format("SET DATEFORMAT ymd " +
                        "UPDATE TaskManagement SET code = '{0}', name = '{1}', idTaskManagementProfile = '{2}', active = '{4}', barcodeNumber = '{5}', updatedAt = '{6}', idTaskManagementUnits = '{7}', minNumberEmployees = '{8}', maxNumberEmployees = '{9}', taskManagementIndexType = '{10}', taskManagementIndexValue = '{11}', idCostCenter = '{12}', nameDevice = '{13}', observations = '{14}', expectedHours = '{15}', card = '{16}', codeAuxiliar = '{17}', idEmployees = '{18}' WHERE idTaskManagement = '{3}'", code, EscapeSql(name), idTaskManagementProfile, idTaskManagement, active, barcodeNumber, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagementUnits, minNumberEmployees, maxNumberEmployees, taskManagementIndexType, taskManagementIndexValue.ToString().Replace(",", "."), idCostCenter, nameDevice, EscapeSql(observations), SharedUtils.DateTimeToString(expectedHours, "yyyy-MM-dd HH:mm:ss"), card, codeAuxiliar, idEmployees);
                        // Same sentinel step as the insert, but only idEmployees can hold "NULL"
                        // here, because idParent and idMachine are not part of the UPDATE.
                        stringSQL = stringSQL.Replace("'NULL'", "NULL");
                        int idDocumentResult = this.ExecuteScalar(stringSQL, false, false);

                        if (idDocumentResult >= 0)
                        {
                            return idTaskManagement;
                        }
                        else
                        {
                            return "-1";
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error change TaskManagement!", ex);
                        return "-3";
                    }
                }
            }
            else
            {
                // Icon variant: the statement text carries the parameter name @iconBytes and the
                // bytes travel in a SqlParameter, so binary data never has to be written into the
                // SQL text.
                if (idTaskManagement == "-1")
                {
                    try
                    {
                        string idTaskManagementLocal = Guid.NewGuid().ToString();

                        // Placeholder {29} has no quotes around it, so the literal "@iconBytes"
                        // argument lands in the VALUES list as a parameter reference and not as a
                        // string. The remaining columns match the no-icon insert plus iconName.
                        string stringSQL = string.Format("SET DATEFORMAT ymd " +
                        "INSERT INTO TaskManagement (idTaskManagement, code, name, idTaskManagementProfile, active, barcodeNumber, createdAt, idParent, idMachine, idTaskManagementUnits, minNumberEmployees, maxNumberEmployees, taskManagementIndexType, taskManagementIndexValue, idCostCenter, nameDevice, observations, expectedHours, card, codSeccao, codExercicio, numDoc, tipoDoc, codSeccao_encomenda, codExercicio_encomenda, numDoc_encomenda, tipoDoc_encomenda, sendedEticadata, iconName, iconBytes, codeAuxiliar, idEmployees, closedOnSgm, ignoreToSgm) " +
                        "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}', '{23}', '{24}', '{25}', '{26}', '{27}', '{28}', {29}, '{30}', '{31}', '0', '0')", idTaskManagementLocal, code, EscapeSql(name), idTaskManagementProfile, active, barcodeNumber, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idParent, idMachine, idTaskManagementUnits, minNumberEmployees, maxNumberEmployees, taskManagementIndexType, taskManagementIndexValue.ToString().Replace(",", "."), idCostCenter, nameDevice, EscapeSql(observations), SharedUtils.DateTimeToString(expectedHours, "yyyy-MM-dd HH:mm:ss"), card, codSeccao, codExercicio, numDoc, tipoDoc, codSeccao_encomenda, codExercicio_encomenda, numDoc_encomenda, tipoDoc_encomenda, SharedUtils.BoolToInt(sendedEticadata), iconName, "@iconBytes", codeAuxiliar, idEmployees);
                        stringSQL = stringSQL.Replace("'NULL'", "NULL");

                        try
                        {
                            // The declared size is the array length, so a zero-length array is
                            // accepted and stores an empty varbinary value.
                            SqlParameter imageParameter = new SqlParameter("@iconBytes", SqlDbType.VarBinary, iconBytes.Length);
                            imageParameter.Value = iconBytes;

                            // ExecuteNonQuery is used instead of ExecuteScalar because only a
                            // SqlCommand can carry the parameter. No result value is checked, so
                            // reaching the return below without an exception counts as success.
                            using (SqlCommand cmd = new SqlCommand(stringSQL))
                            {
                                cmd.Parameters.Add(imageParameter);
                                this.ExecuteNonQuery(cmd);
                            }
                        }
                        catch (Exception e)
                        {
                            // This inner catch covers execution failures and returns "-1", so the
                            // outer "-2" only fires for errors while the statement is being built.
                            // The full SQL text is logged first, to help reproduce the failing
                            // statement.
                            Shared.Log.Info(stringSQL);
                            Shared.Log.Error("Error add new document!", e);
                            return "-1";
                        }

                        return idTaskManagementLocal;
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error add new TaskManagement!", ex);
                        return "-2";
                    }
                }
                else
                {
                    try
                    {
                        // Same column set as the no-icon update plus iconName and iconBytes. {18}
                        // is unquoted, so it becomes the @iconBytes reference bound below.
                        string stringSQL = string.Format("SET DATEFORMAT ymd " +
                        "UPDATE TaskManagement SET code = '{0}', name = '{1}', idTaskManagementProfile = '{2}', active = '{4}', barcodeNumber = '{5}', updatedAt = '{6}', idTaskManagementUnits = '{7}', minNumberEmployees = '{8}', maxNumberEmployees = '{9}', taskManagementIndexType = '{10}', taskManagementIndexValue = '{11}', idCostCenter = '{12}', nameDevice = '{13}', observations = '{14}', expectedHours = '{15}', card = '{16}', iconName = '{17}', iconBytes = {18}, codeAuxiliar = '{19}', idEmployees = '{20}' WHERE idTaskManagement = '{3}'", code, EscapeSql(name), idTaskManagementProfile, idTaskManagement, active, barcodeNumber, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagementUnits, minNumberEmployees, maxNumberEmployees, taskManagementIndexType, taskManagementIndexValue.ToString().Replace(",", "."), idCostCenter, nameDevice, EscapeSql(observations), SharedUtils.DateTimeToString(expectedHours, "yyyy-MM-dd HH:mm:ss"), card, iconName, "@iconBytes", codeAuxiliar, idEmployees);
                        stringSQL = stringSQL.Replace("'NULL'", "NULL");

                        try
                        {
                            SqlParameter imageParameter = new SqlParameter("@iconBytes", SqlDbType.VarBinary, iconBytes.Length);
                            imageParameter.Value = iconBytes;

                            using (SqlCommand cmd = new SqlCommand(stringSQL))
                            {
                                cmd.Parameters.Add(imageParameter);
                                this.ExecuteNonQuery(cmd);
                            }
                        }
                        catch (Exception e)
                        {
                            Shared.Log.Info(stringSQL);
                            Shared.Log.Error("Error add new document!", e);
                            return "-1";
                        }

                        // The existing id is echoed back unchanged, which lets callers handle
                        // insert and update results the same way.
                        return idTaskManagement;
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error change TaskManagement!", ex);
                        return "-3";
                    }
                }
            }
        }

        /// <summary>
        /// Inner-joins TaskManagementProfile and CostCenter, so a task whose profile is
        /// soft-deleted or whose cost center row is missing is not found. It adds the cost-center
        /// name and code to the task columns. A DataSet with an empty table is still returned; null
        /// comes back only when GetFromDB yields null or no tables.
        /// </summary>
        public DataSet getTaskManagementById(string idTaskManagement)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "SELECT tm.[idTaskManagement], tm.[code], tm.codeAuxiliar, tm.[name], tm.[idTaskManagementProfile], tm.active, tmp.name as profile, tm.barcodeNumber, tm.idTaskManagementUnits, tm.minNumberEmployees, tm.maxNumberEmployees, tm.taskManagementIndexType, tm.taskManagementIndexValue, tm.idCostCenter, cc.name as costCenter, tm.nameDevice, tm.observations, tm.expectedHours, tm.card, tm.iconName, tm.iconBytes, tm.idEmployees, cc.code as costCenterCode " +
                "FROM TaskManagement tm, TaskManagementProfile tmp, CostCenter cc " +
                "WHERE tm.deletedAt IS NULL AND tmp.deletedAt IS NULL AND tm.idTaskManagementProfile = tmp.idTaskManagementProfile AND cc.idCostCenter = tm.idCostCenter AND idTaskManagement = '{0}'", idTaskManagement);

            DataSet ds = this.GetFromDB(stringSQL);
            // Every reader below uses this pattern: a DataSet with at least one table is returned
            // even when it has zero rows, so an empty result is not an error. Callers must still
            // check Rows.Count.
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("Error getting TaskManagement by id!");
            return null;
        }
        /// <summary>
        /// Returns the child rows whose idParent is the given task, ordered by code, with no
        /// profile or cost-center join. Machine-linked children are included;
        /// deleteTaskManagementChildrens is the method that removes only those.
        /// </summary>
        public DataSet getTaskManagementChildrens(string idTaskManagement)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "SELECT [idTaskManagement], [code], codeAuxiliar, [name], active, barcodeNumber, idParent, idMachine, taskManagementIndexType, taskManagementIndexValue, idCostCenter, nameDevice, observations, expectedHours, card, iconName, iconBytes, idEmployees " +
                "FROM TaskManagement " +
                "WHERE deletedAt IS NULL AND idParent = '{0}' " +
                "ORDER BY code", idTaskManagement);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("Error getting TaskManagement by id!");
            return null;
        }
        /// <summary>
        /// The barcode match is exact, and the result has the same columns as
        /// getTaskManagementByName, so callers can treat both result shapes alike.
        /// </summary>
        public DataSet getTaskManagementByBarcodeNumber(string barcodeNumber)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "SELECT tm.[idTaskManagement], tm.[code], tm.codeAuxiliar, tm.[name], tm.[idTaskManagementProfile], tm.active, tmp.name as profile, tm.barcodeNumber, tm.idTaskManagementUnits, tm.minNumberEmployees, tm.maxNumberEmployees, tm.taskManagementIndexType, tm.taskManagementIndexValue, tm.idCostCenter, tm.nameDevice, tm.observations, tm.expectedHours, tm.card, tm.iconName, tm.iconBytes, tm.idEmployees " +
                "FROM TaskManagement tm, TaskManagementProfile tmp " +
                "WHERE tm.deletedAt IS NULL AND tmp.deletedAt IS NULL AND tm.idTaskManagementProfile = tmp.idTaskManagementProfile AND barcodeNumber = '{0}'", barcodeNumber);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("Error getting TaskManagement by id!");
            return null;
        }
        /// <summary>
        /// Matches the name exactly; unlike the id lookup it writes no error log entry when nothing
        /// comes back, only the SQL text at info level.
        /// </summary>
        public DataSet getTaskManagementByName(string name)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "SELECT tm.[idTaskManagement], tm.[code], tm.codeAuxiliar, tm.[name], tm.[idTaskManagementProfile], tm.active, tmp.name as profile, tm.barcodeNumber, tm.idTaskManagementUnits, tm.minNumberEmployees, tm.maxNumberEmployees, tm.taskManagementIndexType, tm.taskManagementIndexValue, tm.idCostCenter, tm.nameDevice, tm.observations, tm.expectedHours, tm.card, tm.iconName, tm.iconBytes, tm.idEmployees " +
                "FROM TaskManagement tm, TaskManagementProfile tmp " +
                "WHERE tm.deletedAt IS NULL AND tmp.deletedAt IS NULL AND tm.idTaskManagementProfile = tmp.idTaskManagementProfile AND tm.name = '{0}'", name);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            return null;
        }

        /// <summary>
        /// This is the only single-task lookup that also returns idParent and idMachine, so callers
        /// that must know whether a code belongs to a child or machine row use this one.
        /// </summary>
        public DataSet getTaskManagementByCode(string code)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "SELECT tm.[idTaskManagement], tm.[code], tm.codeAuxiliar, tm.[name], tm.[idTaskManagementProfile], tm.active, tmp.name as profile, tm.barcodeNumber, tm.idTaskManagementUnits, tm.minNumberEmployees, tm.maxNumberEmployees, tm.taskManagementIndexType, tm.taskManagementIndexValue, tm.idCostCenter, tm.nameDevice, tm.idParent, tm.idMachine, tm.observations, tm.expectedHours, tm.card, tm.iconName, tm.iconBytes, tm.idEmployees " +
                "FROM TaskManagement tm, TaskManagementProfile tmp " +
                "WHERE tm.deletedAt IS NULL AND tmp.deletedAt IS NULL AND tm.idTaskManagementProfile = tmp.idTaskManagementProfile AND code = '{0}'", code);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            return null;
        }
        /// <summary>
        /// Builds up to six optional WHERE fragments and joins them into one query over tasks that
        /// have no idMachine. The fragments are the listed cost centers, active only, not yet sent,
        /// not closed on Sgm, not ignored to Sgm, and the user's permitted cost centers. The listed
        /// and the user's cost-center fragments can both apply, and then only their intersection is
        /// returned.
        /// </summary>
        public DataTable getAllTaskManagement(string listCostCenter, bool showDisable, string idUser, bool sendedEticadata = true, bool onlyNotClosedOnSgm = false, bool onlyNotIgnoreToSgm = false)
        {
            string searchListCostCenter = "";
            // listCostCenter is placed as-is inside IN (...), so the caller must pass quoted,
            // comma-separated ids such as 'a','b'. An empty string means no cost-center filter.
            if (listCostCenter != "")
            {
                searchListCostCenter = string.Format("AND tm.idCostCenter IN ({0})", listCostCenter);
            }

            string searchTerm2 = "";
            if (!showDisable)
            {
                searchTerm2 = "AND active = 1";
            }

            string searchTerm3 = "";
            // The default value true adds no filter; passing false keeps only tasks whose
            // sendedEticadata column is 0.
            if (!sendedEticadata)
            {
                searchTerm3 = "AND sendedEticadata = 0";
            }

            string searchTerm4 = "";
            if (onlyNotClosedOnSgm)
            {
                searchTerm4 = "AND closedOnSgm = 0";
            }

            string searchTerm5 = "";
            if (onlyNotIgnoreToSgm)
            {
                searchTerm5 = "AND ignoreToSgm = 0";
            }

            string searchListUsersCostCenterTasks = "";
            // An empty idUser skips all permission work, so every cost center is visible. A
            // non-empty one looks up the user's roles through AuxTables.
            if (idUser != "")
            {
                bool hasAccessAll = false;
                //verificar se o utilizador tem todos os centros de custos
                DataSet dsRoles = aux.GetUserRoles(idUser);
                if (dsRoles.Tables.Count > 0)
                {
                    if (dsRoles.Tables[0].Rows.Count > 0)
                    {
                        // Only the first role row is checked, against one fixed role id compared
                        // in lower case. A user whose matching role is not in the first row does
                        // not get unrestricted access.
                        if (dsRoles.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                        {
                            hasAccessAll = true;
                        }
                    }
                }

                if (!hasAccessAll)
                {
                    //buscar os centro de custos para onde o utilizador pode criar centros de custos
                    DataSet dsUsers = aux.getUsersCostCenter(idUser);
                    // Seeding the list with a fixed id keeps the IN list from ever being empty. A
                    // user with no cost centers therefore still produces valid SQL and sees only
                    // tasks in that one cost center.
                    string stringListCostCenters = "'623e6c22-5f51-469d-851e-818b95d5bf32'"; //ADICIONAR SEMPRE UM CENTRO DE CUSTO QUE NÃO TEM CENTRO PARA VER NO ETICADATA
                    if (dsUsers.Tables.Count > 0 && dsUsers.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsUsers.Tables[0].Rows.Count; i++)
                        {
                            // Each id is appended with a leading comma and its own quotes. For a
                            // user with cost centers A and B the list becomes the seed followed by
                            // , 'A', 'B'.
                            stringListCostCenters = stringListCostCenters + string.Format(", '{0}'", dsUsers.Tables[0].Rows[i]["idCostCenter"]);
                        }
                    }
                    searchListUsersCostCenterTasks = string.Format("AND tm.idCostCenter IN ({0})", stringListCostCenters);
                }
            }

            // Inner joins to profile and cost center drop tasks whose profile is soft-deleted or
            // whose cost center row is missing. codeName joins code and name with " - " for
            // display. Each optional fragment gets its own line, so empty fragments leave only
            // blank lines.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tm.[idTaskManagement], tm.[code], tm.codeAuxiliar, tm.[name], tm.[idTaskManagementProfile], tm.active, tmp.name as profile, tm.barcodeNumber, tm.idTaskManagementUnits, tm.minNumberEmployees, " +
            "tm.maxNumberEmployees, tm.taskManagementIndexType, tm.taskManagementIndexValue, tm.idCostCenter, cc.name as costCenter, tm.nameDevice, tm.observations, tm.expectedHours, (tm.[code] + ' - ' + tm.[name]) as codeName, tm.card, tm.codSeccao, tm.codExercicio, tm.numDoc, tm.tipoDoc, tm.codSeccao_encomenda, tm.codExercicio_encomenda, tm.numDoc_encomenda, tm.tipoDoc_encomenda, tm.sendedEticadata, tm.iconName, tm.iconBytes, tm.closedOnSgm, tm.ignoreToSgm, tm.createdAt, tm.idEmployees " +
            "FROM TaskManagement tm, TaskManagementProfile tmp, CostCenter cc " +
            "WHERE tm.deletedAt IS NULL AND tmp.deletedAt IS NULL AND tm.idTaskManagementProfile = tmp.idTaskManagementProfile AND tm.idMachine IS NULL AND cc.idCostCenter = tm.idCostCenter " +
            "{0}\r\n" +
            "{1}\r\n" +
            "{2}\r\n" +
            "{3}\r\n" +
            "{4}\r\n" +
            "{5}\r\n" +
            "ORDER BY tm.code ", searchListCostCenter, searchTerm2, searchListUsersCostCenterTasks, searchTerm3, searchTerm4, searchTerm5);

            return this.GetFromDBDataTable(stringSQL);
        }

        /// <summary>
        /// Despite its name this never sets deletedAt; it writes the given active value and
        /// updatedAt. It always returns 0, whatever the update did.
        /// </summary>
        public int deleteTaskManagement(string idTaskManagement, int active)
        {
            string stringSQL = string.Format("UPDATE TaskManagement SET active = '{0}', updatedAt = '{2}' WHERE idTaskManagement = '{1}'", active, idTaskManagement, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            _ = this.ExecuteScalar(stringSQL, false, false);

            return 0;
        }

        public int deleteTaskManagementChildrens(string idTaskManagement)
        {
            // Soft-deletes only the children of the task that are tied to a machine. Children with
            // a null idMachine keep their rows, and the same goes for rows that are already
            // soft-deleted, because of the deletedAt IS NULL guard.
            string stringSQL = string.Format("UPDATE TaskManagement SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idParent = '{0}' AND idMachine IS NOT NULL", idTaskManagement, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            _ = this.ExecuteScalar(stringSQL, false, false);

            return 0;
        }

        /// <summary>
        /// Same split as the task writer: "-1" inserts, any other id updates, and iconBytes decides
        /// whether the icon columns are written through a parameter. An insert returns the new
        /// GUID; both update paths fall through to "0". "-1" means the icon command failed, "-2" an
        /// insert failed and "-3" an update failed.
        /// </summary>
        public string newOrUpdateMachine(string idMachines, string code, string name, string price, int active, string nameDevice, string card, string serialNumber, string iconName, byte[] iconBytes, bool canWorkWithoutEmployee)
        {
            if (iconBytes == null)
            {
                if (idMachines == "-1")
                {
                    try
                    {
                        string guid = Guid.NewGuid().ToString();
                        // price is stored as text in quotes. The cost reports later turn commas
                        // into dots and cast it to float, so a price such as 12,5 still counts as
                        // 12.5 there.
                        string stringSQL = string.Format("SET DATEFORMAT ymd INSERT INTO Machines (idMachines, code, name, price, active, createdAt, nameDevice, card, serialNumber, canWorkWithoutEmployee) Values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}')", guid, code, name, price, active, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), nameDevice, card, serialNumber, SharedUtils.BoolToInt(canWorkWithoutEmployee));
                        _ = this.ExecuteScalar(stringSQL, false, false);

                        return guid;
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error add new Machines!", ex);
                        return "-2";
                    }
                }
                else
                {
                    try
                    {
                        // The WHERE uses {5}, which is idMachines in the argument list, while
                        // nameDevice through canWorkWithoutEmployee are {6} to {9}. The argument
                        // order has to match these indexes.
                        string stringSQL = string.Format("SET DATEFORMAT ymd UPDATE Machines SET code = '{0}', name = '{1}', price = '{2}', active = '{3}', updatedAt = '{4}', nameDevice = '{6}', card = '{7}', serialNumber = '{8}', canWorkWithoutEmployee = '{9}' WHERE idMachines = '{5}'", code, name, price, active, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idMachines, nameDevice, card, serialNumber, SharedUtils.BoolToInt(canWorkWithoutEmployee));
                        // The execute result is discarded; success is assumed unless an exception
                        // is thrown, and control then falls through to return "0".
                        _ = this.ExecuteScalar(stringSQL, false, false);
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error change TaskManagement!", ex);
                        return "-3";
                    }
                }
            }
            else
            {
                if (idMachines == "-1")
                {
                    try
                    {
                        string guid = Guid.NewGuid().ToString();
                        // {10} has no quotes, so the "@iconBytes" argument becomes a parameter
                        // reference that the SqlParameter below supplies.
                        string stringSQL = string.Format("SET DATEFORMAT ymd INSERT INTO Machines (idMachines, code, name, price, active, createdAt, nameDevice, card, serialNumber, iconName, iconBytes, canWorkWithoutEmployee) Values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', {10}, '{11}')", guid, code, name, price, active, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), nameDevice, card, serialNumber, iconName, "@iconBytes", SharedUtils.BoolToInt(canWorkWithoutEmployee));

                        try
                        {
                            SqlParameter imageParameter = new SqlParameter("@iconBytes", SqlDbType.VarBinary, iconBytes.Length);
                            imageParameter.Value = iconBytes;

                            using (SqlCommand cmd = new SqlCommand(stringSQL))
                            {
                                cmd.Parameters.Add(imageParameter);
                                this.ExecuteNonQuery(cmd);
                            }
                        }
                        catch (Exception e)
                        {
                            Shared.Log.Info(stringSQL);
                            Shared.Log.Error("Error add new document!", e);
                            return "-1";
                        }

                        return guid;
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error add new Machines!", ex);
                        return "-2";
                    }
                }
                else
                {
                    try
                    {
                        // The update icon path also falls through to "0" on success, because this
                        // try block has no return of its own.
                        string stringSQL = string.Format("SET DATEFORMAT ymd UPDATE Machines SET code = '{0}', name = '{1}', price = '{2}', active = '{3}', updatedAt = '{4}', nameDevice = '{6}', card = '{7}', serialNumber = '{8}', iconName = '{9}', iconBytes = {10}, canWorkWithoutEmployee = '{11}' WHERE idMachines = '{5}'", code, name, price, active, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idMachines, nameDevice, card, serialNumber, iconName, "@iconBytes", SharedUtils.BoolToInt(canWorkWithoutEmployee));

                        try
                        {
                            SqlParameter imageParameter = new SqlParameter("@iconBytes", SqlDbType.VarBinary, iconBytes.Length);
                            imageParameter.Value = iconBytes;

                            using (SqlCommand cmd = new SqlCommand(stringSQL))
                            {
                                cmd.Parameters.Add(imageParameter);
                                this.ExecuteNonQuery(cmd);
                            }
                        }
                        catch (Exception e)
                        {
                            Shared.Log.Info(stringSQL);
                            Shared.Log.Error("Error add new document!", e);
                            return "-1";
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("Error change TaskManagement!", ex);
                        return "-3";
                    }
                }
            }

            // Reached only by the two update paths; inserts return their GUID earlier and failures
            // return their codes inside the catch blocks.
            return "0";
        }

        /// <summary>
        /// SELECT * from Machines for one id, skipping soft-deleted rows. An unknown id gives an
        /// empty table, not null.
        /// </summary>
        public DataSet getMachineById(string idMachines)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd SELECT * FROM Machines WHERE deletedAt IS NULL AND idMachines = '{0}'", idMachines);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("Error getting TaskManagement by id!");
            return null;
        }

        /// <summary>
        /// Exact code match, written by concatenation instead of string.Format; the result shape
        /// matches getMachineById.
        /// </summary>
        public DataSet getMachineByCode(string code)
        {
            string stringSQL = "SET DATEFORMAT ymd SELECT * FROM Machines WHERE deletedAt IS NULL AND code = '" + code + "'";

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("Error getting machines by code!");
            return null;
        }

        /// <summary>
        /// Exact name match on non-deleted machines; several machines with the same name all come
        /// back.
        /// </summary>
        public DataSet getMachineByName(string name)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd SELECT * FROM Machines WHERE deletedAt IS NULL AND name = '{0}'", name);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("Error getting machines by name!");
            return null;
        }

        /// <summary>
        /// Every non-deleted machine ordered by code, active or not; getAllMachinesEnabled is the
        /// active-only variant.
        /// </summary>
        public DataSet getAllMachines()
        {
            string stringSQL = "SET DATEFORMAT ymd SELECT * FROM Machines WHERE deletedAt IS NULL ORDER BY code ";

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            return null;
        }

        public DataSet getAllMachinesEnabled()
        {
            string stringSQL = "SET DATEFORMAT ymd SELECT * FROM Machines WHERE deletedAt IS NULL AND active = 1 ORDER BY code ";

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            return null;
        }

        /// <summary>
        /// Like deleteTaskManagement, this only changes active and updatedAt; the row is not
        /// soft-deleted, and 0 is always returned.
        /// </summary>
        public int DeleteMachine(string idMachine, int active)
        {
            string stringSQL = string.Format("UPDATE Machines SET active = '{0}', updatedAt = '{2}' WHERE idMachines = '{1}'", active, idMachine, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            _ = this.ExecuteScalar(stringSQL, false, false);

            return 0;
        }

        /// <summary>
        /// Filters are optional. An empty idSectors means every sector, and number -1 means any
        /// number.
        /// </summary>
        public DataTable GetSectors(string idSectors, int number)
        {
            string filterSector = string.IsNullOrEmpty(idSectors) ? "" : string.Format("AND idSectors = '{0}'", idSectors);
            // The number filter is appended after the id filter. With ("", 3) the fragment is "
            // AND number = '3'"; with ("x", 3) it is "AND idSectors = 'x' AND number = '3'".
            filterSector = number == -1 ? filterSector : filterSector + string.Format(" AND number = '{0}'", number);

            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT *\r\n" +
            "FROM Sectors\r\n" +
            "WHERE deletedAt IS NULL {0}\r\n" +
            "ORDER BY number ", filterSector);
            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        /// <summary>
        /// Returns the execute result directly instead of a fixed code, so the caller gets whatever
        /// ExecuteScalar reports.
        /// </summary>
        public int UpdateSectorsActiveState(string idSectors, bool active)
        {
            string stringSQL = string.Format("UPDATE Sectors SET active = '{0}', updatedAt = '{2}' WHERE idSectors = '{1}'", SharedUtils.BoolToInt(active), idSectors, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            return this.ExecuteScalar(stringSQL, false, false);
        }

        /// <summary>
        /// "-1" inserts and returns the new GUID, or "-1" if the execute result is negative, or
        /// "-2" on exception. Any other id updates and returns the execute result as a string, or
        /// "-3" on exception. A successful edit therefore does not return the sector id.
        /// </summary>
        public string AddOrUpdateSectors(string idSectors, int number, string name, bool active, bool lastSector, string codeEticadata)
        {
            if (idSectors == "-1")
            {
                //Adicionar
                try
                {
                    string idSectorsLocal = Guid.NewGuid().ToString();

                    string stringSQL = string.Format("SET DATEFORMAT ymd " +
                    "INSERT INTO Sectors (idSectors, number, name, active, createdAt, lastSector, codeEticadata) " +
                    "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}') ", idSectorsLocal, number, name, SharedUtils.BoolToInt(active), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(lastSector), codeEticadata);
                    // Both bool columns are stored in their BoolToInt form, the same form that
                    // GetSectorTaskManagementUpdatedInLastSector-style filters such as lastSector
                    // = 1 compare against.
                    int id = this.ExecuteScalar(stringSQL, false, false);

                    if (id >= 0)
                    {
                        return idSectorsLocal;
                    }
                    else
                    {
                        return "-1";
                    }
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error add new TaskManagement!", ex);
                    return "-2";
                }
            }
            else
            {
                //Editar
                try
                {
                    string stringSQL = string.Format("SET DATEFORMAT ymd " +
                    "UPDATE Sectors SET number = '{1}', name = '{2}', active = '{3}', updatedAt = '{4}', lastSector = '{5}', codeEticadata = '{6}' WHERE idSectors = '{0}' ", idSectors, number, name, SharedUtils.BoolToInt(active), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(lastSector), codeEticadata);
                    int id = this.ExecuteScalar(stringSQL, false, false);

                    // The int from ExecuteScalar is passed back as text, so callers should not
                    // treat this value as an id.
                    return id.ToString();
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error change TaskManagement!", ex);
                    return "-3";
                }
            }
        }

        /// <summary>
        /// Adds one link between a sector and a machine under a fresh GUID. Nothing checks for an
        /// existing link, so calling it twice creates duplicate rows. It always returns 0.
        /// </summary>
        public int AddSectorsMachines(string idSectors, string idMachines)
        {
            string idSectorsMachines = Guid.NewGuid().ToString();

            string stringSQL = string.Format("SET DATEFORMAT ymd INSERT INTO SectorsMachines (idSectorsMachines, idSectors, idMachines, createdAt) Values('{0}', '{1}', '{2}', '{3}')", idSectorsMachines, idSectors, idMachines, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            _ = this.ExecuteScalar(stringSQL, false, false);

            return 0;
        }

        public int DeleteSectorsMachines(string idSectors)
        {
            // Soft-deletes every live machine link of the sector at once, so callers can clear the
            // links and then re-add the current set with AddSectorsMachines.
            string stringSQL = string.Format("UPDATE SectorsMachines SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idSectors = '{0}'", idSectors, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            _ = this.ExecuteScalar(stringSQL, false, false);

            return 0;
        }

        /// <summary>
        /// Lists active, non-deleted machines linked to live sectors, with sector name and number.
        /// An empty idSectors returns links for every sector.
        /// </summary>
        public DataTable GetSectorsMachines(string idSectors)
        {
            string filter = string.IsNullOrEmpty(idSectors) ? "" : string.Format("AND sm.idSectors = '{0}'", idSectors);

            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT m.idMachines, m.code, m.name, m.active, m.nameDevice, m.card, m.serialNumber, s.idSectors, s.name as sector, s.number, sm.idSectorsMachines, m.iconName,\r\n" +
				   "m.iconBytes, m.canWorkWithoutEmployee\r\n" +
            "FROM SectorsMachines sm, Sectors s, Machines m\r\n" +
            "WHERE sm.deletedAt IS NULL AND s.deletedAt IS NULL AND m.deletedAt IS NULL\r\n" +
            "AND sm.idSectors = s.idSectors AND sm.idMachines = m.idMachines\r\n" +
            "AND m.active = 1\r\n" +
            "{0}\r\n" +
            "ORDER BY m.code ", filter);
            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectorMachines!");
            return null;
        }

        public DataSet GetMachinesNotInSectors(string idSectors)
        {
            string filter = "";
            // The sector filter is added only for a non-empty id that is not "-1" and parses as a
            // GUID; anything else gives no filter.
            if (idSectors != "" && idSectors != "-1" && Guid.TryParse(idSectors, out Guid result))
            {
                filter = string.Format("AND idSectors <> '{0}'", idSectors);
            }

            // Without a valid id, any machine linked to any sector is excluded. With one, only
            // links to other sectors count, so machines already in this sector stay listed next to
            // unassigned ones; for an edit screen that gives current plus free machines.
            string stringSQL = string.Format("SET DATEFORMAT ymd SELECT * FROM Machines WHERE deletedAt IS NULL AND active = 1 AND idMachines NOT IN (SELECT idMachines FROM SectorsMachines WHERE deletedAt IS NULL {0}) ORDER BY code ", filter);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(stringSQL);
            return null;
        }

        /// <summary>
        /// Records that the secondary sector depends on the main one; FinishTaskManagementSectors
        /// later reads these rows to decide when a secondary sector becomes available. No duplicate
        /// check is done, and 0 is always returned.
        /// </summary>
        public int AddSectorsDependent(string idSectorsMain, string idSectorsSecondary)
        {
            string idSectorsMachines = Guid.NewGuid().ToString();

            string stringSQL = string.Format("SET DATEFORMAT ymd INSERT INTO SectorsDependent (idSectorsDependent, idSectorsMain, idSectorsSecondary, createdAt) Values('{0}', '{1}', '{2}', '{3}')", idSectorsMachines, idSectorsMain, idSectorsSecondary, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            _ = this.ExecuteScalar(stringSQL, false, false);

            return 0;
        }

        public int DeleteSectorsDependent(string idSectors)
        {
            // Matches on idSectorsSecondary, so it removes every prerequisite of the given sector.
            // It leaves alone the links where that sector is the main one.
            string stringSQL = string.Format("UPDATE SectorsDependent SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idSectorsSecondary = '{0}'", idSectors, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            _ = this.ExecuteScalar(stringSQL, false, false);

            return 0;
        }

        /// <summary>
        /// Returns one row per live dependency in which the given sector is the secondary. Each row
        /// carries the dependency columns, including idSectorsMain, and the secondary sector's own
        /// columns.
        /// </summary>
        public DataTable GetSectorsDependent(string idSectors)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT *\r\n" +
            "FROM SectorsDependent sd, Sectors s\r\n" +
            "WHERE sd.deletedAt IS NULL AND s.deletedAt IS NULL\r\n" +
            "AND sd.idSectorsSecondary = s.idSectors\r\n" +
            "AND sd.idSectorsSecondary = '{0}'\r\n" +
            "ORDER BY number ", idSectors);
            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetSectorsNotDependent(string idSectors)
        {
            string filter = "";
            // The same GUID gate as GetMachinesNotInSectors. An invalid or "-1" id lists every
            // sector.
            if (!string.IsNullOrEmpty(idSectors) && idSectors != "-1" && Guid.TryParse(idSectors, out Guid result))
            {
                // Drops sectors that already depend on the given sector as their main, so they are
                // not offered twice. The given sector itself is not excluded.
                filter = string.Format("AND idSectors NOT IN (SELECT idSectorsSecondary FROM SectorsDependent WHERE deletedAt IS NULL AND idSectorsMain = '{0}')", idSectors);
            }

            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT *\r\n" +
            "FROM Sectors\r\n" +
            "WHERE deletedAt IS NULL {0}\r\n" +
            "ORDER BY number ", filter);
            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        /// <summary>
        /// Adds one step of a task's route through sectors. orderSectors sets the sequence that
        /// GetTaskManagementSectors and GetSectorsByUserAndTask sort by. The done bool is formatted
        /// by string.Format as 'True' or 'False', which SQL Server turns into a bit, while
        /// isAvailable goes through BoolToInt.
        /// </summary>
        public int AddTaskManagementSectors(string idTaskManagement, string idSectors, int orderSectors, bool done, bool isAvailable)
        {
            string idTaskManagementSectors = Guid.NewGuid().ToString();

            string stringSQL = string.Format("SET DATEFORMAT ymd INSERT INTO TaskManagementSectors (idTaskManagementSectors, idTaskManagement, idSectors, orderSectors, done, isAvailable, createdAt) Values('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')", idTaskManagementSectors, idTaskManagement, idSectors, orderSectors, done, SharedUtils.BoolToInt(isAvailable), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int id = this.ExecuteScalar(stringSQL, false, false);

            return id;
        }

        /// <summary>
        /// Returns the task's live route rows joined to their sectors, ordered first by
        /// orderSectors and then by sector number to break ties.
        /// </summary>
        public DataTable GetTaskManagementSectors(string idTaskManagement)
        {
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT *\r\n" +
            "FROM TaskManagementSectors tms, Sectors s\r\n" +
            "WHERE tms.deletedAt IS NULL AND s.deletedAt IS NULL \r\n" +
            "AND tms.idSectors = s.idSectors AND tms.idTaskManagement = '{0}'\r\n" +
            "ORDER BY tms.orderSectors, s.number ", idTaskManagement);
            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetLastTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, DateTime date)
        {
            // Each movement is turned into up to two events, one dated by its start and one by its
            // end, through UNION ALL. Only events at or after the given date are kept, newest
            // first. A movement still open has a NULL endDate, fails the date comparison on that
            // branch, and so shows up only through its start row.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "select *\r\n" +
            "from (\r\n" +
               "SELECT tmm.idTaskManagement, tmm.idEmployees, tmm.idMachines, tmm.idSectors, s.codeEticadata, tmm.startDate as date\r\n" +
	            "FROM TaskManagementEmployeesOrMachinesMovements tmm, Sectors s\r\n" +
	            "WHERE tmm.deletedAt IS NULL AND s.deletedAt IS NULL \r\n" +
                "AND tmm.idSectors = s.idSectors AND tmm.idTaskManagement = '{0}'\r\n" +
               "Union All\r\n" +
               "SELECT tmm.idTaskManagement, tmm.idEmployees, tmm.idMachines, tmm.idSectors, s.codeEticadata, tmm.endDate as date\r\n" +
                "FROM TaskManagementEmployeesOrMachinesMovements tmm, Sectors s\r\n" +
                "WHERE tmm.deletedAt IS NULL AND s.deletedAt IS NULL \r\n" +
                "AND tmm.idSectors = s.idSectors AND tmm.idTaskManagement = '{0}'\r\n" +
            ") as v\r\n" +
            "where v.date >= '{1}'\r\n" +
            "order by v.date desc ", idTaskManagement, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        /// <summary>
        /// Sets the sent flag and updatedAt for one task and returns the execute result;
        /// getAllTaskManagement with sendedEticadata false reads this flag.
        /// </summary>
        public int UpdateTaskManagementSendedEticadata(string idTaskManagement, bool sendedEticadata)
        {
            string stringSQL = string.Format("UPDATE TaskManagement SET sendedEticadata = '{0}', updatedAt = '{2}' WHERE idTaskManagement = '{1}'", SharedUtils.BoolToInt(sendedEticadata), idTaskManagement, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTaskEmployeesHours(string idTaskManagement)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(idTaskManagement) && idTaskManagement != "-1" && Guid.TryParse(idTaskManagement, out Guid result))
            {
                filter = string.Format("AND tmm.idTaskManagement = '{0}'", idTaskManagement);
            }

            // Totals minutes per task and employee. DATEDIFF gives NULL when endDate is missing,
            // and ISNULL turns that into 0, so open movements add nothing. For example a 08:00 to
            // 10:30 movement adds 150 minutes. Without a valid task id every task is included.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tmm.idTaskManagement, tm.code, tm.name, e.number, e.name, e.rhEmployeeNumber, e.idEmployees, CAST(SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) as decimal) as minutes\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm, Employees e\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND e.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.idEmployees = e.idEmployees {0}\r\n" +
            "GROUP BY tmm.idTaskManagement, tm.code, tm.name, e.number, e.name, e.rhEmployeeNumber, e.idEmployees\r\n" +
            "            ", filter);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetTaskEmployeesCost(string idTaskManagement, string idEmployees)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(idTaskManagement) && idTaskManagement != "-1" && Guid.TryParse(idTaskManagement, out Guid result))
            {
                filter = string.Format("AND tmm.idTaskManagement = '{0}'", idTaskManagement);
            }

            string filterEmployee = "";
            if (!string.IsNullOrEmpty(idEmployees) && idEmployees != "-1" && Guid.TryParse(idEmployees, out Guid result2))
            {
                filterEmployee = string.Format("AND e.idEmployees = '{0}'", idEmployees);
            }

            // The inner query gives cost per task, sector and employee as minutes / 60 times the
            // employee price, with a comma in the price read as a decimal point, rounded to
            // decimal(10,2). The outer SUM adds these into one unnamed column. For example 150
            // minutes at price 12,5 gives 2.5 * 12.5 = 31.25. With no matching movements the
            // single value is NULL.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT SUM(cost)\r\n" +
            "FROM (\r\n" +
            "SELECT CAST(CAST(SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0))as decimal) / 60 * CAST(REPLACE(e.price, ',', '.') AS float) as decimal(10,2)) as cost\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm, Sectors s, Employees e\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL AND e.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.idSectors = s.idSectors AND tmm.idEmployees = e.idEmployees {0} {1}\r\n" +
            "GROUP BY tmm.idTaskManagement, tm.code, tm.name, s.number, s.name, e.number, e.name, e.price\r\n" +
            ") as e", filter, filterEmployee);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetTaskMachinesCost(string idTaskManagement)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(idTaskManagement) && idTaskManagement != "-1" && Guid.TryParse(idTaskManagement, out Guid result))
            {
                filter = string.Format("AND tmm.idTaskManagement = '{0}'", idTaskManagement);
            }

            // The same calculation as GetTaskEmployeesCost but grouped by machine and using the
            // machine price. There is no machine filter, so it is the total machine cost of one
            // task or of all tasks.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT SUM(cost)\r\n" +
            "FROM (\r\n" +
            "SELECT CAST(CAST(SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) AS decimal) / 60 * CAST(REPLACE(m.price, ',', '.') AS float) as decimal(10,2)) as cost\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm, Sectors s, Machines m\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL AND m.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.idSectors = s.idSectors AND tmm.idMachines = m.idMachines {0}\r\n" +
            "GROUP BY tmm.idTaskManagement, tm.code, tm.name, s.number, s.name, m.code, m.name, m.price\r\n" +
            ") as m", filter);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetTaskDetailsWithSectors(string listIdTaskManagement, DateTime startDate, DateTime endDate)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(listIdTaskManagement) && listIdTaskManagement != "-1")
            {
                filter = string.Format("AND tm.idTaskManagement in ({0})", listIdTaskManagement);
            }

            //este union é feito desta maneira pois não há grande relacionamento entre as tarefas dos sectores e as tarefas iniciadas/terminadas
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tm.idTaskManagement, tm.code as taskCode, tm.name as task, '' as sector, 0 as sectorNumber, 0 as employeeNumber, '' as employee, '' as machine, '' as machineCode, tm.sendedEticadata as done, SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) as totalMinutes, '' as total, 0 as cost, MIN(tmm.startDate) as startDate, MAX(tmm.endDate) as endDate, '' as EmployeesThatStarted, '' as EmployeesThatFinished\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.startDate BETWEEN @startDate AND @endDate {0}\r\n" +
            "GROUP BY tm.idTaskManagement, tmm.idTaskManagement, tm.name, tm.code, tm.sendedEticadata\r\n" +
            "UNION\r\n" +
            "SELECT tm.idTaskManagement, tm.code as taskCode,'' as task, s.name as sector, s.number as sectorNumber, 0 as employeeNumber, '' as employee, '' as machine, '' as machineCode, tms.done, ISNULL((SELECT SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors AND tmm.startDate BETWEEN @startDate AND @endDate), 0) as totalMinutes, '' as total, 0 as cost, (SELECT MIN(startDate) as startDate FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors AND tmm.startDate BETWEEN @startDate AND @endDate) as startDate, (SELECT MAX(endDate) as endDate FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors AND tmm.startDate BETWEEN @startDate AND @endDate) as endDate, '' as EmployeesThatStarted, '' as EmployeesThatFinished\r\n" +
            "FROM TaskManagementSectors tms, TaskManagement tm, Sectors s\r\n" +
            "WHERE tms.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL \r\n" +
            "AND tms.idTaskManagement = tm.idTaskManagement AND tms.idSectors = s.idSectors {0}\r\n" +
            "UNION\r\n" +
            "SELECT tm.idTaskManagement, tm.code as taskCode,'' as task, '' as sector, s.number as sectorNumber, 0 as employeeNumber, '' as employee, m.name as machine, m.code as machineCode, tmm.done, SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) as totalMinutes, '' as total, CAST(CAST(SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) AS decimal) / 60 * CAST(REPLACE(m.price, ',', '.') AS float) as decimal(10,2)) as cost, MIN(tmm.startDate) as startDate, MAX(tmm.endDate) as endDate, em2.name as EmployeesThatStarted, em3.name as EmployeesThatFinished\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm, Sectors s, Machines m, Employees em2, Employees em3\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL AND m.deletedAt IS NULL AND em2.deletedAt IS NULL AND em3.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.idSectors = s.idSectors AND tmm.idEmployeesThatStarted = em2.idEmployees AND tmm.idEmployeesThatFinished = em3.idEmployees AND tmm.idMachines = m.idMachines AND tmm.startDate BETWEEN @startDate AND @endDate {0}\r\n" +
            "GROUP BY tm.idTaskManagement, tmm.idTaskManagement, tm.code, tm.name, s.number, s.name, m.code, m.name, m.price, tmm.done, em2.name, em3.name\r\n" +
            "UNION\r\n" +
            "SELECT tm.idTaskManagement, tm.code as taskCode, '' as task, '' as sector, s.number as sectorNumber, e.number as employeeNumber, e.name as employee, '' as machine, '' as machineCode, tmm.done, SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) as totalMinutes, '' as total, CAST(CAST(SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0))as decimal) / 60 * CAST(REPLACE(e.price, ',', '.') AS float) as decimal(10,2)) as cost, MIN(tmm.startDate) as startDate, MAX(tmm.endDate) as endDate, em2.name as EmployeesThatStarted, em3.name as EmployeesThatFinished\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm, Sectors s, Employees e, Employees em2, Employees em3\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL AND e.deletedAt IS NULL AND em2.deletedAt IS NULL AND em3.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.idSectors = s.idSectors AND tmm.idEmployeesThatStarted = em2.idEmployees AND tmm.idEmployeesThatFinished = em3.idEmployees AND tmm.idEmployees = e.idEmployees AND tmm.startDate BETWEEN @startDate AND @endDate {0}\r\n" +
            "GROUP BY tm.idTaskManagement, tmm.idTaskManagement, tm.code, tm.name, s.number, s.name, e.number, e.name, e.price, tmm.done, em2.name, em3.name\r\n" +

            "ORDER BY taskCode, sectorNumber, machineCode, employeeNumber", filter);

            // The query is a UNION of four blocks with one shared column shape. The first is one
            // summary row per task, whose done column is the task's sendedEticadata. The second is
            // one row per route sector, with minutes from subqueries limited to the window. The
            // last two are per-machine and per-employee rows with cost. The employee and machine
            // blocks inner-join both the starting and finishing employee, so movements with no
            // finisher are left out there. The window dates are bound as @startDate and @endDate
            // through Param, while listIdTaskManagement goes into every IN clause as text.
            DataSet ds = this.GetFromDBWithParameters(stringSQL, Param("@startDate", startDate), Param("@endDate", endDate));
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetEmployeeSector(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(listIdEmployees) && listIdEmployees != "-1")
            {
                filter = string.Format("AND tmm.idEmployees in ({0})", listIdEmployees);
            }

            // An employee-only version of the report rows, in the same column order as
            // GetTaskDetailsWithSectors. The dates are written into the SQL text instead of being
            // bound. BETWEEN includes both ends, and placeholder columns such as machineCode 0
            // keep the shape and the ORDER BY aligned.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tm.code as taskCode, tm.name as task, s.name as sector, s.number as sectorNumber, e.number as employeeNumber, e.name as employee, '' as machine, 0 as machineCode, 0 as done, SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) as totalMinutes, '' as total, CAST(CAST(SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0))as decimal) / 60 * CAST(REPLACE(e.price, ',', '.') AS float) as decimal(10,2)) as cost\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm, Sectors s, Employees e\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL AND e.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.idSectors = s.idSectors AND tmm.idEmployees = e.idEmployees AND tmm.startDate BETWEEN '{1}' AND '{2}' {0}\r\n" +
            "GROUP BY tmm.idTaskManagement, tm.code, tm.name, s.number, s.name, e.number, e.name, e.price\r\n" +

            "ORDER BY taskCode, sectorNumber, machineCode, employeeNumber", filter, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetMachinesSector(string listIdMachines, DateTime startDate, DateTime endDate)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(listIdMachines) && listIdMachines != "-1")
            {
                filter = string.Format("AND tmm.idMachines in ({0})", listIdMachines);
            }

            // Grouping also includes the starting and finishing employee ids. A machine used on
            // one task and sector by two different starters therefore yields two rows, each with
            // names looked up by correlated subqueries.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tm.code as taskCode, tm.name as task, s.name as sector, s.number as sectorNumber, 0 as employeeNumber, '' as employee, m.name as machine, m.code as machineCode, 0 as done, SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) as totalMinutes, '' as total, CAST(CAST(SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) AS decimal) / 60 * CAST(REPLACE(m.price, ',', '.') AS float) as decimal(10,2)) as cost, (SELECT name FROM Employees WHERE idEmployees = tmm.idEmployeesThatStarted) as employeestarted, (SELECT name FROM Employees WHERE idEmployees = tmm.idEmployeesThatFinished) as employeeFinished\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tmm, TaskManagement tm, Sectors s, Machines m\r\n" +
            "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL AND m.deletedAt IS NULL \r\n" +
            "AND tmm.idTaskManagement = tm.idTaskManagement AND tmm.idSectors = s.idSectors AND tmm.idMachines = m.idMachines AND tmm.startDate BETWEEN '{1}' AND '{2}' {0}\r\n" +
            "GROUP BY tmm.idTaskManagement, tm.code, tm.name, s.number, s.name, m.code, m.name, m.price, tmm.idEmployeesThatStarted, tmm.idEmployeesThatFinished\r\n" +

            "ORDER BY taskCode, sectorNumber, machineCode, employeeNumber", filter, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetSectorTime(string listIdSectors, DateTime startDate, DateTime endDate, bool justNotCompleted)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(listIdSectors) && listIdSectors != "-1")
            {
                filter = string.Format("AND tms.idSectors in ({0})", listIdSectors);
            }

            string filterTasks = "";
            if (justNotCompleted)
            {
                // With justNotCompleted set, only route steps that are still open and marked
                // available are listed.
                filterTasks = string.Format("AND tms.done = 0 AND tms.isAvailable = 1");
            }

            //tms.done pois falta no relatorio que essa informação
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tm.code as taskCode, tm.name as task, s.name as sector, s.number as sectorNumber, 0 as employeeNumber, '' as employee, '' as machine, '' as machineCode, tms.done, ISNULL((SELECT SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors AND tmm.startDate BETWEEN @startDate AND @endDate), 0) as totalMinutes, '' as total, 0 as cost, 0 as numberOfTasks, tms.idSectors\r\n" +
            "FROM TaskManagementSectors tms, TaskManagement tm, Sectors s\r\n" +
            "WHERE tms.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL\r\n" +
            "AND tms.idTaskManagement = tm.idTaskManagement AND tms.idSectors = s.idSectors {0} {1}\r\n" +
            "ORDER BY taskCode, sectorNumber", filter, filterTasks);

            // Returns one row per matching route step. Its minutes count only movements that start
            // inside the bound window, but the steps themselves are not filtered by date, so a
            // step with no movements in range still appears with 0 minutes.
            DataSet ds = this.GetFromDBWithParameters(stringSQL, Param("@startDate", startDate), Param("@endDate", endDate));
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        /// <summary>
        /// Sets active from a bool through BoolToInt, unlike deleteTaskManagement, which takes the
        /// int directly; both touch only active and updatedAt.
        /// </summary>
        public int UpdateTaskManagementActive(string idTaskManagement, bool active)
        {
            string stringSQL = string.Format("UPDATE TaskManagement SET active = '{0}', updatedAt = '{2}' WHERE idTaskManagement = '{1}'", SharedUtils.BoolToInt(active), idTaskManagement, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTasksInProgressBySector(string listIdSectors)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(listIdSectors) && listIdSectors != "-1")
            {
                filter = string.Format("AND tms.idSectors in ({0})", listIdSectors);
            }

            //tms.done pois falta no relatorio que essa informação
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tm.code as taskCode, tm.name as task, s.name as sector, s.number as sectorNumber, 0 as employeeNumber, '' as employee, '' as machine, '' as machineCode, tms.done, ISNULL((SELECT SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors), 0) as totalMinutes, '' as total, 0 as cost\r\n" +
            "FROM TaskManagementSectors tms, TaskManagement tm, Sectors s\r\n" +
            "WHERE tms.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL\r\n" +
            "AND tms.idTaskManagement = tm.idTaskManagement AND tms.idSectors = s.idSectors {0}\r\n" +
            "ORDER BY taskCode, sectorNumber", filter);

            // Route steps with their all-time minutes. No done or date condition is applied, so
            // finished steps are listed too, and their done column tells them apart.
            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public DataTable GetTaskManagementUpdatedInLastSector(DateTime date)
        {
            // Completed steps in sectors flagged as the last sector whose step row changed at or
            // after the date, oldest first. No deletedAt filter is applied here, and SELECT *
            // returns the columns of all three tables.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT * \r\n" +
            "FROM Sectors s, TaskManagementSectors tms, TaskManagement t\r\n" +
            "WHERE s.idSectors = tms.idSectors AND tms.idTaskManagement = t.idTaskManagement AND s.lastSector = 1\r\n" +
            "and tms.updatedAt >= '{0}' AND tms.done = 1 \r\n" +
            "ORDER BY tms.updatedAt ", SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagementUpdatedInLastSector!");
            return null;
        }

        /// <summary>
        /// Starts a movement when the id is "-1" and closes the given movement otherwise. A start
        /// returns the new GUID, or several GUIDs separated by ';' when idEmployees lists several
        /// employees. A close returns "0", or "-1" on a negative result. "-2" and "-3" mean an
        /// exception during start or close.
        /// </summary>
        public string NewOrUpdateTaskManagementMoviment(string idTaskManagementEmployeesOrMachinesMovements, string idTaskManagement, string idEmployees, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, bool approved, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations)
        {
            string strWhereUpdateMachines = "";
            // With an employee given, the close also reaches that employee's still-open movements
            // of machines that cannot run without an employee, in the same sector and task.
            // Stopping a worker thereby also stops the machines they started, as
            // GetMachinesStartedByEmployees lists them.
            if (string.IsNullOrEmpty(idEmployees)) idEmployees = "NULL";
            else strWhereUpdateMachines = "OR (idMachines in (SELECT idMachines FROM Machines WHERE deletedAt IS NULL AND canWorkWithoutEmployee = '0') AND idEmployeesThatStarted = '" + idEmployees + "' AND done = '0' AND idSectors = '" + idSectors + "' AND idTaskManagement = '" + idTaskManagement + "')";
            // The same sentinel convention as the task writer: these become SQL NULL after the
            // 'NULL' replacement.
            if (string.IsNullOrEmpty(idMachines)) idMachines = "NULL";
            if (string.IsNullOrEmpty(idEmployeesThatStarted)) idEmployeesThatStarted = "NULL";
            if (string.IsNullOrEmpty(idEmployeesThatFinished)) idEmployeesThatFinished = "NULL";

            if (idTaskManagementEmployeesOrMachinesMovements == "-1")
            {
                try
                {
                    string stringSQL = "";
                    string guidTask = Guid.NewGuid().ToString();

                    // A semicolon list such as "A;B" is split and gets one insert per employee,
                    // each with its own GUID. A single id, or the sentinel, takes the else branch.
                    if (idEmployees != "NULL" && idEmployees.Contains(";"))
                    {
                        string returnGuids = "";
                        
                        //Adicionar varios...
                        string[] idEmployeesSplited = idEmployees.Split(';');
                        foreach (string idEmployeesI in idEmployeesSplited)
                        {
                            guidTask = Guid.NewGuid().ToString();

                            // A start row always gets done 'false' and no endDate or finisher.
                            // Those are filled in by the update branch or by
                            // UpdateTaskManagementEmployeesOrMachinesMovementsDone. The extra,
                            // break and drive durations are stored as datetimes whose time part
                            // holds the duration.
                            stringSQL = string.Format("SET DATEFORMAT ymd INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idTaskManagement, idSectors, idEmployees, idMachines, startDate, createdAt, done, idEmployeesThatStarted, onBreak, approved, extraHours, breakHours, driveHours, observations) Values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}','{6}', 'false', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}')", guidTask, idTaskManagement, idSectors, idEmployeesI, idMachines, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idEmployeesThatStarted, SharedUtils.BoolToInt(onBreak), SharedUtils.BoolToInt(approved), SharedUtils.DateTimeToString(extraHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(breakHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(driveHours, "yyyy-MM-dd HH:mm:ss"), observations);
                            stringSQL = stringSQL.Replace("'NULL'", "NULL");
                            // Each insert statement is logged before it runs, so a partly failed
                            // batch can be traced statement by statement.
                            Shared.Log.Info(stringSQL);

                            int idTaskManagementMovimentPrint = this.ExecuteScalar(stringSQL, false, false);
                            // Here success means a result above zero, while most writers in this
                            // class accept zero. A zero result is recorded as "-1".
                            if (idTaskManagementMovimentPrint > 0)
                            {
                                returnGuids = returnGuids + guidTask + ";";
                            }
                            else
                            {
                                // A failed employee keeps its position in the output. "A;B" with B
                                // failing returns "guidA;-1", so callers can match results to
                                // inputs by index.
                                returnGuids = returnGuids + "-1;";
                            }
                        }

                        // Drops the trailing separator added after the last entry. The loop runs
                        // at least once because the string contains ';', so the string is never
                        // empty here.
                        returnGuids = returnGuids.Remove(returnGuids.Length - 1);

                        return returnGuids;
                    }
                    else
                    {
                        guidTask = Guid.NewGuid().ToString();

                        stringSQL = string.Format("SET DATEFORMAT ymd INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idTaskManagement, idSectors, idEmployees, idMachines, startDate, createdAt, done, idEmployeesThatStarted, onBreak, approved, extraHours, breakHours, driveHours, observations) Values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}','{6}', 'false', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}')", guidTask, idTaskManagement, idSectors, idEmployees, idMachines, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idEmployeesThatStarted, SharedUtils.BoolToInt(onBreak), SharedUtils.BoolToInt(approved), SharedUtils.DateTimeToString(extraHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(breakHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(driveHours, "yyyy-MM-dd HH:mm:ss"), observations);
                        stringSQL = stringSQL.Replace("'NULL'", "NULL");
                        Shared.Log.Info(stringSQL);

                        int idTaskManagementMovimentPrint = this.ExecuteScalar(stringSQL, false, false);
                        // The single-row path uses the same above-zero rule and returns "-1" for a
                        // zero or negative result.
                        if (idTaskManagementMovimentPrint > 0)
                        {
                            return guidTask;
                        }
                        else
                        {
                            return "-1";
                        }
                    }
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error add new Machines!", ex);
                    return "-2";
                }
            }
            else
            {
                try
                {
                    // The close sets done to string.Format's 'True', endDate, the finisher, and
                    // the given break and approval flags. The WHERE is the movement id followed by
                    // the optional OR clause, so several rows can be closed at once.
                    string stringSQL = string.Format("SET DATEFORMAT ymd " +
                    "UPDATE TaskManagementEmployeesOrMachinesMovements SET endDate = '{0}', updatedAt = '{1}', done = '{2}', idEmployeesThatFinished = '{3}', onBreak = '{4}', approved = '{5}' " +
                    "WHERE idTaskManagementEmployeesOrMachinesMovements = '{6}' {7} ", SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), true, idEmployeesThatFinished, SharedUtils.BoolToInt(onBreak), SharedUtils.BoolToInt(approved), idTaskManagementEmployeesOrMachinesMovements, strWhereUpdateMachines);

                    stringSQL = stringSQL.Replace("'NULL'", "NULL");
                    int idTaskManagementMovimentResult = this.ExecuteScalar(stringSQL, false, false);

                    // Returns "0" on success instead of the movement id, because the id is already
                    // known to the caller.
                    if (idTaskManagementMovimentResult >= 0)
                    {
                        return "0";
                    }
                    else
                    {
                        return "-1";
                    }
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error change TaskManagement movement!", ex);
                    return "-3";
                }
            }
        }

        public DataTable GetTaskManagementBySectores(string idSectors, string filterTask)
        {
            // Either filter can be empty; with both empty, every open and available route step of
            // every sector is listed.
            string filter = string.IsNullOrEmpty(idSectors) ? "" : string.Format("AND tm.idSectors = '{0}'", idSectors);
            filter = filter + (string.IsNullOrEmpty(filterTask) ? "" : string.Format("AND tm.idTaskManagement = '{0}'", filterTask));

            // tm here is the TaskManagementSectors alias, not TaskManagement. The WHERE tests
            // ts.active = 1, which fails on NULL, so route steps whose task is missing or
            // soft-deleted are dropped even though the join is a LEFT JOIN. Rows come in creation
            // order.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT tm.idTaskManagementSectors as idTaskManagementSectors, 
                   tm.idTaskManagement as idTask,
	               ts.code as taskCode,
                   ts.name as taskName, 
                   tm.idSectors as idSectors, 
                   st.name as sectorName, 
                   tm.done as taskEnded,
                   st.lastSector as isLastSector,
                   tm.isAvailable as isAvailable,
				   ts.iconName,
				   ts.iconBytes

            FROM TaskManagementSectors tm
			LEFT JOIN TaskManagement ts ON ts.deletedAt IS NULL AND tm.idTaskManagement = ts.idTaskManagement
			LEFT JOIN Sectors st ON st.deletedAt IS NULL AND tm.idSectors = st.idSectors 
        
            WHERE tm.deletedAt IS NULL AND ts.active = 1 AND tm.done = '0' and tm.isAvailable = '1'
            {0}
            ORDER BY tm.createdAt ", filter, idSectors);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagement!");
            return null;
        }

        public DataTable GetTasksMachinesBySectoresMoviments(string idSectors, string idEmployee, DateTime startDate, DateTime endDate, string filterStatus, string filterMachine, string filterTask)
        {
            string filter = string.IsNullOrEmpty(idSectors) ? "" : string.Format("AND tm.idSectors = '{0}'", idSectors);
            // filterStatus codes: empty or "0" means open or on break; "1" means open; "3" means
            // done; "4" means done and on break. Any other value, including "2", adds no status
            // condition.
            if (string.IsNullOrEmpty(filterStatus) || filterStatus == "0")
            {
                filter = filter + string.Format(" AND (tm.done = 'false' OR tm.onBreak = 'true')");
            }
            else if (filterStatus == "1")
            {
                filter = filter + string.Format(" AND (tm.done = 'false')");
            }
            else if (filterStatus == "3")
            {
                filter = filter + string.Format(" AND (tm.done = 'true')");
            }
            else if (filterStatus == "4")
            {
                filter = filter + $" AND tm.onBreak = 'true' AND tm.done = 'true'";
            }
            // Machine-only movements have a NULL idEmployees and are kept alongside the employee's
            // own rows when an employee filter is given.
            filter = filter + (string.IsNullOrEmpty(idEmployee) ? "" : string.Format(" AND (tm.idEmployees = '{0}' OR tm.idEmployees IS NULL)", idEmployee));
            // "0" for filterMachine means all machines, like an empty string.
            filter = filter + (string.IsNullOrEmpty(filterMachine) || filterMachine == "0" ? "" : string.Format(" AND (tm.idMachines = '{0}')", filterMachine));
            filter = filter + (string.IsNullOrEmpty(filterTask) ? "" : string.Format(" AND (tm.idTaskManagement = '{0}')", filterTask));

            // The parse gives the default DateTime value, so an unset start becomes today at
            // midnight and an unset end becomes today at 23:59:59.
            if (startDate == DateTime.Parse("01/01/0001 00:00:00"))
            {
                startDate = DateTime.Now.Date;
            }
            if (endDate == DateTime.Parse("01/01/0001 00:00:00"))
            {
                endDate = DateTime.Now.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            }

            // The date window is combined with OR tm.startDate IS NULL OR tm.endDate IS NULL, so
            // movements that are still open appear whatever the window. The ts.name IS NOT NULL
            // check drops movements whose task is missing or soft-deleted. Rows come newest first
            // by creation.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT tm.idTaskManagementEmployeesOrMachinesMovements as idTaskFinal, 
                   tm.idTaskManagement as idTask, 
                   ts.name as taskName, 
                   ts.code as taskCode, 
                   tm.idSectors as idSectors, 
                   st.name as sectorName, 
                   tm.idMachines as idMachines,
                   ma.name as machineName,
                   tm.idEmployees as idEmployees,
                   em.name as employeeName,
                   tm.startDate as startDate,
                   tm.endDate as endDate,
                   tm.done as taskEnded,
                   ma.iconName as iconNameM,
				   ma.iconBytes as iconBytesM,
				   ts.iconName as iconNameT,
				   ts.iconBytes as iconBytesT,
                   tm.idEmployeesThatStarted as idEmployeesThatStarted,
                   tm.onBreak

            FROM TaskManagementEmployeesOrMachinesMovements tm
			LEFT JOIN TaskManagement ts ON ts.deletedAt IS NULL AND tm.idTaskManagement = ts.idTaskManagement
			LEFT JOIN Sectors st ON st.deletedAt IS NULL AND tm.idSectors = st.idSectors 
			LEFT JOIN Machines ma ON ma.deletedAt IS NULL AND tm.idMachines = ma.idMachines
			LEFT JOIN Employees em ON em.deletedAt IS NULL AND tm.idEmployees = em.idEmployees
        
            WHERE tm.deletedAt IS NULL
            AND ts.name is not null
            {0}
            AND (tm.startDate BETWEEN '{1}' AND '{2}' OR tm.startDate IS NULL OR tm.endDate IS NULL)        
            ORDER BY tm.createdAt desc", filter, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectorMachines!");
            return null;
        }

        /// <summary>
        /// Closes a task's step in one sector and opens dependent sectors whose prerequisites are
        /// all done. It returns "-4" while open movements remain in that sector, "-1" when the step
        /// update reports a negative result, "1" when it finished with no dependents, "2" when
        /// dependents were checked, and "-3" on exception.
        /// </summary>
        public string FinishTaskManagementSectors(string idTaskManagement, string idSectors)
        {
            try
            {
                string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "Select [done] FROM [TaskManagementEmployeesOrMachinesMovements] WHERE [idTaskManagement] = '{0}' AND [idSectors] = '{1}' AND [done] = 'false' AND deletedAt is NULL", idTaskManagement, idSectors);

                Shared.Log.Info("Verificar se existem tarefas ativas para a tarefa: " + idTaskManagement + " No sector: " + idSectors);
                DataSet ds = this.GetFromDB(stringSQL);
                // The step may close only when no movement for this task and sector still has done
                // false; otherwise the code falls to the "-4" branch.
                if (ds != null && ds.Tables[0].Rows.Count == 0)
                {

                    // Marks the step done and no longer available. The bools are formatted as
                    // 'True' and 'False' and converted by SQL Server.
                    stringSQL = string.Format("SET DATEFORMAT ymd " +
                    "UPDATE [TaskManagementSectors] SET [done] = '{0}', [isAvailable] = '{1}', updatedAt = '{2}' WHERE [idTaskManagement] = '{3}' AND [idSectors] = '{4}'", true, false, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagement, idSectors);
                    stringSQL = stringSQL.Replace("'NULL'", "NULL");

                    Shared.Log.Info("idTaskManagement: " + idTaskManagement);
                    Shared.Log.Info("idSectors: " + idSectors);
                    Shared.Log.Info(stringSQL);

                    int idTask = this.ExecuteScalar(stringSQL, false, false);

                    if (idTask >= 0)
                    {
                        // Reads the sectors that depend on the one just finished; each may now be
                        // ready.
                        stringSQL = string.Format("Select idSectorsSecondary FROM SectorsDependent WHERE  idSectorsMain = '{0}' AND deletedAt is NULL", idSectors);

                        Shared.Log.Info(stringSQL);
                        DataSet dsSectors = this.GetFromDB(stringSQL);
                        bool finish = false;
                        if (dsSectors != null && dsSectors.Tables[0].Rows.Count > 0)
                        {
                            Shared.Log.Info("Numero de dependentes: " + dsSectors.Tables[0].Rows.Count);

                            for (int i = 0; i < dsSectors.Tables[0].Rows.Count; i++)
                            {
                                string idSectorsSecondary = dsSectors.Tables[0].Rows[i]["idSectorsSecondary"].ToString();
                                Shared.Log.Info("Dependency: " + idSectorsSecondary);

                                // For each dependent sector, every main sector it depends on is
                                // re-read, because a sector can have several prerequisites and all
                                // of them must be done for this task.
                                stringSQL = string.Format("SET DATEFORMAT ymd " +
                                "SELECT [idSectorsMain] FROM SectorsDependent  WHERE [idSectorsSecondary] = '{0}' AND deletedAt is NULL", idSectorsSecondary);

                                Shared.Log.Info(stringSQL);
                                DataSet dsNotDone = this.GetFromDB(stringSQL);
                                if (dsNotDone != null && dsNotDone.Tables[0].Rows.Count > 0)
                                {
                                    Shared.Log.Info("Numero de Pais: " + dsNotDone.Tables[0].Rows.Count);

                                    for (int j = 0; j < dsNotDone.Tables[0].Rows.Count; j++)
                                    {
                                        stringSQL = string.Format("SET DATEFORMAT ymd " +
                                        "SELECT [done] FROM [TaskManagementSectors] WHERE  [idTaskManagement] = '{0}' AND [idSectors] = '{1}' AND deletedAt is NULL", idTaskManagement, dsNotDone.Tables[0].Rows[j]["idSectorsMain"].ToString());

                                        DataSet dsNotDone2 = this.GetFromDB(stringSQL);
                                        if (dsNotDone2 != null && dsNotDone2.Tables[0].Rows.Count > 0)
                                        {
                                            Shared.Log.Info("Sector: " + dsNotDone.Tables[0].Rows[j]["idSectorsMain"].ToString() + " Done: " + dsNotDone2.Tables[0].Rows[0]["done"].ToString());
                                            // The flag takes the done value of the task's step in
                                            // that main sector, and the loop stops at the first
                                            // main sector not done. A main sector with no step row
                                            // for this task is skipped. For example, if C depends
                                            // on A and B, finishing A while B is open leaves C
                                            // unavailable, and finishing B afterwards makes C
                                            // available.
                                            finish = System.Convert.ToBoolean(dsNotDone2.Tables[0].Rows[0]["done"].ToString());
                                            if (!finish)
                                                break;
                                        }
                                    }
                                }

                                if (finish)
                                {
                                    // Only isAvailable is set; done stays as it was, so the
                                    // dependent step shows up in GetTaskManagementBySectores as
                                    // ready to start.
                                    stringSQL = string.Format("SET DATEFORMAT ymd " +
                                    "UPDATE [TaskManagementSectors] SET updatedAt = '{0}', [isAvailable] = '{1}' WHERE [idTaskManagement] = '{2}' AND [idSectors] = '{3}' ", SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), true, idTaskManagement, idSectorsSecondary);
                                    this.ExecuteScalar(stringSQL, false, false);

                                }
                            }
                            Shared.Log.Info("Return 2 - Tarefa terminada e alteração do estado dos sectores dependentes");
                            // "2" is returned even when none of the dependents could be made
                            // available; it only signals that dependents exist.
                            return "2";
                        }
                        else
                        {
                            Shared.Log.Info("Return 1 - Tarefa terminada mas não foram encontrados dependentes do sector");
                            return "1";
                        }
                    }
                    else
                    {
                        Shared.Log.Info("Return -1 - Tarefa ou sector não encontrados");
                        return "-1";
                    }
                }
                else
                {
                    Shared.Log.Info("Return -4 - Existem tarefas ativas : " + ds.Tables[0].Rows.Count);
                    return "-4";
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Erro a finaliza sector!", ex);
                Shared.Log.Info("Return -3");
                return "-3";
            }
        }

        public int DeleteTaskManagementSectors(string idTaskManagement, string idSectors)
        {
            // Soft-deletes the step of one task in one sector and returns the execute result.
            // Movements already recorded for that pair are left alone.
            string stringSQL = "UPDATE TaskManagementSectors SET deletedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "' WHERE deletedAt IS NULL AND idTaskManagement = '" + idTaskManagement + "' AND idSectors = '" + idSectors + "'";

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTaskManagementEmployeesOrMachinesMovementsBySectorsAndTask(string listIdSectors, string listIdTasks, DateTime startDate, DateTime endDate, bool onlyOpen = false)
        {
            // Both lists go into IN clauses as text, so they must be quoted and comma-separated.
            // onlyOpen adds done = 0.
            string filter = string.IsNullOrEmpty(listIdSectors) ? "" : string.Format(" AND tm.idSectors in ({0}) ", listIdSectors);
            filter = filter + (string.IsNullOrEmpty(listIdTasks) ? "" : string.Format(" AND tm.idTaskManagement in ({0}) ", listIdTasks));
            filter = filter + (onlyOpen ? " AND tm.done = 0 " : "");

            // Every lookup is a LEFT JOIN, so movements keep their row even when the task, sector,
            // machine or an employee is missing; those name columns are then NULL. The duration is
            // endDate minus startDate shown with CONVERT style 8 as hh:mm:ss, and an open movement
            // shows 00:00:00.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT tm.idTaskManagementEmployeesOrMachinesMovements, 
                   tm.idTaskManagement, 
                   ts.name as taskName, 
                   tm.idSectors, 
                   st.name as sectorName, 
                   tm.idMachines,
                   ma.name as machineName,
                   tm.idEmployees,
                   em.name as employeeName,
                   tm.startDate as startDate,
                   tm.endDate as endDate, ISNULL(convert(varchar, tm.endDate - tm.startDate, 8), '00:00:00') as duration,
                   tm.done as taskEnded, em2.name as EmployeesThatStarted, em3.name as EmployeesThatFinished, tm.approved, 
                   ts.code as taskCode

            FROM TaskManagementEmployeesOrMachinesMovements tm
			LEFT JOIN TaskManagement ts ON ts.deletedAt IS NULL AND tm.idTaskManagement = ts.idTaskManagement
			LEFT JOIN Sectors st ON st.deletedAt IS NULL AND tm.idSectors = st.idSectors 
			LEFT JOIN Machines ma ON ma.deletedAt IS NULL AND tm.idMachines = ma.idMachines
			LEFT JOIN Employees em ON em.deletedAt IS NULL AND tm.idEmployees = em.idEmployees
			LEFT JOIN Employees em2 ON em2.deletedAt IS NULL AND tm.idEmployeesThatStarted = em2.idEmployees
			LEFT JOIN Employees em3 ON em3.deletedAt IS NULL AND tm.idEmployeesThatFinished = em3.idEmployees
        
            WHERE tm.deletedAt IS NULL AND tm.startDate BETWEEN '{1}' AND '{2}'
            {0}
            ORDER BY tm.startDate ", filter, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagementEmployeesOrMachinesMovementsBySectorsAndTask!");
            return null;
        }

        public int DeleteTaskManagementEmployeesOrMachinesMovements(string idTaskManagementEmployeesOrMachinesMovements, string move)
        {
            // move is written into the statement as a column name, for example startDate or
            // endDate, and that column of the movement is set to NULL. There is no deletedAt
            // guard, and updatedAt is not touched.
            string stringSQL = "UPDATE TaskManagementEmployeesOrMachinesMovements SET " + move +" = NULL WHERE idTaskManagementEmployeesOrMachinesMovements = '" + idTaskManagementEmployeesOrMachinesMovements + "' ";

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTaskManagementEmployeesOrMachinesMovementsDetails(string idTaskManagementEmployeesOrMachinesMovements)
        {
            // Returns the live movement with the given id, with names, machine code and employee
            // number; there is no date window, unlike the list variant above.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT tm.idTaskManagementEmployeesOrMachinesMovements, 
                   tm.idTaskManagement, 
                   ts.name as taskName, 
                   tm.idSectors, 
                   st.name as sectorName, 
                   tm.idMachines,
                   ma.name as machineName,
                   ma.code as machineCode,
                   tm.idEmployees,
                   em.name as employeeName,
                   em.number as employeeNumber,
                   tm.startDate as startDate,
                   tm.endDate as endDate,
                   tm.done as taskEnded

            FROM TaskManagementEmployeesOrMachinesMovements tm
			LEFT JOIN TaskManagement ts ON ts.deletedAt IS NULL AND tm.idTaskManagement = ts.idTaskManagement
			LEFT JOIN Sectors st ON st.deletedAt IS NULL AND tm.idSectors = st.idSectors 
			LEFT JOIN Machines ma ON ma.deletedAt IS NULL AND tm.idMachines = ma.idMachines
			LEFT JOIN Employees em ON em.deletedAt IS NULL AND tm.idEmployees = em.idEmployees
        
            WHERE tm.deletedAt IS NULL AND 
            tm.idTaskManagementEmployeesOrMachinesMovements = '{0}'
            ORDER BY tm.startDate ", idTaskManagementEmployeesOrMachinesMovements);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagementEmployeesOrMachinesMovementsBySectorsAndTask!");
            return null;
        }

        /// <summary>
        /// Inserts a movement that is already complete, with both dates, both employees and the
        /// caller's done text. It returns the new GUID for a result of zero or more, "-1" for a
        /// negative result and "-2" on exception.
        /// </summary>
        public string AddTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, string idEmployees, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, bool approved)
        {
            if (string.IsNullOrEmpty(idEmployees)) idEmployees = "NULL";
            if (string.IsNullOrEmpty(idMachines)) idMachines = "NULL";
            if (string.IsNullOrEmpty(idEmployeesThatStarted)) idEmployeesThatStarted = "NULL";
            if (string.IsNullOrEmpty(idEmployeesThatFinished)) idEmployeesThatFinished = "NULL";

            try
            {
                string guidTask = Guid.NewGuid().ToString();

                string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idTaskManagement, idSectors, idEmployees, idMachines, startDate, endDate, createdAt, done, idEmployeesThatStarted, idEmployeesThatFinished, onBreak, approved) " +
                "Values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}')", guidTask, idTaskManagement, idSectors, idEmployees, idMachines, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), done, idEmployeesThatStarted, idEmployeesThatFinished, SharedUtils.BoolToInt(onBreak), SharedUtils.BoolToInt(approved));
                stringSQL = stringSQL.Replace("'NULL'", "NULL");

                Shared.Log.Info(stringSQL);
                int idTaskManagementMovimentPrint = this.ExecuteScalar(stringSQL, false, false);
                if (idTaskManagementMovimentPrint >= 0)
                {
                    return guidTask;
                }
                else
                {
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error add new Machines!", ex);
                return "-2";
            }
        }

        public DataTable GetTaskManagementSectorsDetails(string listIdTaskManagement)
        {
            // listIdTaskManagement is not guarded: it goes into IN (...) directly, so an empty
            // value produces an empty list. Minutes, first start and last end come from subqueries
            // over all of that step's movements, with no date window.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT tms.idTaskManagementSectors, tm.idTaskManagement, s.idSectors, tm.code as taskCode, tm.name as taskName, s.name as sectorName, s.number as sectorNumber, tms.isAvailable, tms.done, ISNULL((SELECT SUM(ISNULL(DATEDIFF(minute, startDate, endDate), 0)) FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors), 0) as totalMinutes, '' as total, 0 as cost, (SELECT MIN(startDate) as startDate FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors) as startDate, (SELECT MAX(endDate) as endDate FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = tms.idSectors) as endDate\r\n" +
            "FROM TaskManagementSectors tms, TaskManagement tm, Sectors s\r\n" +
            "WHERE tms.deletedAt IS NULL AND tm.deletedAt IS NULL AND s.deletedAt IS NULL \r\n" +
            "AND tms.idTaskManagement = tm.idTaskManagement AND tms.idSectors = s.idSectors AND tm.idTaskManagement in ({0})\r\n" +
            "ORDER BY tm.code, s.number ", listIdTaskManagement);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagementSectorsDetails!");
            return null;
        }

        public int UpdateTaskManagementSectorsDone(string idTaskManagementSectors, bool done)
        {
            // done and isAvailable are always written as opposites: marking a step done makes it
            // unavailable, and reopening it makes it available again.
            string stringSQL = string.Format("UPDATE TaskManagementSectors SET done = '{0}', isAvailable = '{1}', updatedAt = '{2}' WHERE idTaskManagementSectors = '{3}' ", SharedUtils.BoolToInt(done), SharedUtils.BoolToInt(!done), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagementSectors);

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTaskManagementSectorsGridInformation(string idSectors, string listDepartments, string idEmployees, bool showMovementsDone, bool showTasksDone)
        {
            // The department list is wrapped in one pair of quotes, so a single id works as is,
            // while several ids must be passed joined by ',' with quotes between them, such as
            // a','b. Movements with no starting employee are always kept.
            string filter = string.IsNullOrEmpty(listDepartments) ? "" : " AND (tms.idEmployeesThatStarted is null OR tms.idEmployeesThatStarted in (select idemployees from employees where idDepartment in ('" + listDepartments + "'))) ";
            filter = filter + (string.IsNullOrEmpty(idEmployees) ? "" : " AND (tms.idEmployeesThatStarted is null OR tms.idEmployeesThatStarted = '" + idEmployees + "')");
            filter = filter + (showMovementsDone ? "" : " AND tms.done = 0");
            // filter applies to the movement block and filter2 to the route-step block, so the two
            // toggles hide finished movements and finished steps separately.
            string filter2 = (showTasksDone ? "" : " AND tms.done = 0 AND tms.isAvailable = 1");

            // Type 0 rows are route steps of active tasks in the sector, with blank movement
            // columns. Type 1 rows are movements in the sector, with times shown as style-120
            // text. ORDER BY type DESC puts movements first, and each block is in creation order.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT convert(nvarchar(36), tms.idTaskManagementSectors) as id, tm.idTaskManagement, tm.name as taskName, '' as idEmployees, '' as employeeName, '' as idMachines, '' as machineName, '' as startDate, '' as endDate, '' as duration, 0 as type, tms.createdAt, tms.done, tm.code as taskCode, '' as EmployeesThatStarted, '' as EmployeesThatFinished

            FROM TaskManagementSectors tms, TaskManagement tm
        
            WHERE tms.deletedAt IS NULL AND tm.active = 1 AND tm.deletedAt IS NULL AND tm.idTaskManagement = tms.idTaskManagement 
            AND tms.idSectors = '{0}' {2}
            
            UNION

            SELECT convert(nvarchar(36), tms.idTaskManagementEmployeesOrMachinesMovements) as id, tm.idTaskManagement, tm.name as taskName, ISNULL(convert(nvarchar(36), e.idEmployees), '') as idEmployees, ISNULL(e.name, '') as employeeName, ISNULL(convert(nvarchar(36), m.idMachines), '') as idMachines, ISNULL(m.name, '') as machineNam, convert(varchar, tms.startDate, 120) as startDate, ISNULL(convert(varchar, tms.endDate, 120), '') as endDate, ISNULL(convert(varchar, tms.endDate - tms.startDate, 8), '00:00:00') as duration, 1 as type, tms.createdAt, tms.done, tm.code as taskCode, ISNULL(em2.name, '') as EmployeesThatStarted, ISNULL(em3.name, '') as EmployeesThatFinished

            FROM TaskManagementEmployeesOrMachinesMovements tms
            LEFT JOIN TaskManagement tm ON tm.deletedAt IS NULL AND tm.idTaskManagement = tms.idTaskManagement AND tm.active = 1
            LEFT JOIN Employees e ON e.deletedAt IS NULL AND e.idEmployees = tms.idEmployees
            LEFT JOIN Employees em2 ON em2.deletedAt IS NULL AND tms.idEmployeesThatStarted = em2.idEmployees
            LEFT JOIN Employees em3 ON em3.deletedAt IS NULL AND tms.idEmployeesThatFinished = em3.idEmployees
            LEFT JOIN Machines m ON m.deletedAt IS NULL AND m.idMachines = tms.idMachines
        
            WHERE tms.deletedAt IS NULL AND tms.idSectors = '{0}' {1}

            ORDER BY type DESC, createdAt
            ", idSectors, filter, filter2);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagement!");
            return null;
        }

        public DataTable GetMachinesBySectorAvailable(string idSectors)
        {
            // Active machines linked to the sector that have no open movement anywhere, so a
            // machine running in another sector is not offered.
            string stringSQL = "SET DATEFORMAT ymd " +
            "SELECT m.* " +
            "FROM Machines m, SectorsMachines sm " +
            "WHERE m.deletedAt IS NULL AND sm.deletedAt IS NULL AND m.active = 1 AND m.idMachines = sm.idMachines AND sm.idSectors = '" + idSectors + "' AND m.idMachines NOT IN (SELECT idMachines FROM TaskManagementEmployeesOrMachinesMovements t WHERE t.deletedAT IS NULL AND t.idMachines = m.idMachines AND t.done = 0)\r\n" +
            "ORDER BY m.code\r\n" +
            "";

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagement!");
            return null;
        }

        public DataTable GetEmployeesBySectorAvailable(string listDepartments, string idEmployees)
        {
            // The department list has the same quoting rule as
            // GetTaskManagementSectorsGridInformation: one string inside one pair of quotes.
            string filter = string.IsNullOrEmpty(listDepartments) ? "" : " AND idDepartment in ('" + listDepartments + "') ";
            filter = filter + (string.IsNullOrEmpty(idEmployees) ? "" : " AND idEmployees = '" + idEmployees + "'");

            // Enabled employees with typeOfApproval 0, 3 or 4 that have no open movement,
            // excluding one fixed employee id, ordered by number. The SQL is logged before the
            // query runs, and again if it fails.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT * 
            FROM Employees e
            WHERE deletedAt IS NULL AND idEmployees <> '2f890c23-f934-4b95-ad6d-8a7cbda52b22' AND enable = 'True' AND (typeOfApproval = 0 OR typeOfApproval = 3 OR typeOfApproval = 4) AND idEmployees NOT IN (SELECT idEmployees FROM TaskManagementEmployeesOrMachinesMovements t WHERE t.deletedAt IS NULL AND t.idEmployees = e.idEmployees AND t.done = 0) {0}
            ORDER BY number
            ", filter);

            Shared.Log.Info(stringSQL);

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetTaskManagement!");
            return null;
        }

        public int UpdateTaskManagementEmployeesOrMachinesMovements(string idTaskManagementSectors, bool done)
        {
            // Despite its name, this writes TaskManagementSectors with the same statement as
            // UpdateTaskManagementSectorsDone.
            string stringSQL = string.Format("UPDATE TaskManagementSectors SET done = '{0}', isAvailable = '{1}', updatedAt = '{2}' WHERE idTaskManagementSectors = '{3}' ", SharedUtils.BoolToInt(done), SharedUtils.BoolToInt(!done), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagementSectors);

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public string UpdateTaskManagementEmployeesOrMachinesMovementsDone(string idTaskManagementEmployeesOrMachinesMovements, string idEmployeesThatFinished, DateTime endDate, bool onBreak)
        {
            try
            {
                // Closes a single movement and sets done to 1. Unlike
                // NewOrUpdateTaskManagementMoviment there is no 'NULL' replacement and no extra
                // machine clause, so an empty finisher is stored as empty text.
                string stringSQL = string.Format("SET DATEFORMAT ymd " +
                "UPDATE TaskManagementEmployeesOrMachinesMovements SET endDate = '{0}', updatedAt = '{1}', done = '{2}', idEmployeesThatFinished = '{3}', onBreak = '{4}' " +
                "WHERE idTaskManagementEmployeesOrMachinesMovements = '{5}'", SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), 1, idEmployeesThatFinished, SharedUtils.BoolToInt(onBreak), idTaskManagementEmployeesOrMachinesMovements);

                int idTaskManagementMovimentResult = this.ExecuteScalar(stringSQL, false, false);

                if (idTaskManagementMovimentResult >= 0)
                {
                    return "0";
                }
                else
                {
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error change TaskManagement movement!", ex);
                return "-3";
            }
        }

        /// <summary>
        /// Returns true when any open movement exists for the task in that sector. On false it also
        /// writes an error log entry, even though finding none is a normal outcome.
        /// </summary>
        public bool CheckIfTaskHasOpenMovements(string idSectors, string idTaskManagement)
        {
            string stringSQL = "SET DATEFORMAT ymd SELECT * FROM TaskManagementEmployeesOrMachinesMovements t WHERE t.deletedAT IS NULL AND t.idTaskManagement = '" + idTaskManagement + "' AND t.idSectors = '" + idSectors + "' AND t.done = 0";

            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("CheckIfTaskHasOpenMovements!");
            return false;
        }

        public DataTable GetSectorsByCode(string code)
        {
            // Matches sectors on codeEticadata, not on number. Several sectors can share a code,
            // and all of them come back ordered by number.
            string stringSQL = "SET DATEFORMAT ymd " +
            "SELECT *\r\n" +
            "FROM Sectors\r\n" +
            "WHERE deletedAt IS NULL AND codeEticadata = '" + code + "'\r\n" +
            "ORDER BY number ";
            DataSet ds = this.GetFromDB(stringSQL);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(stringSQL);
            Shared.Log.Error("GetSectors!");
            return null;
        }

        public int UpdateTaskManagementClosedOnSgm(string idTaskManagement, bool closedOnSgm)
        {
            // Sets the flag that getAllTaskManagement reads when onlyNotClosedOnSgm is set.
            string stringSQL = string.Format("UPDATE TaskManagement SET closedOnSgm = '{0}', updatedAt = '{1}' WHERE idTaskManagement = '{2}'", SharedUtils.BoolToInt(closedOnSgm), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagement);
            return this.ExecuteScalar(stringSQL, false, false);
        }

        public int UpdateTaskManagementIgnoreToSgm(string idTaskManagement, bool ignoreToSgm)
        {
            // Sets the flag that getAllTaskManagement reads when onlyNotIgnoreToSgm is set.
            string stringSQL = string.Format("UPDATE TaskManagement SET ignoreToSgm = '{0}', updatedAt = '{1}' WHERE idTaskManagement = '{2}'", SharedUtils.BoolToInt(ignoreToSgm), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagement);
            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetSectorsTasksAndMovements(string listIdSectors, DateTime startDate, DateTime endDate, bool showAllTasks, string idEmployees)
        {
            string filter = string.IsNullOrEmpty(listIdSectors) ? "" : string.Format(" AND tms .idSectors in ({0}) ", listIdSectors);
            // When not showing all, only the employee's own movements are kept, plus machine
            // movements they started, which have a NULL idEmployees.
            string filterEmployee = showAllTasks ? "" : " AND (tms.idEmployees = '" + idEmployees + "' OR (tms.idEmployees IS NULL AND tms.idEmployeesThatStarted = '" + idEmployees + "')) ";

            // Three blocks: type 0 open movements, type 1 movements that are done and on break,
            // and type 2 open route steps of active tasks. Type 2 rows carry the sector number and
            // a count of the step's live movements. The employee filter applies to the first two
            // blocks only, and rows are sorted by type, task code, start and number.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT  convert(nvarchar(36), tms.idTaskManagementEmployeesOrMachinesMovements) as id, 
                    tms.idTaskManagement, 
                    ts.name as taskName, 
                    tms.idSectors, 
                    st.name as sectorName, 
                    convert(nvarchar(36), tms.idMachines) as idMachines,
                    ma.name as machineName,
                    convert(nvarchar(36), tms.idEmployees) as idEmployees,
                    em.name as employeeName,
                    convert(varchar, tms.startDate, 120) as startDate, 
                    ISNULL(convert(varchar, tms.endDate, 120), '') as endDate,
					ISNULL(convert(varchar, tms.endDate - tms.startDate, 8), '00:00:00') as duration,
                    tms.done as taskEnded,
                    0 as type, 0 as number, 0 as totalMovs, em2.name as EmployeesThatStarted, em3.name as EmployeesThatFinished, 
                    ts.code as taskCode

            FROM TaskManagementEmployeesOrMachinesMovements tms
			LEFT JOIN TaskManagement ts ON ts.deletedAt IS NULL AND tms.idTaskManagement = ts.idTaskManagement
			LEFT JOIN Sectors st ON st.deletedAt IS NULL AND tms.idSectors = st.idSectors 
			LEFT JOIN Machines ma ON ma.deletedAt IS NULL AND tms.idMachines = ma.idMachines
			LEFT JOIN Employees em ON em.deletedAt IS NULL AND tms.idEmployees = em.idEmployees
			LEFT JOIN Employees em2 ON em2.deletedAt IS NULL AND tms.idEmployeesThatStarted = em2.idEmployees
			LEFT JOIN Employees em3 ON em3.deletedAt IS NULL AND tms.idEmployeesThatFinished = em3.idEmployees
        
            WHERE tms.deletedAt IS NULL AND tms.done = '0'
            {0} {3}

            UNION 

            SELECT  convert(nvarchar(36), tms.idTaskManagementEmployeesOrMachinesMovements) as id, 
                    tms.idTaskManagement, 
                    ts.name as taskName, 
                    tms.idSectors, 
                    st.name as sectorName, 
                    convert(nvarchar(36), tms.idMachines) as idMachines,
                    ma.name as machineName,
                    convert(nvarchar(36), tms.idEmployees) as idEmployees,
                    em.name as employeeName,
                    convert(varchar, tms.startDate, 120) as startDate, 
                    ISNULL(convert(varchar, tms.endDate, 120), '') as endDate,
					ISNULL(convert(varchar, tms.endDate - tms.startDate, 8), '00:00:00') as duration,
                    tms.done as taskEnded,
                    1 as type, 0 as number, 0 as totalMovs, em2.name as EmployeesThatStarted, em3.name as EmployeesThatFinished, 
                    ts.code as taskCode

            FROM TaskManagementEmployeesOrMachinesMovements tms
			LEFT JOIN TaskManagement ts ON ts.deletedAt IS NULL AND tms.idTaskManagement = ts.idTaskManagement
			LEFT JOIN Sectors st ON st.deletedAt IS NULL AND tms.idSectors = st.idSectors 
			LEFT JOIN Machines ma ON ma.deletedAt IS NULL AND tms.idMachines = ma.idMachines
			LEFT JOIN Employees em ON em.deletedAt IS NULL AND tms.idEmployees = em.idEmployees
			LEFT JOIN Employees em2 ON em2.deletedAt IS NULL AND tms.idEmployeesThatStarted = em2.idEmployees
			LEFT JOIN Employees em3 ON em3.deletedAt IS NULL AND tms.idEmployeesThatFinished = em3.idEmployees
        
            WHERE tms.deletedAt IS NULL AND tms.done = '1' AND tms.onBreak = '1'
            {0} {3}

            UNION 

            SELECT convert(nvarchar(36), tms.idTaskManagementSectors) as id, 
            tm.idTaskManagement, 
            tm.name as taskName, 
            tms.idSectors, 
            st.name as sectorName, 
            '' as idMachines, 
            '' as machineName, 
            '' as idEmployees, '' as employeeName,  
            '' as startDate,
            '' as endDate, 
            '' as duration,
            tms.done as taskEnded,
            2 as type,
            st.number,
			(SELECT COUNT(*) FROM TaskManagementEmployeesOrMachinesMovements tmm WHERE tmm.deletedAt IS NULL AND tmm.idTaskManagement = tms.idTaskManagement AND tmm.idSectors = st.idSectors) as totalMovs,
            '' as EmployeesThatStarted, '' as EmployeesThatFinished, 
                    tm.code as taskCode

            FROM TaskManagementSectors tms, TaskManagement tm, Sectors st
        
            WHERE tms.deletedAt IS NULL AND st.deletedAt IS NULL AND tm.deletedAt IS NULL 
            AND tm.idTaskManagement = tms.idTaskManagement AND st.idSectors = tms.idSectors
            AND tm.active = 1 AND tms.done = 'false'
            {0}

            ORDER BY type, taskCode, startDate, number", filter, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), filterEmployee);

            return this.GetFromDBDataTable(stringSQL);
        }

        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idEmployees, string idMachines, string idTaskManagement, string idSectors)
        {
            // Every filter is optional and they combine with AND. The base query keeps only open
            // movements, so with no arguments it returns every open movement.
            string filter = string.IsNullOrEmpty(idEmployees) ? "" : " AND idEmployees = '" + idEmployees + "' ";
            filter = filter + (string.IsNullOrEmpty(idMachines) ? "" : " AND idMachines = '" + idMachines + "' ");
            filter = filter + (string.IsNullOrEmpty(idTaskManagement) ? "" : " AND idTaskManagement = '" + idTaskManagement + "' ");
            filter = filter + (string.IsNullOrEmpty(idSectors) ? "" : " AND idSectors = '" + idSectors + "' ");

            string stringSQL = "SELECT " +
            "* FROM TaskManagementEmployeesOrMachinesMovements WHERE deletedAt IS NULL AND done = 'False' " + filter;

            return this.GetFromDBDataTable(stringSQL);
        }

        public DataTable GetTaskMovementsNotSentToEticadata()
        {
            // Reads the Moviments table, not the task movements table, keeping non-deleted rows
            // whose done is false.
            string stringSQL = "SELECT " +
            "* FROM Moviments WHERE deletedAt IS NULL AND done = 'False' ";

            return this.GetFromDBDataTable(stringSQL);
        }

        public int UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(string idTaskManagementEmployeesOrMachinesMovements, bool onBreak)
        {
            // Changes only onBreak and updatedAt, leaving done and the dates as they are.
            string stringSQL = string.Format("UPDATE TaskManagementEmployeesOrMachinesMovements SET onBreak = '{0}', updatedAt = '{1}' WHERE idTaskManagementEmployeesOrMachinesMovements = '{2}'", SharedUtils.BoolToInt(onBreak), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagementEmployeesOrMachinesMovements);

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetMachinesOnBreakByEmployees(string idEmployees, string idTaskManagement, string idSectors)
        {
            // Machine movements that were closed while on break by this employee in this task and
            // sector, with the machine's canWorkWithoutEmployee flag, so a caller can decide which
            // of them to restart.
            string stringSQL = "SELECT t.*, m.canWorkWithoutEmployee " +
            "FROM TaskManagementEmployeesOrMachinesMovements t, Machines m " +
            "WHERE t.deletedAt IS NULL AND m.deletedAt IS NULL AND t.idMachines = m.idMachines\r\n" +
            "AND t.done = 'True' AND t.onBreak = 'True' AND t.idMachines IS NOT NULL " +
            "AND t.idEmployeesThatFinished = '" + idEmployees + "' AND t.idSectors = '" + idSectors + "' AND t.idTaskManagement = '" + idTaskManagement + "' ";

            return this.GetFromDBDataTable(stringSQL);
        }

        public int DeleteTaskManagementEmployeesOrMachinesMovementsById(string idTaskManagementEmployeesOrMachinesMovements)
        {
            string stringSQL = "UPDATE TaskManagementEmployeesOrMachinesMovements SET deletedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "' WHERE deletedAt IS NULL AND idTaskManagementEmployeesOrMachinesMovements = '" + idTaskManagementEmployeesOrMachinesMovements + "' ";

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetMachinesStartedByEmployees(string idEmployees, string idTaskManagement, string idSectors)
        {
            // The same selection as the extra close clause in NewOrUpdateTaskManagementMoviment:
            // open machine movements started by this employee in this task and sector, for
            // machines that need an employee.
            string stringSQL = "SELECT * FROM TaskManagementEmployeesOrMachinesMovements WHERE deletedAt IS NULL AND done = 'False' AND idMachines IS NOT NULL AND idEmployeesThatStarted = '" + idEmployees + "' AND idSectors = '" + idSectors + "' AND idTaskManagement = '" + idTaskManagement + "' AND idMachines in (SELECT idMachines FROM Machines WHERE deletedAt IS NULL AND canWorkWithoutEmployee = '0') ";

            return this.GetFromDBDataTable(stringSQL);
        }

        public DataTable GetSectorsByUserAndTask(string idUsers, string idTaskManagement)
        {
            // Sectors both assigned to the user and present in the task's route, in route order,
            // so each row carries the user id next to the sector columns.
            string stringSQL = "SET DATEFORMAT ymd SELECT us.[idUsers], s.* " +
            "FROM UsersSectors us, Sectors s, TaskManagementSectors tms " +
            "WHERE us.deletedAt IS NULL AND tms.deletedAt IS NULL AND s.deletedAt IS NULL " +
            "AND us.idSectors = s.idSectors AND tms.idSectors = s.idSectors " +
            "AND us.idUsers = '" + idUsers + "' AND tms.idTaskManagement = '" + idTaskManagement + "' " +
            "ORDER BY tms.orderSectors, s.number ";

            return this.GetFromDBDataTable(stringSQL);
        }

        public int UpdateTaskManagementEmployeesOrMachinesMovementsApproved(string idTaskManagementEmployeesOrMachinesMovements, bool approved)
        {
            string stringSQL = string.Format("UPDATE TaskManagementEmployeesOrMachinesMovements SET approved = '{0}', updatedAt = '{1}' WHERE idTaskManagementEmployeesOrMachinesMovements = '{2}'", SharedUtils.BoolToInt(approved), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagementEmployeesOrMachinesMovements);

            return this.ExecuteScalar(stringSQL, false, false);
        }

        /// <summary>
        /// Lists Moviments rows before the given date that still await approval: not ignored, time
        /// movements or unflagged, and with a workCode equal to some live task code. They are
        /// ordered oldest first, optionally for one employee via idEmployee.
        /// </summary>
        public DataTable GetTaskManagementMovementsToApprove(string idEmployees, DateTime date)
        {
            string filterEmployees = "";

            if (!string.IsNullOrEmpty(idEmployees))
            {
                filterEmployees = "AND m.idEmployee = '" + idEmployees + "'";
            }

            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "SELECT *\r\n" +
            "FROM Moviments as m\r\n" +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.ignored = 0 AND approved = 'False' \r\n" +
            "AND m.workCode in (SELECT code FROM TaskManagement WHERE deletedAt IS NULL)\r\n" +
            "{0} AND m.date < '{1}'\r\n" +
            "ORDER BY m.date ASC ", filterEmployees, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return this.GetFromDBDataTable(stringSQL);
        }

        public int UpdateTaskManagementName(string idTaskManagement, string name, string idEmployees)
        {
            // An empty idEmployees clears the task's employee to NULL instead of keeping the
            // current value.
            string filterEmployee = string.IsNullOrEmpty(idEmployees) ? "idEmployees = NULL" : "idEmployees = '" + idEmployees + "'";
            string stringSQL = "SET DATEFORMAT ymd UPDATE TaskManagement SET name = '" + EscapeSql(name) + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "', " + filterEmployee + " WHERE idTaskManagement = '" + idTaskManagement + "'";

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
        {
            // Open movements where the employee is either the worker or the one who started them,
            // which covers both their own work and machines they launched.
            string stringSQL = "SET DATEFORMAT ymd SELECT * FROM TaskManagementEmployeesOrMachinesMovements WHERE deletedAt IS NULL AND done = 'False' AND (idEmployeesThatStarted = '" + idEmployees + "' OR idEmployees = '" + idEmployees + "') ";

            return this.GetFromDBDataTable(stringSQL);
        }

        public int UpdateTaskManagementActiveByCreatedAt(bool active, DateTime date)
        {
            // Bulk update: every task created before the date gets the new active value,
            // soft-deleted ones included, and the statement returns the execute result.
            string stringSQL = string.Format("SET DATEFORMAT ymd UPDATE TaskManagement SET active = '{0}', updatedAt = '{1}' WHERE createdAt < '{2}'", SharedUtils.BoolToInt(active), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTasksInProgressByEmployee(string idEmployees)
        {
            string filter = "";
            if (!string.IsNullOrEmpty(idEmployees))
            {
                filter = "AND tm.idEmployees = '" + idEmployees + "'";
            }
            // Distinct task and sector name pairs with open movements. Here tm is the movements
            // alias, so the employee filter checks the movement's worker and not the task's
            // employee column.
            string stringSQL = "SET DATEFORMAT ymd SELECT distinct t.name as taskName, s.name as sectorName\r\n" +
            "FROM TaskManagementEmployeesOrMachinesMovements tm, TaskManagement t, Sectors s\r\n" +
            "WHERE tm.deletedAt IS NULL AND t.deletedAt is null AND t.idTaskManagement = tm.idTaskManagement AND s.idSectors = tm.idSectors  AND tm.Done = '0'\r\n" +
            "" + filter + "\r\n" +
           "ORDER BY t.name ASC";

            return this.GetFromDBDataTable(stringSQL);
        }

        public int UpdateTaskManagementEmployeesOrMachinesMovementsDates(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate)
        {
            // DateTime.MinValue is the way to clear a date: either end passed as MinValue is
            // written as SQL NULL, which reopens or unstarts the movement.
            string stringSQL = "SET DATEFORMAT ymd UPDATE TaskManagementEmployeesOrMachinesMovements SET startDate = " + (startDate == DateTime.MinValue ? "NULL" : "'" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "'") + ", endDate = " + (endDate == DateTime.MinValue ? "NULL" : "'" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + "'") + ", updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "' WHERE idTaskManagementEmployeesOrMachinesMovements = '" + idTaskManagementEmployeesOrMachinesMovements + "' ";

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public int UpdateTaskManagementNameAndDevice(string idTaskManagement, string name, string nameDevice)
        {
            string stringSQL = "SET DATEFORMAT ymd UPDATE TaskManagement SET name = '" + name + "', nameDevice = '" + nameDevice + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "' WHERE idTaskManagement = '" + idTaskManagement + "'";

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTasksInSector(string idSectors)
        {
            string stringSQL = "SET DATEFORMAT ymd \r\n" +
            "SELECT tm.*\r\n" +
            "\r\n" +
            "FROM TaskManagementSectors tms, TaskManagement tm\r\n" +
            "        \r\n" +
            "WHERE tms.deletedAt IS NULL AND tm.deletedAt IS NULL \r\n" +
            "AND tm.idTaskManagement = tms.idTaskManagement \r\n" +
            "AND tm.active = 1 AND tms.done = 'false' AND tms.idSectors = '" + idSectors + "'\r\n" +
            "\r\n" +
           "ORDER BY tm.name ASC";

            return this.GetFromDBDataTable(stringSQL);
        }

        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagementList, DateTime startDate, DateTime endDate)
        {
            // The task list goes through CheckGuidStartAndEndChars before being placed in IN
            // (...).
            string filter = string.IsNullOrEmpty(idTaskManagementList) ? "" : " AND tm.idTaskManagement in (" + SharedUtils.CheckGuidStartAndEndChars(idTaskManagementList) + ")";

            // Inner joins to both the worker and the starter drop machine-only movements and those
            // without a starter. day is the start formatted as dd-MM-yyyy.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT t.code, t.codeAuxiliar, t.name, t.observations as taskObservations, s.name as sector, e.number, e.name as employeeName, e2.name as employee, FORMAT(tm.startDate, 'dd-MM-yyyy') as day, tm.startDate, tm.endDate, tm.extraHours, tm.breakHours, tm.driveHours, tm.observations, tm.normalHours, tm.approved, tm.idTaskManagementEmployeesOrMachinesMovements
            FROM TaskManagementEmployeesOrMachinesMovements tm, TaskManagement t, Sectors s, Employees e, Employees e2
            WHERE tm.deletedAt IS NULL AND t.deletedAt IS NULL AND s.deletedAt IS NULL AND e.deletedAt IS NULL AND e2.deletedAt IS NULL
            AND tm.idTaskManagement = t.idTaskManagement AND tm.idSectors = s.idSectors AND e.idEmployees = tm.idEmployees AND tm.idEmployeesThatStarted = e2.idEmployees 
            AND tm.startDate BETWEEN '{0}' AND '{1}' {2}

            ORDER BY tm.startDate, t.code ", SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), filter);

            return this.GetFromDBDataTable(stringSQL);
        }

        public int InsertTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, string idEmployees, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, bool approved, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations)
        {
            if (string.IsNullOrEmpty(idEmployees)) idEmployees = "NULL";
            if (string.IsNullOrEmpty(idMachines)) idMachines = "NULL";
            if (string.IsNullOrEmpty(idEmployeesThatStarted)) idEmployeesThatStarted = "NULL";
            if (string.IsNullOrEmpty(idEmployeesThatFinished)) idEmployeesThatFinished = "NULL";

            // Guid.NewGuid() is formatted in its default hyphenated form. The method returns the
            // execute result, not the new id, so callers cannot look up the row they just added
            // from this result.
            string stringSQL = string.Format("SET DATEFORMAT ymd " +
            "INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idTaskManagement, idSectors, idEmployees, idMachines, startDate, endDate, createdAt, done, idEmployeesThatStarted, idEmployeesThatFinished, onBreak, approved, extraHours, breakHours, driveHours, observations) " +
            "Values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}','{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}')", Guid.NewGuid(), idTaskManagement, idSectors, idEmployees, idMachines, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), done, idEmployeesThatStarted, idEmployeesThatFinished, SharedUtils.BoolToInt(onBreak), SharedUtils.BoolToInt(approved), SharedUtils.DateTimeToString(extraHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(breakHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(driveHours, "yyyy-MM-dd HH:mm:ss"), observations);
            stringSQL = stringSQL.Replace("'NULL'", "NULL");

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public DataTable GetTaskManagementSectorsValidation(bool showApproved, bool showAll)
        {
            string filterShowApproved = "";
            if (!showAll)
            {
                // With showAll false, only tasks having a started movement whose approved flag
                // equals showApproved are listed.
                filterShowApproved = string.Format("AND tm.idTaskManagement IN (SELECT distinct t.idTaskManagement FROM TaskManagementEmployeesOrMachinesMovements t WHERE t.deletedAt IS NULL AND t.startDate IS NOT NULL AND t.approved = {0})", showApproved ? 1 : 0);
            }

            // hasTasksToApprove is the text 'true' or 'false', and a descending text sort puts
            // 'true' first, so tasks still needing approval lead the list. Only active tasks not
            // tied to a machine are included.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT tm.[idTaskManagement], tm.[code], tm.codeAuxiliar, tm.[name], tm.[idTaskManagementProfile], tm.active, tmp.name as profile, tm.barcodeNumber, tm.idTaskManagementUnits, tm.minNumberEmployees,  tm.maxNumberEmployees, tm.taskManagementIndexType, tm.taskManagementIndexValue, tm.idCostCenter, cc.name as costCenter, tm.nameDevice, tm.observations, tm.expectedHours, (tm.[code] + ' - ' + tm.[name]) as codeName, tm.card, tm.codSeccao, tm.codExercicio, tm.numDoc, tm.tipoDoc, tm.codSeccao_encomenda, tm.codExercicio_encomenda, tm.numDoc_encomenda, tm.tipoDoc_encomenda, tm.sendedEticadata, tm.iconName, tm.iconBytes, tm.closedOnSgm, tm.ignoreToSgm, tm.createdAt, tm.idEmployees, CASE WHEN EXISTS (SELECT t.idTaskManagement FROM TaskManagementEmployeesOrMachinesMovements t WHERE t.deletedAt IS NULL AND t.startDate IS NOT NULL AND t.approved = 0 AND t.idTaskManagement = tm.idTaskManagement) THEN 'true' ELSE 'false' END as hasTasksToApprove
            FROM TaskManagement tm, TaskManagementProfile tmp, CostCenter cc 
            WHERE tm.deletedAt IS NULL AND tmp.deletedAt IS NULL AND tm.idTaskManagementProfile = tmp.idTaskManagementProfile AND tm.idMachine IS NULL AND cc.idCostCenter = tm.idCostCenter AND tm.active = 1 
            {0}
            ORDER BY hasTasksToApprove DESC, tm.code ", filterShowApproved);

            return GetFromDBDataTable(stringSQL);
        }

        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, bool showApproved, bool showAll, DateTime pStartDate, DateTime pEndDate)
        {
            string filterShowApproved = "";
            if (!showAll)
            {
                // Filters movements on approved, which is not done by
                // GetTaskManagementSectorsValidation's movement subquery for all-approved tasks.
                filterShowApproved = string.Format("AND tm.approved = {0}", showApproved ? 1 : 0);
            }

            // The end date first passes through SharedUtils.GetEndDay. The blank *Time columns are
            // placeholders that the loop below fills with HH:mm text.
            string stringSQL = string.Format(@"SET DATEFORMAT ymd 
            SELECT t.code, t.codeAuxiliar, t.name, t.observations as taskObservations, s.name as sector, e.number, e.name as employeeName, e2.name as employee, FORMAT(tm.startDate, 'dd-MM-yyyy') as day, tm.startDate, tm.endDate, tm.extraHours, tm.breakHours, tm.driveHours, tm.observations, tm.approved, tm.idTaskManagementEmployeesOrMachinesMovements, tm.normalHours, '' as startTime, '' as endTime, '' as normalHoursTime, '' as extraHoursTime, '' as breakHoursTime, '' as driveHoursTime
            FROM TaskManagementEmployeesOrMachinesMovements tm, TaskManagement t, Sectors s, Employees e, Employees e2
            WHERE tm.deletedAt IS NULL AND t.deletedAt IS NULL AND s.deletedAt IS NULL AND e.deletedAt IS NULL AND e2.deletedAt IS NULL
            AND tm.idTaskManagement = t.idTaskManagement AND tm.idSectors = s.idSectors AND e.idEmployees = tm.idEmployees AND tm.idEmployeesThatStarted = e2.idEmployees AND tm.startDate IS NOT NULL
            AND tm.startDate BETWEEN '{0}' AND '{1}' AND tm.idTaskManagement = '{2}'
            {3}

            ORDER BY tm.startDate, t.code ", SharedUtils.DateTimeToString(pStartDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(SharedUtils.GetEndDay(pEndDate), "yyyy-MM-dd HH:mm:ss"), idTaskManagement, filterShowApproved);

            // This read also writes: rows without stored normal hours get them calculated and
            // saved back to the database as the table is prepared.
            DataTable dt = GetFromDBDataTable(stringSQL);
            if (dt != null)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    DateTime startDate = Convert.ToDateTime(dr["startDate"]);
                    //FIX para casos onde as tasks estavam a null
                    DateTime endDate;
                    // A movement with no end is treated as ending at its start, so it counts as
                    // zero length and the display columns stay filled.
                    if (string.IsNullOrEmpty(dr["endDate"].ToString()))
                    {
                        endDate = startDate;
                        dr["endDate"] = startDate;
                    }
                    else
                    {
                        endDate = Convert.ToDateTime(dr["endDate"]);
                    }


                    // Only the time of day of these datetimes is used, because they hold
                    // durations.
                    DateTime extraHours = Convert.ToDateTime(dr["extraHours"]);
                    DateTime breakHours = Convert.ToDateTime(dr["breakHours"]);
                    DateTime driveHours = Convert.ToDateTime(dr["driveHours"]);

                    DateTime normalHours;
                    if (string.IsNullOrEmpty(dr["normalHours"].ToString()))
                    {
                        // Normal hours are the movement length minus extra and break time; drive
                        // time is not subtracted. For example 08:00 to 17:30 with extra 01:00 and
                        // break 00:30 gives 9:30 − 1:00 − 0:30 = 8:00.
                        TimeSpan span = endDate - startDate;
                        span = span.Subtract(new TimeSpan(extraHours.Hour, extraHours.Minute, extraHours.Second)).Subtract(new TimeSpan(breakHours.Hour, breakHours.Minute, breakHours.Second));
                        // A negative result, such as a break longer than the movement, is clamped
                        // to zero.
                        if (span.TotalHours < 0) span = new TimeSpan();
                        // The length is kept as a time on 2000-01-01 using only Hours, Minutes and
                        // Seconds, so whole days are not carried over, and 25 hours would show as
                        // 01:00.
                        normalHours = new DateTime(2000, 1, 1, span.Hours, span.Minutes, span.Seconds);

                        // The computed value is saved so later reads use the stored normalHours
                        // instead of recalculating it.
                        UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(dr["idTaskManagementEmployeesOrMachinesMovements"].ToString(), normalHours);
                        dr["normalHours"] = normalHours;
                    }
                    else
                    {
                        normalHours = Convert.ToDateTime(dr["normalHours"]);
                    }
                    
                    // The display columns hold HH:mm text, so seconds are dropped.
                    dr["startTime"] = startDate.ToString ("HH:mm");
                    dr["endTime"] = endDate.ToString ("HH:mm");
                    dr["normalHoursTime"] = normalHours.ToString ("HH:mm");
                    dr["extraHoursTime"] = extraHours.ToString ("HH:mm");
                    dr["breakHoursTime"] = breakHours.ToString ("HH:mm");
                    dr["driveHoursTime"] = driveHours.ToString ("HH:mm");
                }
            }

            return dt;
        }

        public int UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(string idTaskManagementEmployeesOrMachinesMovements, DateTime normalHours)
        {
            // Stores normal hours as a full datetime text, matching the 2000-01-01 dates produced
            // by the calculation above.
            string stringSQL = "SET DATEFORMAT ymd UPDATE TaskManagementEmployeesOrMachinesMovements SET normalHours = '" + SharedUtils.DateTimeToString(normalHours, "yyyy-MM-dd HH:mm:ss") + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "' WHERE idTaskManagementEmployeesOrMachinesMovements = '" + idTaskManagementEmployeesOrMachinesMovements + "'";

            return this.ExecuteScalar(stringSQL, false, false);
        }

        public int UpdateTaskManagementEmployeesOrMachinesMovementsValidation(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate, DateTime normalHours, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations, bool approved)
        {
            // Overwrites all editable values of a movement in one statement: both dates, the four
            // duration values, observations and approval. Every date is written as text, so unlike
            // UpdateTaskManagementEmployeesOrMachinesMovementsDates there is no way to clear a
            // date here.
            string stringSQL = string.Format("SET DATEFORMAT ymd UPDATE TaskManagementEmployeesOrMachinesMovements SET startDate = '{0}', endDate = '{1}', normalHours = '{2}', extraHours = '{3}', breakHours = '{4}', driveHours = '{5}', observations = '{6}', approved = '{7}', updatedAt = '{8}' WHERE idTaskManagementEmployeesOrMachinesMovements = '{9}'", SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(normalHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(extraHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(breakHours, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(driveHours, "yyyy-MM-dd HH:mm:ss"), observations, SharedUtils.BoolToInt(approved), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idTaskManagementEmployeesOrMachinesMovements);

            return this.ExecuteScalar(stringSQL, false, false);
        }
    }
}
