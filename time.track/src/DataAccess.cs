using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace time.track
{
    /// <summary>
    /// The income-tax withholding settings (RH_ManageIRS) as the IRS screen keeps them: its
    /// lookups (the zones, holders, marital statuses and disability of ManageIRS, and the IRS tables:
    /// those in use and the one the parameters name), its entries added and their values changed
    /// one at a time, through the DataLayer.
    /// </summary>
    public class DataAccess
    {
        private static readonly DataAccess instance = new DataAccess();

        public static DataAccess Instance
        {
            get { return instance; }
        }

        private DataAccess()
        {
        }

        private static DataLayer.DataLayer db
        {
            get { return Parametro.appLogic.Logic.DbMethods; }
        }

        private readonly List<string> tables = new List<string>();

        /// <summary>
        /// The entries of the IRS table of the description given (all of them when empty).
        /// </summary>
        public DataTable GetManageIRSList(string description)
        {
            return db.GetAllManageIRS(string.IsNullOrEmpty(description) ? "%" : description);
        }

        private static DataTable Lookup(Type values, string id, string description)
        {
            DataTable table = new DataTable();
            table.Columns.Add(id, typeof(int));
            table.Columns.Add(description, typeof(string));
            foreach (object value in Enum.GetValues(values)) table.Rows.Add((int)value, value.ToString().Replace('_', ' '));
            return table;
        }

        public DataTable GetIrsAreas()
        {
            return Lookup(typeof(ManageIRS.Zone), "idIrsArea", "AreaDescription");
        }

        public DataTable GetIrsHolders()
        {
            return Lookup(typeof(ManageIRS.Holders), "idIrsHolder", "HolderDescription");
        }

        public DataTable GetIrsMaritalStatus()
        {
            return Lookup(typeof(ManageIRS.MaritalStatus), "idIrsMaritalStatus", "MaritalStatusDescription");
        }

        public DataTable GetIrsInvalid()
        {
            return Lookup(typeof(ManageIRS.DisabledPerson), "idIrsInvalid", "InvalidDescription");
        }

        /// <summary>
        /// The IRS tables (numbered from 1): the descriptions of the entries and the table the
        /// parameters name.
        /// </summary>
        public DataTable GetIrsClientSupplierTables()
        {
            tables.Clear();
            DataTable descriptions = db.GetAllManageIRSDescription();
            if (descriptions != null)
            {
                foreach (DataRow row in descriptions.Rows) if (row[0].ToString() != "" && !tables.Contains(row[0].ToString())) tables.Add(row[0].ToString());
            }
            string parameter = Parametro.appLogic.Logic.Parameters.ParametersDto.ManageIRS;
            if (!string.IsNullOrEmpty(parameter) && !tables.Contains(parameter)) tables.Add(parameter);
            DataTable table = new DataTable();
            table.Columns.Add("idIrsClientSupplierTable", typeof(int));
            table.Columns.Add("ClientSupplierTableDescription", typeof(string));
            for (int i = 0; i < tables.Count; i++) table.Rows.Add(i + 1, tables[i]);
            return table;
        }

        /// <summary>
        /// A new entry of the table chosen: its income value, its rates at 0.
        /// </summary>
        public void InsertManageIRS(int zone, int holders, int maritalStatus, int clientSupplierTable, decimal incomeValue, int disabledPerson)
        {
            db.AddManageIRS(tables[clientSupplierTable - 1], zone, maritalStatus, holders, disabledPerson == 1, incomeValue.ToString(CultureInfo.InvariantCulture), "0", "0", "0", "0", "0", "0", "0", "0");
        }

        /// <summary>
        /// Writes one value of an entry, the others as they are.
        /// </summary>
        private void Update(string idManageIRS, string column, string value)
        {
            DataTable entry = db.GetManageIRS(idManageIRS);
            if (entry == null || entry.Rows.Count == 0) return;
            DataRow row = entry.Rows[0];
            Func<string, string> v = name => name == column ? value : Convert.ToString(row[name] == DBNull.Value ? 0 : row[name], CultureInfo.InvariantCulture);
            db.UpdateManageIRS(idManageIRS, row["description"].ToString(), Convert.ToInt32(row["zone"]), Convert.ToInt32(row["maritalStatus"]), Convert.ToInt32(row["holders"]),
                Convert.ToString(row["disabledPerson"]) == "1" || Convert.ToString(row["disabledPerson"]) == "True",
                v("incomeValue"), v("taxDependent0"), v("taxDependent1"), v("taxDependent2"), v("taxDependent3"), v("taxDependent4"), v("taxDependent5"), v("taxAbove"),
                column == "fixed" ? value : (row["fixed"] != DBNull.Value && Convert.ToBoolean(row["fixed"]) ? "1" : "0"));
        }

        private static string Number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public void UpdateIRSIncomeValue(string id, double value) { Update(id, "incomeValue", Number(value)); }
        public void UpdateIRSTaxDependent0(string id, double value) { Update(id, "taxDependent0", Number(value)); }
        public void UpdateIRSTaxDependent1(string id, double value) { Update(id, "taxDependent1", Number(value)); }
        public void UpdateIRSTaxDependent2(string id, double value) { Update(id, "taxDependent2", Number(value)); }
        public void UpdateIRSTaxDependent3(string id, double value) { Update(id, "taxDependent3", Number(value)); }
        public void UpdateIRSTaxDependent4(string id, double value) { Update(id, "taxDependent4", Number(value)); }
        public void UpdateIRSTaxDependent5(string id, double value) { Update(id, "taxDependent5", Number(value)); }
        public void UpdateIRSTaxAbove(string id, double value) { Update(id, "taxAbove", Number(value)); }
        public void UpdateIRSFixed(string id, int value) { Update(id, "fixed", value.ToString()); }
    }
}
