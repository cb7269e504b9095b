/*
 * Static helpers whose only shared state is the constant ids. They cover dates written in a fixed
 * format, schedule time arithmetic, and tolerant readers that turn DataRow values (null, DBNull,
 * boxed numbers or text) into numbers, booleans and dates with defaults instead of throwing. Other
 * helpers test ids against the fixed movement and reason ids, build quoted comma lists for SQL IN
 * clauses, and copy, compare and map objects by reflection. MapDataRowToObject uses the row
 * readers to convert each column into its property's type, and MapDataTableToList applies it to
 * every row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace time.track.utils.Shared
{
    /// <summary>
    /// Conversions and small rules shared by the data access, the logic and the programs:
    /// values read from DataRows, dates written into SQL text, movement and reason kinds.
    /// </summary>
    public static class SharedUtils
    {
        #region Constants

        /// <summary>Reason of a fault created by the system (oidReasonsFault).</summary>
        public const string IdJustificationTypeFault = "64696ecc-4ffd-4e76-b646-67b947444cbb";

        /// <summary>Reason of a fault in a fixed schedule (oidReasonsFaultFixedSchedule), reported as an unjustified absence.</summary>
        public const string IdJustificationTypeAlfaInjusticeAbsenceGENreports = "64696ecc-4ffd-4e76-b646-67b947444cbc";

        /// <summary>
        /// All ids here are lowercase, and the Is... checks trim and lowercase their input before
        /// comparing, so an uppercase constant would never match.
        /// </summary>
        private const string IdReasonsLate = "de0032ab-357b-42e9-9188-d61592dbe2c5";
        private const string IdReasonsMonthAbsence = "64696ecc-4ffd-4e76-b646-67b947444cbd";
        private const string IdReasonsEarlyExit = "64696ecc-4ffd-4e76-b646-67b947444cbe";

        private static readonly string[] EntryMovementTypes =
        {
            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce", // entry work
            "e1129b5a-e175-4e50-8a4c-01a4f89d5a53", // entry after break
            "85c61383-cda8-4aed-a743-0a4c2c2eb03b", // entry after exterior work
        };

        private static readonly string[] ExitMovementTypes =
        {
            "15fdeb65-f005-4af2-bce3-b65007b2044a", // exit work
            "0570cc01-35b1-4060-a64b-dc047fcb5276", // exit for break
            "9143b070-d77b-4109-9998-0f3fa0d3e3f6", // exit to exterior work
        };

        /// <summary>
        /// The extra-hours ids sit outside the lists so callers can choose whether these movements
        /// count.
        /// </summary>
        private const string EntryExtraHours = "efbee471-0088-4938-b963-2d3ef7b63a55";
        private const string ExitExtraHours = "537680e4-965b-4464-a75d-9571fca36bb5";

        #endregion

        #region Dates

        public static string DateTimeToString(DateTime date, string format = "yyyy-MM-dd HH:mm:ss")
        {
            // InvariantCulture keeps the dashes and colons exactly as the format writes them,
            // whatever the machine's culture.
            return date.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string DateTimeNowToString(string format = "yyyy-MM-dd HH:mm:ss", bool utc = false)
        {
            return DateTimeToString(utc ? DateTime.UtcNow : DateTime.Now, format);
        }

        /// <summary>The base date that time-of-day values are kept on (times are stored as datetimes).</summary>
        public static DateTime GetMinimunDate()
        {
            return new DateTime(1900, 1, 1);
        }

        /// <summary>The last instant of the day of the given date.</summary>
        public static DateTime GetEndDay(this DateTime date)
        {
            // Midnight of the next day minus one second gives 23:59:59 with zero milliseconds.
            return date.Date.AddDays(1).AddSeconds(-1);
        }

        public static DateTime IgnoreSeconds(DateTime date)
        {
            // Drops both seconds and milliseconds and keeps the Kind.
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0, date.Kind);
        }

        /// <summary>
        /// Places a time of the working day between the day's start and end: the time of day
        /// (schedules store it on any date) is put on the start's date; a time before the start
        /// belongs to the next calendar day, one after the end to the day before.
        /// </summary>
        public static DateTime CorrectDate(DateTime date, DateTime startOfDay, DateTime endOfDay)
        {
            // Example: the day starts at 22:00 and ends at 06:00 the next morning. A time of 02:00
            // is first put on the start's date, which falls before the start, so it moves to the
            // next day; 23:00 stays on the start's date.
            date = startOfDay.Date.Add(date.TimeOfDay);
            if (date < startOfDay)
            {
                return date.AddDays(1);
            }
            if (date > endOfDay)
            {
                return date.AddDays(-1);
            }
            return date;
        }

        /// <summary>"1" (Sunday) to "7" (Saturday), or "8" for a holiday, as the day lists store them.</summary>
        public static string GetDayOhWeek(bool holiday, DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so the +1 gives "1" for Sunday and "7" for Saturday.
            return holiday ? "8" : ((int)date.DayOfWeek + 1).ToString();
        }

        public static TimeSpan GetTimeSpanFromString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return TimeSpan.Zero;
            }
            // The formats are tried in order: a TimeSpan ("08:30"), then a date-time text whose
            // time of day is taken, then a plain "h:m" split. The last one accepts hours past 23,
            // so "30:15" gives 30 h 15 m. Blank or unreadable text gives zero.
            if (TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out TimeSpan ts))
            {
                return ts;
            }
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
            {
                return dt.TimeOfDay;
            }
            string[] parts = value.Split(':');
            if (parts.Length >= 2 && int.TryParse(parts[0], out int h) && int.TryParse(parts[1], out int m))
            {
                return new TimeSpan(h, m, 0);
            }
            return TimeSpan.Zero;
        }

        /// <summary>Hours and minutes as "hh:mm", the hours not limited to a day.</summary>
        public static string TimeSpanToHourFormat(TimeSpan ts)
        {
            // The sign is kept apart and Duration makes the rest positive, so minus 90 minutes
            // gives "-01:30" and 26 h 5 m gives "26:05". Hours truncate, and more than 99 hours
            // show more digits.
            string sign = ts < TimeSpan.Zero ? "-" : "";
            ts = ts.Duration();
            return sign + ((int)ts.TotalHours).ToString("00") + ":" + ts.Minutes.ToString("00");
        }

        /// <summary>Rounds to whole blocks of the given minutes, down or up.</summary>
        public static TimeSpan RoundTimeSpan(TimeSpan ts, int minutes, bool roundUp)
        {
            // A block size of zero or less returns the value unchanged, which avoids dividing by
            // zero. Example: 37 minutes in blocks of 15 gives 30 rounding down and 45 rounding up.
            if (minutes <= 0)
            {
                return ts;
            }
            double blocks = ts.TotalMinutes / minutes;
            blocks = roundUp ? Math.Ceiling(blocks) : Math.Floor(blocks);
            return TimeSpan.FromMinutes(blocks * minutes);
        }

        /// <summary>
        /// Next run of a scheduled service: the next day of its day list ("1;2;...", Sunday=1)
        /// at its time, or the same day again after timeToRepeat minutes while within repeatDuration.
        /// </summary>
        public static DateTime GetNextRunDate(bool repeat, DateTime date, string daysToRepeat, string time, bool repeatTime, string timeToRepeat, string repeatDuration)
        {
            DateTime now = DateTime.Now;
            TimeSpan startTime = GetTimeSpanFromString(time);
            // While repeating within the day, the next run is every minutes from now, as long as
            // it stays inside a window that opens at today's start time and lasts duration
            // minutes. A duration of zero or unreadable text means no limit. Example: start
            // "08:00", every 30, duration 120. At 09:10 the result is 09:40; at 09:45 the next run
            // of 10:15 is past 10:00, so the day list decides.
            if (repeatTime && int.TryParse(timeToRepeat, out int every) && every > 0)
            {
                DateTime next = now.AddMinutes(every);
                int.TryParse(repeatDuration, out int duration);
                DateTime windowEnd = now.Date.Add(startTime).AddMinutes(duration);
                if (duration <= 0 || next <= windowEnd)
                {
                    return IgnoreSeconds(next);
                }
            }
            if (!repeat)
            {
                // Without repeat, the result is the stored date while it is still ahead, otherwise
                // the last representable day.
                return date > now ? date : DateTime.MaxValue.Date;
            }
            // The search starts at tomorrow, so today is never returned from the list. Eight days
            // cover every weekday. The day list is matched by Contains on its text, and an empty
            // list accepts tomorrow.
            for (int i = 1; i <= 8; i++)
            {
                DateTime day = now.Date.AddDays(i);
                if (string.IsNullOrEmpty(daysToRepeat) || daysToRepeat.Contains(GetDayOhWeek(false, day)))
                {
                    return day.Add(startTime);
                }
            }
            // Reached only when the list holds none of the digits 1 to 7.
            return now.Date.AddDays(1).Add(startTime);
        }

        #endregion

        #region Values from rows

        public static double GetDouble(object value, double defaultValue = 0)
        {
            if (value == null || value == DBNull.Value)
            {
                return defaultValue;
            }
            // Boxed numbers are converted directly. Types Convert cannot turn into a double, such
            // as DateTime, fall back to the default.
            if (value is IConvertible && !(value is string))
            {
                try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); } catch { return defaultValue; }
            }
            string s = value.ToString().Trim();
            // Text is tried with the invariant culture first, so a dot is the decimal separator;
            // the current culture is used only when that fails.
            if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out double d) ||
                double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
            {
                return d;
            }
            return defaultValue;
        }

        public static int GetInt(object value, int defaultValue = 0)
        {
            if (value == null || value == DBNull.Value)
            {
                return defaultValue;
            }
            if (value is IConvertible && !(value is string))
            {
                // A boxed double is rounded half to even (2.5 gives 2, 3.5 gives 4), and values
                // out of range give the default. Text such as "2.5" fails int.TryParse and also
                // gives the default.
                try { return Convert.ToInt32(value, CultureInfo.InvariantCulture); } catch { return defaultValue; }
            }
            return int.TryParse(value.ToString().Trim(), out int i) ? i : defaultValue;
        }

        public static bool GetBool(object value, bool defaultValue = false)
        {
            if (value == null || value == DBNull.Value)
            {
                return defaultValue;
            }
            if (value is bool b)
            {
                return b;
            }
            // Values that are not booleans go through their text, so a boxed int 1 gives true, 0
            // gives false and 2 gives the default.
            return GetBoolFromString(value.ToString(), defaultValue);
        }

        public static bool GetBoolFromString(string value, bool defaultValue)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return defaultValue;
            }
            value = value.Trim();
            // "true" and "False" are accepted in any case, then "1" and "0"; anything else, such
            // as "yes", gives the default.
            if (bool.TryParse(value, out bool b))
            {
                return b;
            }
            if (value == "1")
            {
                return true;
            }
            if (value == "0")
            {
                return false;
            }
            return defaultValue;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        public static DateTime GetDateTime(object value, bool ignoreSeconds = false)
        {
            DateTime date;
            if (value is DateTime dt)
            {
                date = dt;
            }
            else if (value == null || value == DBNull.Value)
            {
                // Null and DBNull become 1900-01-01, as does text that is no date (through
                // GetDateTimeFromString).
                date = GetMinimunDate();
            }
            else
            {
                date = GetDateTimeFromString(value.ToString(), false);
            }
            return ignoreSeconds ? IgnoreSeconds(date) : date;
        }

        /// <summary>The value as a date, or defaultValue when it is empty or not a date.</summary>
        public static DateTime GetDateTime(object value, DateTime defaultValue, bool ignoreSeconds)
        {
            DateTime date;
            if (value is DateTime dt)
            {
                date = dt;
            }
            else if (value == null || value == DBNull.Value ||
                (!DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date) &&
                 !DateTime.TryParse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)))
            {
                // The current culture is tried before the invariant one, so an ambiguous text such
                // as day/month follows the machine's culture.
                date = defaultValue;
            }
            return ignoreSeconds ? IgnoreSeconds(date) : date;
        }

        public static DateTime GetDateTimeFromString(string value, bool ignoreSeconds)
        {
            DateTime date;
            if (!DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) &&
                !DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                // Falling back to the minimum date instead of throwing lets callers treat an
                // unreadable date like an empty one.
                date = GetMinimunDate();
            }
            return ignoreSeconds ? IgnoreSeconds(date) : date;
        }

        #endregion

        #region Movements and reasons

        /// <summary>An entry movement; with extraHours the extra-hours entry counts too.</summary>
        public static bool IsEntryMovement(string movementType, bool extraHours = true)
        {
            // Null is read as empty, and trimming plus lowercasing let ids in any case match the
            // lowercase constants.
            string type = (movementType ?? "").Trim().ToLowerInvariant();
            return EntryMovementTypes.Contains(type) || (extraHours && type == EntryExtraHours);
        }

        /// <summary>An exit movement; with extraHours the extra-hours exit counts too.</summary>
        public static bool IsExitMovement(string movementType, bool extraHours = true)
        {
            string type = (movementType ?? "").Trim().ToLowerInvariant();
            return ExitMovementTypes.Contains(type) || (extraHours && type == ExitExtraHours);
        }

        /// <summary>A work code (task or job number) was given with the movement.</summary>
        public static bool IsWorkCodeMovement(string workCode)
        {
            // A blank code and "0" both count as no work code.
            return !string.IsNullOrWhiteSpace(workCode) && workCode.Trim() != "0";
        }

        /// <summary>
        /// A reason the system sets by itself (fault, fixed-schedule fault, late, early exit);
        /// with monthAbsence the monthly absence counts too.
        /// </summary>
        public static bool IsSystemFault(string idReason, bool monthAbsence)
        {
            string id = (idReason ?? "").Trim().ToLowerInvariant();
            // The monthly absence counts only when monthAbsence is true; the other four reasons
            // always count.
            return id == IdJustificationTypeFault || id == IdJustificationTypeAlfaInjusticeAbsenceGENreports
                || id == IdReasonsLate || id == IdReasonsEarlyExit || (monthAbsence && id == IdReasonsMonthAbsence);
        }

        #endregion

        #region Lists for SQL

        /// <summary>A comma list of ids made ready for an IN (...) clause: each id between quotes.</summary>
        public static string CheckGuidStartAndEndChars(string ids)
        {
            if (string.IsNullOrWhiteSpace(ids))
            {
                // An empty input gives '' so that IN ('') is still valid SQL.
                return "''";
            }
            // Each piece is trimmed, its quotes are stripped and empty pieces are dropped, so "a,
            // 'b' ,," gives "'a','b'". A text made only of commas gives an empty string, not ''.
            return string.Join(",", ids.Split(',').Select(id => id.Trim().Trim('\'')).Where(id => id.Length > 0).Select(id => "'" + id + "'"));
        }

        public static string ConvertDataTableToListString(DataTable table, string column)
        {
            if (table == null || table.Rows.Count == 0)
            {
                return "''";
            }
            // Each cell's text is put between quotes as it stands, without trimming; a null or
            // empty table gives ''.
            return string.Join(",", table.Rows.Cast<DataRow>().Select(r => "'" + r[column] + "'"));
        }

        public static string ConvertArrayListToString(ArrayList list)
        {
            if (list == null || list.Count == 0)
            {
                return "''";
            }
            return string.Join(",", list.Cast<object>().Select(o => "'" + o + "'"));
        }

        #endregion

        #region Objects

        public static string GetMd5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Null is hashed as the empty string. The result is 32 lowercase hex characters.
                byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? ""));
                var sb = new StringBuilder();
                foreach (byte b in data)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        public static T DeepCopy<T>(T source)
        {
            if (source == null)
            {
                return default(T);
            }
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                // The copy is made by serializing to memory and reading the stream back from its
                // start. The type and everything it references must be marked serializable, or
                // Serialize throws.
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>Names of the public properties whose values differ between the two objects.</summary>
        public static List<string> GetModifiedProperties<T>(T oldObject, T newObject)
        {
            var result = new List<string>();
            // Values are compared with object.Equals, so reference-type properties without their
            // own Equals count as modified whenever the instances differ. A null object reads as
            // all nulls, so every non-null property of the other is listed. Indexers and
            // write-only properties are skipped.
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object oldValue = oldObject == null ? null : property.GetValue(oldObject);
                object newValue = newObject == null ? null : property.GetValue(newObject);
                if (!Equals(oldValue, newValue))
                {
                    result.Add(property.Name);
                }
            }
            return result;
        }

        /// <summary>Fills a new T from the row: each writable property from the column of the same name.</summary>
        public static T MapDataRowToObject<T>(DataRow row) where T : new()
        {
            T item = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Read-only properties, columns missing from the table and DBNull values are
                // skipped, leaving the property at its default.
                if (!property.CanWrite || !row.Table.Columns.Contains(property.Name) || row[property.Name] == DBNull.Value)
                {
                    continue;
                }
                object value = row[property.Name];
                // A nullable property converts to its underlying type, so an int? is filled from
                // an int column.
                Type target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                try
                {
                    if (target == typeof(bool))
                    {
                        value = GetBool(value);
                    }
                    else if (target == typeof(Guid))
                    {
                        value = value is Guid ? value : Guid.Parse(value.ToString());
                    }
                    else if (target == typeof(TimeSpan))
                    {
                        // A TimeSpan property filled from a datetime column takes only its time of
                        // day.
                        value = value is DateTime d ? d.TimeOfDay : GetTimeSpanFromString(value.ToString());
                    }
                    else if (target == typeof(string))
                    {
                        value = value.ToString();
                    }
                    else if (!target.IsInstanceOfType(value))
                    {
                        // Any other type that does not already match goes through ChangeType with
                        // the invariant culture, for example a decimal column into an int
                        // property.
                        value = Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    }
                    property.SetValue(item, value);
                }
                catch (Exception ex)
                {
                    // A value that fails to convert is logged at Debug level and leaves that
                    // property at its default; the remaining properties are still mapped.
                    Log.Debug("MapDataRowToObject " + property.Name + ": " + ex.Message);
                }
            }
            return item;
        }

        public static List<T> MapDataTableToList<T>(DataTable table) where T : new()
        {
            // One new object per row, kept in the table's row order.
            return table.Rows.Cast<DataRow>().Select(MapDataRowToObject<T>).ToList();
        }

        #endregion
    }
}
