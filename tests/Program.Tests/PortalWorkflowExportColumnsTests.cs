using System;
using System.Globalization;
using Xunit;

namespace Program.Tests
{
    /// <summary>The custom employee export and the week accumulation report get the columns they read.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>Consult on the custom export lists the ticked employee with the nationality's name, the training hours, the age and the years of service.</summary>
        [Fact]
        public void TheCustomExportListsTheEmployeeWithNationalityTrainingAgeAndYears()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            db.addNationality("Cabo-verdiana");
            string idNationality = db.getNationalitiesByName("Cabo-verdiana").Rows[0]["idNationality"].ToString();
            string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", NextNumber()), ("name", "Ana Exporta"), ("idDepartment", db.addDepartment("", "Exporta", "", "EX88", "")),
                ("enable", true), ("insert", true), ("dateBirth", DateTime.Today.AddYears(-30)), ("joinDate", DateTime.Today.AddYears(-7)), ("exitDate", DateTime.MinValue), ("nationality", idNationality));
            LogicDatabase.Call(db, "addTraining", ("idEmployee", idEmployee), ("trainingName", "Seguranca"), ("trainingDate", DateTime.Today), ("numberOfHours", 12));
            Browser browser = LogIn();

            const string Url = "Employees/EmployeesCustomExport.aspx";
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxButton2", "x");
            // Age and years of service are the row's last two cells.
            Assert.Matches("<td>Cabo-verdiana</td>.*<td>12</td>.*<td>30</td><td>7</td>\\s*</tr>", page);
        }

        /// <summary>The week accumulation report prints a ticked employee's day as the recalculation leaves it (9:00-18:00, its extra hour hidden on a day with schedule, as installed).</summary>
        [Fact]
        public void TheWeekAccumulationReportPrintsTheRecalculatedDay()
        {
            string idEmployee = AddEmployee("Ana Semana");
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            string idDevice = (string)LogicDatabase.Call(db, "addDevices", ("name", "Portaria"), ("enable", true), ("number", 88), ("isTimeDevice", true));
            foreach (var punch in new[] { (9, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce"), (18, "15fdeb65-f005-4af2-bce3-b65007b2044a") })
            {
                LogicDatabase.Call(db, "addMoviment", ("date", day.AddHours(punch.Item1)), ("idEmp", idEmployee), ("movimentType", punch.Item2), ("device", idDevice), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }
            time.track.logic.Logic logic = LogicDatabase.Create(_site.ConnectionString);
            logic.Parameters.ParametersDto.AutomaticAnalyseMovs = true;
            logic.Core.RecalcData(null, idEmployee, day, day.AddDays(1), false, true, null);
            Browser browser = LogIn();

            const string Url = "Reports/ReportAccumulatedPerWeek.aspx";
            string date = day.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEdit1", date, P + "ASPxDateEdit2", date, P + "ASPxButtonReport", "x");
            Assert.Contains("<td>09:00</td><td>18:00</td><td></td><td></td><td></td><td></td><td>08:00</td><td>08:00</td><td>00:00</td>", page);
        }
    }
}
