/*
 * Builds a named query, collects its parameters by name, and runs it with ExecuteScalar, which
 * picks the calculation from the name and throws for any other name. Two of the cases turn a
 * comma-separated employee list into keys and run a parameterized SQL sum over a fresh connection
 * through Scalar. The third counts weekdays between two dates against the holiday table.
 * Parameters are held as objects and read back as strings, with missing or null ones read as
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace time.track
{
    /// <summary>
    /// The named queries of the vacation dialog, each run with the values set on it:
    /// calculateAvaliableVacations (the days left of the year's vacations of the employees given,
    /// -1 when they have none), calculateTotalDaysVacations (the days of the employee's vacations
    /// but the one given, -1 when none) and calculateNumberDaysVacations (the working days from
    /// date1 to date2: Monday to Friday, holidays left out).
    /// </summary>
    public static class QueriesHash
    {
        /// <summary>
        /// Each call returns a new Query with no parameters, so values set on one query never carry
        /// over to another.
        /// </summary>
        public static Query Get(string name)
        {
            return new Query(name);
        }

        public class Query
        {
            private readonly string name;
            private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

            public Query(string name)
            {
                this.name = name;
            }

            public void SetParameter(string parameter, object value)
            {
                // Setting the same name twice keeps only the last value.
                parameters[parameter] = value;
            }

            private string Value(string parameter)
            {
                object value;
                // Missing and null both read as empty, so callers that parse the result with
                // Convert.ToInt32 or DateTime.Parse throw a FormatException rather than see null.
                return parameters.TryGetValue(parameter, out value) && value != null ? value.ToString() : "";
            }

            /// <summary>
            /// The keys of the employees given (by key or by number).
            /// </summary>
            private static List<string> EmployeeKeys(string list)
            {
                List<string> keys = new List<string>();
                foreach (string item in list.Split(',').Select(x => x.Trim()).Where(x => x != ""))
                {
                    int number;
                    // An item that parses as a whole number is taken as an employee number and
                    // looked up; any other item is used as the key itself.
                    string key = int.TryParse(item, out number) ? Parametro.appLogic.Logic.DbMethods.getIdEmployeeByNumber(number) : item;
                    Guid guid;
                    // An item is kept only if its key parses as a Guid, so items that give no
                    // valid key are dropped without an error.
                    if (Guid.TryParse(key, out guid)) keys.Add(key);
                }
                return keys;
            }

            private static object Scalar(string sql, List<SqlParameter> values)
            {
                using (SqlConnection connection = new SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddRange(values.ToArray());
                    // ExecuteScalar returns the first column of the first row. A SUM over no
                    // matching rows gives DBNull, which both callers turn into -1.
                    return command.ExecuteScalar();
                }
            }

            public object ExecuteScalar()
            {
                switch (name)
                {
                    case "calculateAvaliableVacations":
                    {
                        List<string> keys = EmployeeKeys(Value("idemployee"));
                        if (keys.Count == 0) return -1;
                        List<SqlParameter> values = new List<SqlParameter> { new SqlParameter("@year", Convert.ToInt32(Value("year"))) };
                        // Each key gets its own parameter (@id0, @id1 and so on), and the IN list
                        // names them in the same order, so the keys never appear as text in the
                        // SQL.
                        for (int i = 0; i < keys.Count; i++) values.Add(new SqlParameter("@id" + i, new Guid(keys[i])));
                        // For each row, the days left are total plus older minus used, with nulls
                        // counted as 0, and the result is summed over the employees given. For
                        // example, 22 + 3 - 10 gives 15.
                        object total = Scalar("SELECT SUM(ISNULL(total, 0) + ISNULL(older, 0) - ISNULL(used, 0)) FROM VacationsResume WHERE deletedAt IS NULL AND year = @year AND idEmployees IN (" +
                            string.Join(", ", keys.Select((k, i) => "@id" + i)) + ")", values);
                        return total == null || total == DBNull.Value ? -1 : Convert.ToInt32(total);
                    }
                    case "calculateTotalDaysVacations":
                    {
                        List<string> keys = EmployeeKeys(Value("idemployee"));
                        if (keys.Count == 0) return -1;
                        Guid except;
                        // Only the first key is used here; any further keys in the list are
                        // ignored.
                        List<SqlParameter> values = new List<SqlParameter> { new SqlParameter("@idEmployee", new Guid(keys[0])) };
                        string sql = "SELECT SUM(v.numberDays) FROM Vacations AS v INNER JOIN EmployeeVacations AS ev ON ev.idVacations = v.idVacations WHERE v.deletedAt IS NULL AND ev.deletedAt IS NULL AND ev.idEmployees = @idEmployee";
                        // When idvaction holds a Guid, that vacation is left out of the sum. Any
                        // other value, empty included, sums all of the employee's vacations.
                        if (Guid.TryParse(Value("idvaction"), out except))
                        {
                            sql += " AND v.idVacations <> @idVacations";
                            values.Add(new SqlParameter("@idVacations", except));
                        }
                        object used = Scalar(sql, values);
                        // The sum is returned as a double, but the -1 fallback is a boxed int, so
                        // callers must convert rather than cast.
                        return used == null || used == DBNull.Value ? -1 : Convert.ToDouble(used);
                    }
                    case "calculateNumberDaysVacations":
                    {
                        // DateTime.Parse reads the text in the current culture, and an empty or
                        // missing date throws a FormatException.
                        DateTime start = DateTime.Parse(Value("date1")), stop = DateTime.Parse(Value("date2"));
                        DataTable holidays = Parametro.appLogic.Logic.DbMethods.getAllHolidays();
                        int days = 0;
                        // Both ends are included, and a start after the stop gives 0. For example,
                        // Friday to Monday with no holidays counts 2 days.
                        for (DateTime day = start.Date; day <= stop.Date; day = day.AddDays(1))
                        {
                            if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday) continue;
                            // A holiday matches on day and month, either when its fixed column
                            // reads "True" (every year) or when its year equals the day's year. A
                            // null table counts no holidays.
                            bool holiday = holidays != null && holidays.Rows.Cast<DataRow>().Any(h => Convert.ToInt32(h["day"]) == day.Day && Convert.ToInt32(h["month"]) == day.Month
                                && (Convert.ToString(h["fixed"]) == "True" || (h["year"] != DBNull.Value && Convert.ToInt32(h["year"]) == day.Year)));
                            if (!holiday) days++;
                        }
                        return days;
                    }
                }
                // Reached only when the name matches none of the cases above.
                throw new ArgumentException("No query " + name);
            }
        }
    }
}
