/*
 * Checks the data layer's methods for employees, contracts, document types, devices, user
 * departments and month salaries against SQL Server. Each test calls Create with its own name to
 * get a database of its own and works on its DbMethods. Methods with many parameters are reached
 * through Call, which is given a method name and name/value pairs. The ids returned by one call
 * feed the next.
 */
using System.Data;
using System.Linq;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// Data.Employees and Data.Devices through DataLayer, on a database the code created.
    /// </summary>
    [Collection("SqlServer")]
    public class EmployeesDataTests
    {
        private readonly SqlServerFixture _sql;

        public EmployeesDataTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void EmployeeIsAddedReadByIdAndDepartmentChangedAndDeleted()
        {
            DataLayer.DataLayer db = Create(_sql, "emp").DbMethods;
            // Returns the new department's id as a string; it is then passed as the employee's
            // department and used to list by department.
            string sales = db.addDepartment("", "Sales", "", "S", "");
            string idEmployee = (string)Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana"), ("idDepartment", sales), ("enable", true), ("insert", true));

            Assert.Equal("Ana", db.getEmployee(idEmployee).Rows[0]["name"]);
            // The id column is turned into a string with ToString, so it can be compared with the
            // string id returned by Call.
            Assert.Equal(idEmployee, db.GetEmployeesByDepartments(sales).Rows.Cast<DataRow>().Single()["idEmployees"].ToString());
            // The same number twice is refused.
            Assert.Equal("-2", Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Rui"), ("enable", true), ("insert", true)));

            // Her contract and document types, joined on the keys their lists are read by.
            db.addContracts("Permanent");
            // Single holds because the database is new and only this contract was added.
            string idContract = db.getAllContracts().Rows.Cast<DataRow>().Single()["idContract"].ToString();
            Assert.Equal("Permanent", db.getContractById(idContract).Rows[0]["name"]);
            db.addEmployeeContracts(idEmployee, idContract, new System.DateTime(2026, 1, 1), new System.DateTime(2026, 12, 31));
            Assert.Equal("Permanent", db.GetEmployeeContracts(idEmployee).Rows.Cast<DataRow>().Single()["name"]);
            db.AddDocumentsType("Passport");
            // Unlike contracts, the list is filtered by name, so other document types in it do not
            // break Single.
            string idDocumentsType = db.GetAllDocumentsType().Rows.Cast<DataRow>().Single(r => r["name"].ToString() == "Passport")["id"].ToString();
            db.AddEmployeesDocumentsType(idEmployee, idDocumentsType);
            Assert.Equal("Passport", db.GetEmployeesDocumentsType(idEmployee).Rows.Cast<DataRow>().Single()["name"]);

            db.UpdateEmployee(idEmployee, 8, "Ana Lima", true);
            DataRow row = db.getEmployee(idEmployee).Rows[0];
            Assert.Equal("Ana Lima", row["name"]);
            // Convert.ToInt32 compares the number whatever integer type the column comes back as.
            Assert.Equal(8, System.Convert.ToInt32(row["number"]));

            // Deleting with true disables the employee: the row is still read with enable false,
            // and the department list leaves it out.
            db.delEmployee(idEmployee, true);
            Assert.False(System.Convert.ToBoolean(db.getEmployee(idEmployee).Rows[0]["enable"]));
            Assert.Equal(0, db.GetEmployeesByDepartments(sales).Rows.Count);
        }

        [Fact]
        public void DeviceIsAddedAndListed()
        {
            DataLayer.DataLayer db = Create(_sql, "dev").DbMethods;
            // Returns the new device's id, which is used to pick its row out of the full device
            // list.
            string idDevice = (string)Call(db, "addDevices", ("name", "Entrance"), ("ipAddress", "127.0.0.1"), ("port", 4370), ("enable", true), ("number", 3), ("serialNumber", "SN-1"));

            DataRow row = db.getAllDevices().Rows.Cast<DataRow>().Single(r => r["idDevices"].ToString() == idDevice);
            Assert.Equal("Entrance", row["name"]);
            Assert.Equal("127.0.0.1", row["ipAddress"]);
            Assert.Equal("SN-1", row["serialNumber"]);
        }

        [Fact]
        public void UserSeesOnlyTheEmployeesOfHisDepartments()
        {
            DataLayer.DataLayer db = Create(_sql, "perm").DbMethods;
            string sales = db.addDepartment("", "Sales", "", "S", "");
            string stock = db.addDepartment("", "Stock", "", "T", "");
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("idDepartment", sales), ("enable", true), ("insert", true));
            Call(db, "AddOrUpdateEmployee", ("number", 2), ("name", "Rui"), ("idDepartment", stock), ("enable", true), ("insert", true));
            string idUser = (string)Call(db, "addUsers", ("name", "Boss"), ("login", "boss"), ("password", "x"), ("active", true));

            // Assigns only Sales to the user; the call is expected to return 0.
            Assert.Equal(0, db.addUsersDepartment(idUser, sales));

            // With the user's id only Ana, who is in Sales, is listed; an empty id lists both
            // employees.
            Assert.Equal(new[] { ana }, db.getAllEmployeesDetails(idUser).Rows.Cast<DataRow>().Select(r => r["idEmployees"].ToString()).ToArray());
            Assert.Equal(2, db.getAllEmployeesDetails("").Rows.Count);
        }

        [Fact]
        public void AnEmployeesMonthSalaryIsLocked()
        {
            DataLayer.DataLayer db = Create(_sql, "salary").DbMethods;
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));
            System.DateTime start = new System.DateTime(2026, 3, 1), end = new System.DateTime(2026, 3, 31);
            // Extra hours and base salary are passed as text, as "00:00" and "900".
            Call(db, "AddEmployeeMonthSalary", ("idEmployee", ana), ("startDate", start), ("endDate", end), ("extraHours", "00:00"), ("baseSalary", "900"));

            // The salary row's id is read back by employee and period, and that row is then
            // locked.
            db.changeEmployeeMonthSalaryLockState(db.GetEmployeeMonthSalary(ana, start, end).Rows[0]["idEmployeeMonthSalary"].ToString(), true);

            Assert.True(System.Convert.ToBoolean(db.GetEmployeeMonthSalary(ana, start, end).Rows[0]["lock"]));
        }
    }
}
