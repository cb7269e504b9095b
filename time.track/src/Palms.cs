/*
 * Palm template records tied to an employee are built from a data table or sent to the database
 * through the DbMethods reached via Parametro.appLogic, which must be set before any database
 * call. AddPalm wraps its arguments in a new instance and saves that instance, so the fields of
 * the instance it is called on are not used there; the other write methods send this instance's
 * index and template. Null strings are replaced with empty strings before every database call.
 */
using System;
using System.Collections;
using System.Data;

namespace time.track
{
    public class Palms
    {
        private readonly int _index;
        private readonly string _templateStr;
        private readonly string _idEmployee;
    
        public string TemplateStr
        {
            get { return _templateStr; }
        }

        public string IdEmployee
        {
            get
            {
                return _idEmployee;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
        }
        public Palms()
        {
        }

        public Palms(int index, string templateStr, string idEmployee)
        {
            _index = index;
            _templateStr = templateStr;
            _idEmployee = idEmployee;
        }

        public string AddPalm(string idEmployee, int index, string template)
        {
            Palms palm = new Palms(index, template, idEmployee);

            return palm.AddPalmToDB();
        }

        /// <summary>
        /// The palms of the table (the DataLayer's Palm rows); rows of another employee are skipped when
        /// idEmployee is given.
        /// </summary>
        public ArrayList BuildPalmsList(string idEmployee, DataTable dtPalms)
        {
            ArrayList palmsList = new ArrayList();

            if (!HasValidPalms(dtPalms))
                return palmsList;

            foreach (DataRow palmRow in dtPalms.Rows)
            {
                string idEmployeeRow = palmRow["idEmployees"].ToString();

                // An empty or null idEmployee keeps every row; otherwise the match ignores case,
                // so "ab12" keeps a row whose idEmployees is "AB12".
                if (!string.IsNullOrEmpty(idEmployee) && !idEmployee.Equals(idEmployeeRow, StringComparison.OrdinalIgnoreCase))
                    continue;

                // Convert.ToInt32 throws if the index column holds DBNull or non-numeric text,
                // which stops the whole list build.
                palmsList.Add(new Palms(Convert.ToInt32(palmRow["index"]), palmRow["template"].ToString(), idEmployeeRow));
            }

            return palmsList;
        }

        public string AddPalmToDB()
        {
            return Parametro.appLogic.Logic.DbMethods.AddPalm(_idEmployee ?? string.Empty, _index, _templateStr ?? string.Empty);
        }

        /// <summary>
        /// Updates the row identified by idPalm with this instance's index and template; the
        /// employee field is not sent.
        /// </summary>
        public int UpdateFaceToDB(string idPalm)
        {
            return Parametro.appLogic.Logic.DbMethods.UpdatePalm(idPalm ?? string.Empty, _index, _templateStr ?? string.Empty);
        }

        public int DeleteAllEmployeePalm(string idEmployee)
        {
            return Parametro.appLogic.Logic.DbMethods.DeleteEmployeePalmAll(idEmployee ?? string.Empty);
        }

        public static bool IsEmptyTemplate(byte[] template)
        {
            if (template == null)
                return true;
            if (template.Length == 0)
                return true;
            // A single zero byte or a single space byte counts as empty, so a one-byte array {32}
            // returns true while {32, 32} returns false.
            if (template.Length == 1 && (template[0] == 0 || template[0] == ' '))
                return true;
            return false;
        }

        public static bool HasValidPalms(DataTable dtPalms)
        {
            if (dtPalms != null && dtPalms.Rows.Count > 0)
                return true;
            return false;
        }
    }
}
