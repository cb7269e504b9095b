using System;
using System.Linq;
using time.track.logic;

namespace Program.Tests
{
    /// <summary>
    /// A Logic on a new database of the SQL Server stand-in, made by the code's own
    /// DataLayer.CheckDatabaseVersion from the Database\*.sql scripts beside the tests.
    /// </summary>
    internal static class LogicDatabase
    {
        public static Logic Create(SqlServerFixture sql, string prefix)
        {
            return Create(sql.ConnectionString(sql.NewDatabaseName(prefix)));
        }

        public static Logic Create(string connectionString)
        {
            Logic logic = new Logic("", "", connectionString, false, AppDomain.CurrentDomain.BaseDirectory, "PT", "6.0.0.0");
            // As the back office and the portal load them: the lookup tables, then the parameters.
            logic.Parameters.AllAuxTab = logic.DbMethods.getAllAuxTables(false, true, "", true);
            logic.LoadParameters("");
            logic.Parameters.LoadAuxiliarParameters();
            return logic;
        }

        /// <summary>
        /// Calls the longest overload of a method with the arguments given by name; the others get
        /// their declared default, or "", false, 0 and 1900-01-01.
        /// </summary>
        public static object Call(object target, string method, params (string name, object value)[] args)
        {
            var m = target.GetType().GetMethods().Where(x => x.Name == method).OrderByDescending(x => x.GetParameters().Length).First();
            object[] values = m.GetParameters().Select(p =>
            {
                var given = args.Where(a => a.name == p.Name).ToArray();
                if (given.Length > 0) return given[0].value;
                if (p.HasDefaultValue) return p.DefaultValue;
                if (p.ParameterType == typeof(string)) return "";
                if (p.ParameterType == typeof(DateTime)) return new DateTime(1900, 1, 1);
                return Activator.CreateInstance(p.ParameterType);
            }).ToArray();
            return m.Invoke(target, values);
        }
    }
}
