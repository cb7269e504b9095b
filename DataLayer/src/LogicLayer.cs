using System;
using System.Data;
using System.Linq;
using DeviceConnections;

namespace DataLayer
{
    /// <summary>
    /// Where a back-office event written to the log comes from.
    /// </summary>
    public enum EventLogSource
    {
        TimeTrack
    }

    /// <summary>
    /// What a back-office event written to the log is about: an import source (its device program)
    /// that failed.
    /// </summary>
    public enum EventLogCategory
    {
        TIMETRACK_IMPORT_SOURCE_ERROR
    }

    /// <summary>
    /// The log file an event is written to.
    /// </summary>
    public enum LogFileName
    {
        TIMETRACK
    }

    /// <summary>
    /// How grave an error of a plugin (the fingerprint, face and palm records) written to the log is.
    /// </summary>
    public enum EventErrorLogType
    {
        ERROR,
        WARNING
    }

    /// <summary>
    /// The access profile of a terminal: open to every user, or behind its password.
    /// </summary>
    public enum ACCESSPROFILE
    {
        OPEN,
        PASSWORD
    }

    // Callbacks through which the work on a background thread moves a screen's progress bar and grid.
    public delegate void DelegateMaxValueBar(int maxValue);
    public delegate void DelegateSetValueBar(int value);
    public delegate void DelegateSetProgressText();
    public delegate void DeletegateSetUpdateGrid();

    /// <summary>
    /// The back office's event log and the terminal its device screens work on.
    /// </summary>
    public static class LogicLayer
    {
        /// <summary>
        /// The terminal the screen works on (address, password, access profile, ...).
        /// </summary>
        public static CurrentDeviceInfo CurrentDevice { get; } = new CurrentDeviceInfo();

        /// <summary>
        /// An event of the log: where from, which file, what about, the figures and the error.
        /// </summary>
        public class EventLogEntry
        {
            public EventLogSource Source;
            public LogFileName File;
            public EventLogCategory Category;
            public int Count;
            public int Total;
            public string Text;
            public int Code;
            public Exception Error;
        }

        public static EventLogEntry CreateEventLogEntry(EventLogSource source, LogFileName file, EventLogCategory category, int count, int total, string text, int code, Exception error)
        {
            return new EventLogEntry { Source = source, File = file, Category = category, Count = count, Total = total, Text = text, Code = code, Error = error };
        }

        public static void WriteEventLog(EventLogEntry entry)
        {
            time.track.utils.Shared.Log.Error(entry.Source + " " + entry.Category + " (" + entry.Code + ") " + entry.Text, entry.Error);
        }

        /// <summary>
        /// An error of a plugin's code, with the file, method and line it was met at and the result it gave.
        /// </summary>
        public static void WritePluginEventError(string plugin, string device, string file, string method, int line, int result, EventErrorLogType type, Exception ex)
        {
            time.track.utils.Shared.Log.Error(type + " " + plugin + " " + device + " " + file + " " + method + ":" + line + " (" + result + ")", ex);
        }

        public static void DebugException(Exception ex)
        {
            time.track.utils.Shared.Log.Debug(ex.Message, ex);
        }

        /// <summary>
        /// The rows of a table that meet a condition, as a table of the same columns.
        /// </summary>
        public static DataTable FilterAllFrom(DataTable table, Func<object, bool> condition)
        {
            DataTable result = table.Clone();
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => condition(r)))
                result.ImportRow(row);
            return result;
        }
    }
}
