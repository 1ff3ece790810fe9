/*
 * Shows service tasks per technician on a scheduler whose storage is bound once, in the
 * constructor, to two static lists. LoadSchedule refills those lists and rebuilds labels, statuses
 * and work-time intervals. It runs on form load, on Refresh, on each timer tick, after setup is
 * saved, after tasks are added from the grid, and after any appointment change. On load, setup may
 * be shown first, then the view and timer settings are applied before the first data load. Changed
 * appointments are written back row by row and followed by a full reload. Work-time queries read
 * the ResourceIntervals object that each load rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using SelreTor.Data;
using SelreTor.Properties;
using SelreTor.Utils;

namespace SelreTor
{
    /// <summary>
    /// The main form: the service tasks per technician on the scheduler, the unscheduled tasks
    /// beside it, and the Refresh and Setup buttons.
    /// </summary>
    public partial class frmMiracleServiceScheduler : Form
    {
        /// <summary>
        /// The storage is bound to these exact list objects in the constructor, and LoadSchedule
        /// passes the same objects to be filled, so the binding never has to be redone.
        /// </summary>
        public static List<SqlProviderRow> sqllistproviders = new List<SqlProviderRow>();
        public static List<SqlServiceTaskRow> sqllistservicetasks = new List<SqlServiceTaskRow>();
        /// <summary>
        /// Null until the first LoadSchedule and replaced on each later one; the work-time handler
        /// checks for null.
        /// </summary>
        private ResourceIntervals resourceIntervals;

        public frmMiracleServiceScheduler()
        {
            InitializeComponent();
            // These strings must match member names on the row types. The appointment side maps
            // ResourcesID and the resource side maps ResourceID, each against its own row type.
            schedulerStorage1.Appointments.Mappings.Start = "StartDate";
            schedulerStorage1.Appointments.Mappings.End = "EndDate";
            schedulerStorage1.Appointments.Mappings.Subject = "Subject";
            schedulerStorage1.Appointments.Mappings.Location = "Location";
            schedulerStorage1.Appointments.Mappings.Description = "Description";
            schedulerStorage1.Appointments.Mappings.Label = "Label";
            schedulerStorage1.Appointments.Mappings.Status = "Status";
            schedulerStorage1.Appointments.Mappings.ResourceId = "ResourcesID";
            schedulerStorage1.Resources.Mappings.Id = "ResourceID";
            schedulerStorage1.Resources.Mappings.Caption = "ResourceName";
            schedulerStorage1.Appointments.DataSource = sqllistservicetasks;
            schedulerStorage1.Resources.DataSource = sqllistproviders;
            lblUnscheduledTaskNotice.Text = Settings.Default.strUnscheduledTaskNotice;
        }

        private void frmMiracleServiceScheduler_Load(object sender, EventArgs e)
        {
            // A settings file written with defaults at this start is first shown for setting up.
            if (SetupXML.SchedulerParametersXMLCreated)
            {
                using (frmSetup setup = new frmSetup())
                {
                    setup.ShowDialog(this);
                }
            }
            // Applied before the first load so the chosen view and timer are in place when data
            // first arrives.
            ApplySchedulerParameters();
            LoadSchedule();
        }

        /// <summary>
        /// Loads the tasks and technicians, names the labels after the task types (label 0 is an
        /// unknown type) and the statuses after the stages, then redraws.
        /// </summary>
        private void LoadSchedule()
        {
            // Fills the two bound lists before labels and statuses are rebuilt.
            SQLMapping.Fill_ServiceTaskFromViewToList(sqllistservicetasks, sqllistproviders, true);

            schedulerStorage1.Appointments.Labels.Clear();
            // Label 0 is reserved, so task type i gets label i + 1 and colour labelColorList[i +
            // 1]. For example, three task types give labels 0 to 3 with colours 0 to 3.
            // labelColorList needs at least taskTypes.Count + 1 entries, or the indexer throws.
            schedulerStorage1.Appointments.Labels.Add(Constants.labelColorList[0], "Unknown task type");
            List<string> taskTypes = SQLMapping.LabelTaskTypeList();
            for (int i = 0; i < taskTypes.Count; i++)
            {
                schedulerStorage1.Appointments.Labels.Add(Constants.labelColorList[i + 1], taskTypes[i]);
            }

            // The order fixes each status's index: 0 is No technician, through 5 for Labour ended.
            schedulerStorage1.Appointments.Statuses.Clear();
            schedulerStorage1.Appointments.Statuses.Add(System.Drawing.Color.White, "No technician");
            schedulerStorage1.Appointments.Statuses.Add(System.Drawing.Color.LightGray, "Not started");
            schedulerStorage1.Appointments.Statuses.Add(System.Drawing.Color.Yellow, "Travel started");
            schedulerStorage1.Appointments.Statuses.Add(System.Drawing.Color.Orange, "Travel ended");
            schedulerStorage1.Appointments.Statuses.Add(System.Drawing.Color.DodgerBlue, "Labour started");
            schedulerStorage1.Appointments.Statuses.Add(System.Drawing.Color.LimeGreen, "Labour ended");

            // Rebuilt before RefreshData so the redraw's work-time queries see current intervals.
            resourceIntervals = new ResourceIntervals();
            schedulerStorage1.RefreshData();

            // A new BindingSource on each load rebinds the grid to the current unscheduled list.
            dgvUnscheduledTasks.DataSource = new BindingSource(SQLMapping.ListUnScheduledTask, null);
        }

        /// <summary>Sets the view and the auto refresh from the settings file.</summary>
        private void ApplySchedulerParameters()
        {
            // Any value matching none of the four cases, including an unset one, falls back to the
            // Day view.
            switch (SetupXML.DefaultCalendarView)
            {
                case Constants.WorkWeek: schedulerControl1.ActiveViewType = SchedulerViewType.WorkWeek; break;
                case Constants.Week: schedulerControl1.ActiveViewType = SchedulerViewType.Week; break;
                case Constants.Month: schedulerControl1.ActiveViewType = SchedulerViewType.Month; break;
                case Constants.Timeline: schedulerControl1.ActiveViewType = SchedulerViewType.Timeline; break;
                default: schedulerControl1.ActiveViewType = SchedulerViewType.Day; break;
            }

            // Stopped first so a changed setting never leaves the old interval running. A value
            // matching none of the three cases leaves auto refresh off. For example, Five gives 5
            // * 60000 = 300000 ms.
            timerAutoRefresh.Stop();
            switch (SetupXML.AutoRefreshInterval)
            {
                case Constants.One: timerAutoRefresh.Interval = 60000; timerAutoRefresh.Start(); break;
                case Constants.Five: timerAutoRefresh.Interval = 5 * 60000; timerAutoRefresh.Start(); break;
                case Constants.Ten: timerAutoRefresh.Interval = 10 * 60000; timerAutoRefresh.Start(); break;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadSchedule();
        }

        private void timerAutoRefresh_Tick(object sender, EventArgs e)
        {
            LoadSchedule();
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            using (frmSetup setup = new frmSetup())
            {
                // Settings are reapplied and data reloaded only on OK; Cancel leaves the current
                // view and timer as they are.
                if (setup.ShowDialog(this) == DialogResult.OK)
                {
                    ApplySchedulerParameters();
                    LoadSchedule();
                }
            }
        }

        private void btnAddToSchedule_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still being edited, so a just-ticked AddToSchedule is seen by the
            // filter below.
            dgvUnscheduledTasks.EndEdit();
            // ToList takes the selected tasks as they stand before any of them is updated.
            foreach (UnScheduledTask task in SQLMapping.ListUnScheduledTask.Where(t => t.AddToSchedule).ToList())
            {
                UnScheduledTask.UpdateServiceTask(task);
            }
            LoadSchedule();
        }

        /// <summary>Saves each moved or reassigned task, then reloads.</summary>
        private void schedulerStorage1_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            // Each changed appointment's backing row is written back with the provider list. The
            // single reload comes after the loop, not once per appointment.
            foreach (Appointment appointment in e.Objects)
            {
                SQLMapping.Update_DataRowServiceTaskToList((SqlServiceTaskRow)appointment.GetSourceObject(schedulerStorage1), sqllistproviders);
            }
            LoadSchedule();
        }

        private void schedulerControl1_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
            SqlServiceTaskRow row = (SqlServiceTaskRow)e.Appointment.GetSourceObject(schedulerStorage1);
            // Matches appUniqueID against the row's lngServiceTaskID, and the first match wins.
            // With no match, the description is left as the control set it.
            AppointmentAdditionalInfo info = SQLMapping.ListAdditionalInfo.FirstOrDefault(i => i.appUniqueID == row.lngServiceTaskID);
            if (info != null)
            {
                e.Description = info.additionalInfo;
            }
        }

        /// <summary>A technician with time off that day works only in the free intervals around it.</summary>
        private void schedulerControl1_QueryWorkTime(object sender, QueryWorkTimeEventArgs e)
        {
            Dictionary<DateTime, List<TimeOfDayInterval>> days;
            List<TimeOfDayInterval> intervals;
            // Id is unboxed to int, so resource ids must be ints. Work times are replaced only
            // when both the technician and the day (Start.Date, time stripped) have an entry;
            // otherwise the control's default work time stays.
            if (resourceIntervals != null && resourceIntervals.timeOn.TryGetValue((int)e.Resource.Id, out days) && days.TryGetValue(e.Interval.Start.Date, out intervals))
            {
                e.WorkTimes.Clear();
                e.WorkTimes.AddRange(intervals);
            }
        }
    }
}
