/*
 * Tests enrolling a finger from the Employees screen against a simulated terminal. The employee
 * and the terminal are first stored through the data layer. The screen then opens the fingerprint
 * panel, and the simulator reports an enroll event that the panel waits for before saving. The
 * test checks three places: the employee's fingerprint rows in the database, the list shown on the
 * screen, and the fingers that the simulated terminal keeps for user 5.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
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
        public void EmployeesEnrolsAFingerOnTheTerminalIntoTheEmployeesFingerprints()
        {
            Parametro p = Start("devenrol");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true));
            string idDevice = AddTerminal(db, "Entrada", 4370);

            string[] shown = null;
            OnScreen(p, ListMenus.Employees, (screen, until) =>
            {
                // Ana and the terminal chosen, the fingerprint panel opens on it.
                Find<LookUpEdit>(screen, "lookUpEditEmployees").EditValue = ana;
                Find<LookUpEdit>(screen, "lookUpEditDevices").EditValue = idDevice;
                Find<SimpleButton>(screen, "simpleButtonFingerPrints").PerformClick();
                Form panel = Application.OpenForms.OfType<FormDefault>().Single();
                // Her right index chosen, she places it on the terminal (its finger 1) to enrol it.
                ((Button)panel.Controls.Find("button2", true).Single()).PerformClick();
                // The event is added only after the panel has been opened on the terminal, so the
                // panel is already listening when the enroll arrives.
                Terminals.Update("127.0.0.1", 4370, t =>
                {
                    t.Events.Add(new TerminalEvent { Kind = "enroll", User = 5, Finger = 1, Template = "aW5kZXg=", Flag = 1 });
                    return true;
                });
                SimpleButton save = (SimpleButton)panel.Controls.Find("simpleButtonSave", true).Single();
                // The save button is enabled only once the panel has taken in the enrolled
                // template, and until polls for that state, so clicking earlier would save
                // nothing.
                Assert.True(until(() => save.Enabled));
                save.PerformClick();
                ((SimpleButton)panel.Controls.Find("simpleButtonClose", true).Single()).PerformClick();
                shown = Find<ListBox>(screen, "listBoxControlFingerPrints").Items.Cast<object>().Select(i => i.ToString()).ToArray();
            });

            // One row is stored, at index 1 as the terminal reported. The template is kept as the
            // text received and also as bytes.
            Assert.Equal(new[] { "1 aW5kZXg= index" }, db.GetEmployeeFingerPrint(ana).Rows.Cast<DataRow>().Select(r => r["index"] + " " + r["template"] + " " + System.Text.Encoding.ASCII.GetString((byte[])r["templateBytes"])).ToArray());
            // The screen names the finger by number 2, while the stored index is 1.
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.Fingerprint + " 2" }, shown);
            Assert.Equal(new[] { 1 }, Terminals.Read("127.0.0.1", 4370).Users.Single(u => u.Number == 5).Fingers.Select(f => f.Index).ToArray());
        }
    }
}
