// Stand-in for DevExpress WinForms (XtraScheduler): a scheduler that lists its storage's appointments in a DataGridView, written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerGroupType { None, Date, Resource }

    public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek, Gantt, Agenda, Year, FullWeek }

    public enum AllDayAreaStyle { Compressed, Expanded, Hidden }

    /// <summary>A span of the day (start and end times).</summary>
    public class TimeOfDayInterval
    {
        public TimeOfDayInterval() { }
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }

        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
        public TimeSpan Duration { get { return End - Start; } }
    }

    public class AppointmentStorage
    {
        internal event EventHandler Changed;
        object dataSource;

        public bool ResourceSharing { get; set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; if (Changed != null) Changed(this, EventArgs.Empty); } }
    }

    public class ResourceStorage
    {
        /// <summary>
        /// The resources are never shown in this stub, unlike DevExpress, which can show them and
        /// group the appointments by them.
        /// </summary>
        public object DataSource { get; set; }
    }

    /// <summary>The appointments and resources a scheduler shows.</summary>
    public class SchedulerStorage : Component
    {
        public SchedulerStorage() { Appointments = new AppointmentStorage(); Resources = new ResourceStorage(); }
        public SchedulerStorage(IContainer container) : this() { if (container != null) container.Add(this); }

        public AppointmentStorage Appointments { get; private set; }
        public ResourceStorage Resources { get; private set; }
    }

    public class SchedulerAppearance
    {
        public AppearanceObject DayHeaderDate { get; } = new AppearanceObject();
    }

    public class SchedulerOptionsView
    {
        public int ResourcesPerPage { get; set; }
    }

    public class DayView
    {
        public AllDayAreaStyle AllDayAreaStyle { get; set; }
        public TimeOfDayInterval WorkTime { get; set; } = new TimeOfDayInterval(TimeSpan.FromHours(9), TimeSpan.FromHours(18));
    }

    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
    }

    /// <summary>Shows the appointment rows of its storage in a DataGridView.</summary>
    public class SchedulerControl : Panel
    {
        readonly DataGridView grid;
        SchedulerStorage storage;

        public SchedulerControl()
        {
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(grid);
            Appearance = new SchedulerAppearance();
            OptionsView = new SchedulerOptionsView();
            Views = new SchedulerViewRepository();
            Start = DateTime.Today;
        }

        public SchedulerAppearance Appearance { get; private set; }
        public SchedulerOptionsView OptionsView { get; private set; }
        public SchedulerViewRepository Views { get; private set; }
        /// <summary>
        /// Setting ActiveViewType or GroupType changes nothing in this stub, which always shows the
        /// same plain grid, unlike DevExpress, which switches the calendar view or the grouping.
        /// </summary>
        public SchedulerViewType ActiveViewType { get; set; }
        public SchedulerGroupType GroupType { get; set; }
        public DateTime Start { get; set; }

        public SchedulerStorage DataStorage
        {
            get { return storage; }
            set
            {
                storage = value;
                if (value != null) value.Appointments.Changed += (s, e) => Refresh();
                Refresh();
            }
        }


        public override void Refresh()
        {
            grid.DataSource = storage == null ? null : ListHelper.GetList(storage.Appointments.DataSource);
            if (Appearance.DayHeaderDate.Options.UseFont) grid.ColumnHeadersDefaultCellStyle.Font = Appearance.DayHeaderDate.Font;
            base.Refresh();
        }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    // The code only imports this namespace; nothing of it is called.
    internal static class NamespaceMarker { }
}
