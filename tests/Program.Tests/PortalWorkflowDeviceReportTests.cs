/*
 * Checks the grand total line of the movements per device report. Each test adds a time device and
 * pairs of movements through LogicDatabase.Call, giving it the DataLayer, a method name and
 * name-value pairs. It then logs in, ticks the employee and the device, sets the date range and
 * posts the report button. The expected total is matched in the returned HTML as a table cell.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>The movements per device weekly report prints its grand total in hours and minutes.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>Ana punches 09:00-18:00 on Entrada 97 on three days: the report ends with "Total: 27:00" (hours past 24 kept), not the minutes.</summary>
        [Fact]
        public void TheMovementsPerDeviceReportPrintsItsTotalInHoursAndMinutes()
        {
            string idEmployee = AddEmployee("Ana Entrada");
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // The new device's id comes back as the call's result and is posted with each
            // movement.
            string idDevice = (string)LogicDatabase.Call(db, "addDevices", ("name", "Entrada 97"), ("enable", true), ("number", 97), ("isTimeDevice", true));
            // Covers the 1st to the 3rd of the month, and the loop ends once AddDays reaches the
            // 4th.
            for (DateTime day = new DateTime(2026, 12, 1); day.Day <= 3; day = day.AddDays(1))
            {
                // Each pair is an hour of the day and a movement type id; the hours 9 and 18 give
                // the two punches.
                foreach (var punch in new[] { (9, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce"), (18, "15fdeb65-f005-4af2-bce3-b65007b2044a") })
                {
                    // The day starts at midnight, so AddHours sets the punch's time and leaves its
                    // date alone.
                    LogicDatabase.Call(db, "addMoviment", ("date", day.AddHours(punch.Item1)), ("idEmp", idEmployee), ("movimentType", punch.Item2), ("device", idDevice), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
                }
            }
            Browser browser = LogIn();

            const string Url = "Reports/ReportEmployeesByDevice.aspx";
            string page = browser.Get(Url);
            // The device checkbox's value is found through the Entrada 97 label that follows it,
            // and the employee id goes in as both tree values.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDropDownEdit1$listBox", Regex.Match(page, "value=\"(\\d+)\"[^>]*/>\\s*<label[^>]*>Entrada 97<").Groups[1].Value,
                P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-03", P + "ASPxButtonReport", "x");
            // Three days of 9 hours make 27 hours, so the total must read 27:00 rather than wrap
            // past a day or show 1620 minutes.
            Assert.Contains("Total:</td><td>27:00</td>", page);
        }

        /// <summary>Rui punches 16:00-23:50 on Entrada 98: the exit rounds to midnight and the day counts 08:00, the report is not abandoned.</summary>
        [Fact]
        public void TheMovementsPerDeviceReportCountsAnExitAfter2345()
        {
            string idEmployee = AddEmployee("Rui Entrada");
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idDevice = (string)LogicDatabase.Call(db, "addDevices", ("name", "Entrada 98"), ("enable", true), ("number", 98), ("isTimeDevice", true));
            DateTime day = new DateTime(2026, 12, 1);
            // Here each pair is minutes from midnight: 960 is 16:00 and 1430 is 23:50.
            foreach (var punch in new[] { (16 * 60, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce"), (23 * 60 + 50, "15fdeb65-f005-4af2-bce3-b65007b2044a") })
                LogicDatabase.Call(db, "addMoviment", ("date", day.AddMinutes(punch.Item1)), ("idEmp", idEmployee), ("movimentType", punch.Item2), ("device", idDevice), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            Browser browser = LogIn();

            const string Url = "Reports/ReportEmployeesByDevice.aspx";
            string page = browser.Get(Url);
            // The start and end dates are the same day, so only this one shift is counted.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDropDownEdit1$listBox", Regex.Match(page, "value=\"(\\d+)\"[^>]*/>\\s*<label[^>]*>Entrada 98<").Groups[1].Value,
                P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-01", P + "ASPxButtonReport", "x");
            // 16:00 to 23:50 is 7:50 of work, and with the exit rounded to midnight the expected
            // total is 08:00.
            Assert.Contains("Total:</td><td>08:00</td>", page);
        }
    }
}
