#region Using Directives

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using time.track.logic;
using time.track.utils.Shared;

#endregion

namespace time.track
{
    /// <summary>
    /// The PHC API screens' way to the PHC API web service (003's PhcApi): employees and absences
    /// imported into time.track, PHC's absences and overtime read for a period. The service's address
    /// and its login are the appSettings keys PhcApiUrl, PhcApiLogin and PhcApiPassword of the program.
    /// </summary>
    public static class PHCAdapter
    {
        #region Globals

        private static string ApiUrl = ConfigurationManager.AppSettings["PhcApiUrl"] ?? "";
        private static string ApiLogin = ConfigurationManager.AppSettings["PhcApiLogin"] ?? "";
        private static string ApiPassword = ConfigurationManager.AppSettings["PhcApiPassword"] ?? "";

        /// <summary>
        /// An absence of PHC as the absences screen lists it.
        /// </summary>
        public class Absence
        {
            public string id;
            public string sNoMecan;
            public string Nome;
            public string cMotiFaltas;
            public string sOcorre;
            public string dtHoraIni;
            public string cHoraIni;
            public string dtHoraFim;
            public string cHoraFim;
            public decimal Qt;
            public string CPedidoFerias;
            public string FaltaJustificada;
            public bool DescontaAlimentacao;
            public bool DescontaVencimentoBase;
        }

        /// <summary>
        /// An overtime record of PHC as the overtime screen lists it.
        /// </summary>
        public class OverTime
        {
            public long id;
            public string Dep;
            public string nome;
            public string CodTrabExtra;
            public DateTime Data;
            public double Qt;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// What the imports return when the PHC API gives nothing.
        /// </summary>
        private const string NoAnswer = "The PHC API did not answer.";

        private static Logic Logic
        {
            get { return Parametro.appLogic.Logic; }
        }

        public static PhcApi Api()
        {
            return new PhcApi(Logic, ApiUrl, ApiLogin, ApiPassword);
        }

        /// <summary>
        /// The PHC employees added to time.track (a new one by its PHC number) or, when there, given
        /// their name and admission date. Returns "" or the reason it failed.
        /// </summary>
        public static async Task<string> ImportEmployees()
        {
            string json = await Api().GetEmployees();
            if (string.IsNullOrEmpty(json)) return NoAnswer;

            DataTable employees = new DataTable { Columns = { "number", "name", "dateadmission", "datedemission", "department" } };
            foreach (PhcApi.Employee employee in JsonConvert.DeserializeObject<List<PhcApi.Employee>>(json))
            {
                DateTime admission;
                if (!DateTime.TryParse(employee.dataadm, CultureInfo.InvariantCulture, DateTimeStyles.None, out admission)) admission = DateTime.Today;
                employees.Rows.Add(employee.no.ToString(), employee.nome, admission.ToString("yyyyMMdd"), "21001231", "");
            }
            new GIAF(Logic).ImportDataTableEmployees(employees);
            return "";
        }

        /// <summary>
        /// PHC's absences added to time.track on their day, for the employees of that number
        /// (payroll number, else number) and the reasons of that code; one already there is not
        /// added again. Returns "" or the reason it failed.
        /// </summary>
        public static async Task<string> ImportAbsences()
        {
            string json = await Api().GetAllAbsences();
            if (string.IsNullOrEmpty(json)) return NoAnswer;

            DataTable employees = Logic.DbMethods.getAllEmployeesDetails(Logic.Parameters.UserAutentication.IdUser, false, false);
            foreach (PhcApi.Absence absence in JsonConvert.DeserializeObject<List<PhcApi.Absence>>(json))
            {
                string number = absence.no.ToString();
                DataRow employee = employees.Rows.Cast<DataRow>().FirstOrDefault(r => r["rhEmployeeNumber"].ToString().Trim() == number)
                    ?? employees.Rows.Cast<DataRow>().FirstOrDefault(r => r["number"].ToString() == number);
                DataRow reason = Logic.Parameters.AllAuxTab.Reasons.Rows.Cast<DataRow>().FirstOrDefault(r => r["code"].ToString() == absence.tyfalta.ToString());
                if (employee == null || reason == null) continue;

                string idEmployee = employee["idEmployees"].ToString();
                DateTime start = absence.data.Date;
                DataTable there = Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, start, start.AddDays(1).AddSeconds(-1), false);
                if (there != null && there.Rows.Count > 0) continue;

                string idAbsence;
                int days = Math.Max(1, absence.fdia);
                Logic.DbMethods.addEmployeeAbsences(idEmployee, start, start.AddDays(days).AddSeconds(-1), days, reason["idReasons"].ToString(), absence.obs ?? "", true, 0, 0, "", out idAbsence, true);
            }
            return "";
        }

        /// <summary>
        /// PHC's absences of the period (each date "yyyy-MM-dd HH:mm:ss.fff"; an empty one leaves
        /// that end open).
        /// </summary>
        public static async Task<List<Absence>> GetAbsences(string startDate, string endDate)
        {
            string json = await Api().GetAllAbsences();
            List<Absence> absences = new List<Absence>();
            if (string.IsNullOrEmpty(json)) return absences;
            foreach (PhcApi.Absence absence in JsonConvert.DeserializeObject<List<PhcApi.Absence>>(json))
            {
                if (!InPeriod(absence.data, startDate, endDate)) continue;
                absences.Add(new Absence
                {
                    id = absence.hsstamp,
                    sNoMecan = absence.no.ToString(),
                    Nome = absence.nome,
                    cMotiFaltas = absence.tyfalta.ToString(),
                    sOcorre = absence.tydescricao,
                    dtHoraIni = absence.data.ToString("yyyy-MM-dd"),
                    cHoraIni = absence.data.ToString("HH:mm"),
                    dtHoraFim = absence.data.AddDays(Math.Max(1, absence.fdia) - 1).ToString("yyyy-MM-dd"),
                    cHoraFim = "23:59",
                    Qt = absence.fdia,
                    CPedidoFerias = absence.obs,
                    FaltaJustificada = absence.just ? "V" : "F",
                    DescontaAlimentacao = absence.refe,
                    DescontaVencimentoBase = absence.desconta,
                });
            }
            return absences;
        }

        /// <summary>
        /// PHC's overtime of the period (dates as in GetAbsences), numbered in the order PHC gives it.
        /// </summary>
        public static async Task<List<OverTime>> GetOvertimes(string startDate, string endDate)
        {
            string json = await Api().GetAllExtraHours();
            List<OverTime> overTimes = new List<OverTime>();
            if (string.IsNullOrEmpty(json)) return overTimes;
            long id = 0;
            foreach (PhcApi.OverTime overTime in JsonConvert.DeserializeObject<List<PhcApi.OverTime>>(json))
            {
                id++;
                DateTime date = DateTime.Parse(overTime.data, CultureInfo.InvariantCulture);
                if (!InPeriod(date, startDate, endDate)) continue;
                overTimes.Add(new OverTime { id = id, Dep = overTime.no.ToString(), nome = overTime.nome, CodTrabExtra = overTime.hshecod.ToString(), Data = date, Qt = overTime.horas });
            }
            return overTimes;
        }

        private static bool InPeriod(DateTime date, string startDate, string endDate)
        {
            return (string.IsNullOrEmpty(startDate) || date >= DateTime.Parse(startDate, CultureInfo.InvariantCulture))
                && (string.IsNullOrEmpty(endDate) || date <= DateTime.Parse(endDate, CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
