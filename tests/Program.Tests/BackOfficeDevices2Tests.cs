using System.Collections.Generic;
using System.Data;
using System.Linq;
using DeviceConnections;
using DevExpress.XtraEditors;
using time.track;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    public partial class BackOfficeDevicesTests
    {
        [Fact]
        public void DevicesEmployeesChecksAndImportsATerminalsUsersAsEmployees()
        {
            Parametro p = Start("devimport");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true));
            AddTerminal(db, "Entrada", 4370);
            Terminals.Update("127.0.0.1", 4370, t =>
            {
                t.Users.Add(new TerminalUser { Number = 5, Name = "Ana" });
                t.Users.Add(new TerminalUser { Number = 8, Name = "Rui", Password = "1234" });
                t.Users.Add(new TerminalUser { Number = 9, Name = "Eva" });
                return true;
            });

            DataTable listed = null;
            List<string> messages = OnScreen(p, ListMenus.DevicesEmployees, (screen, until) =>
            {
                // The terminal chosen: the numbers no employee has are said.
                Find<LookUpEdit>(screen, "lookUpEdit1FromDevices").EditValue = 1;
                // Asked to import, they become employees and are listed to be sent on.
                Find<CheckEdit>(screen, "checkEditImport").Checked = true;
                listed = (DataTable)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControlFrom").DataSource;
            });

            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.HaveSomeEmployeesNumbersDoesntExistInTimeTrack + ": 8, 9",
                time.track.logic.Resources.Localization.Resx.UsersImportedSuccessfully + " (2)" }, messages.ToArray());
            Assert.Equal(new[] { "5 Ana", "8 Rui", "9 Eva" }, listed.Rows.Cast<DataRow>().Select(r => r["Number"] + " " + r["Name"]).OrderBy(t => t).ToArray());
            Assert.Equal(new[] { "5 Ana", "8 Rui", "9 Eva" }, db.getAllEmployeesDetails("").Rows.Cast<DataRow>().Select(r => r["number"] + " " + r["name"]).OrderBy(t => t).ToArray());
        }
    }
}
