/*
 * Stores, reads and soft-deletes alarm rows in the Alarm table by building SQL Server command
 * text, with every string argument passed through Escape before it is placed in quotes. The
 * connection string given to the constructor is set on the inherited base before any query runs.
 * Deleted rows keep their data but get a deletedAt stamp, and every read filters on deletedAt IS
 * NULL so those rows drop out of results.
 */
using System;
using System.Data;
using time.track.utils;

namespace Data
{
    public class Alarm : MainObject
    {
        public Alarm(string conn)
        {
            SetConnection(conn);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// An idAlarm of "-1" inserts a new row and returns its fresh GUID; any other id updates
        /// that row and returns "0". Failures are logged and reported as "-2" for insert and "-3"
        /// for update instead of being thrown.
        /// </summary>
        public string newOrUpdateAlarm(string idAlarm, string name, string strTime, DateTime date, int active, int repeat, string daysToRepeat, int secondsToPlay, bool allDevices, string devicesIds, int relay)
        {
            if (idAlarm == "-1")
            {
                try
                {
                    string newID = Guid.NewGuid().ToString();

                    // SET DATEFORMAT ymd makes SQL Server read the yyyy-MM-dd HH:mm:ss strings as
                    // year-month-day.
                    string cmd = string.Format(@"SET DATEFORMAT ymd 
                    INSERT INTO Alarm (idAlarm, name, time, date, active, repeat, daysToRepeat, secondsToPlay, allDevices, devicesIds, relay, createdAt) 
                    Values('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}')", newID, Escape(name), Escape(strTime),
                         SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), active, repeat, Escape(daysToRepeat), secondsToPlay, allDevices, Escape(devicesIds), relay, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
                    ExecuteScalar(cmd, false, false);
                    return newID;
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error add new alarm!", ex);
                    return "-2";
                }
            }
            else
            {
                try
                {
                    string cmd = string.Format(@"SET DATEFORMAT ymd 
                    UPDATE Alarm SET name = '{0}', time = '{1}', date = '{2}', active = '{3}', repeat = '{4}', daysToRepeat = '{5}', secondsToPlay = '{6}', allDevices = '{7}', devicesIds = '{8}', relay = '{9}', updatedAt = '{10}' WHERE idAlarm = '{11}'",
                        Escape(name), Escape(strTime), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), active, repeat, Escape(daysToRepeat), secondsToPlay, allDevices, Escape(devicesIds), relay, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idAlarm));
                    ExecuteScalar(cmd, false, false);
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error change alarm!", ex);
                    return "-3";
                }
                return "0";
            }
        }
        public DataTable getAlarmById(string idAlarm)
        {
            string cmd = string.Format("SET DATEFORMAT ymd SELECT * FROM Alarm WHERE idAlarm = '{0}' AND deletedAt IS NULL", Escape(idAlarm));
            return GetFromDBDataTable(cmd, 0);
        }

        public DataTable getAlarmByName(string name)
        {
            string cmd = string.Format("SET DATEFORMAT ymd SELECT * FROM Alarm WHERE name = '{0}' AND deletedAt IS NULL", Escape(name));
            return GetFromDBDataTable(cmd, 0);
        }

        public DataTable getAllAlarm(bool includeDisable)
        {
            // Leaving includeDisable false adds a filter so only rows with active = '1' come back.
            string add = includeDisable ? "" : " AND active = '1'";
            string cmd = "SET DATEFORMAT ymd SELECT * FROM Alarm WHERE deletedAt IS NULL" + add + " ORDER BY name";
            return GetFromDBDataTable(cmd, 0);
        }

        public int deleteAlarm(string idAlarm)
        {
            // Only rows not yet deleted are stamped, so deleting the same alarm twice keeps the
            // first deletedAt; the method returns 0 without reporting whether a row matched.
            string cmd = string.Format("SET DATEFORMAT ymd UPDATE Alarm SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idAlarm = '{0}'", Escape(idAlarm), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(cmd, false, false);
            return 0;
        }
    }
}
