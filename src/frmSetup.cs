/*
 * Loads the scheduler's settings from SetupXML into the dialog's controls, checking each
 * technician zone from SQLMapping.GetTechZones whose ID is in the saved semicolon-separated list.
 * Save turns the checked positions in the list box back into zone IDs through the zone list that
 * Load kept, so Load has to run first. It then hands every setting to
 * SetupXML.UpdateSchedulerParameters and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelreTor.Data;
using SelreTor.Utils;

namespace SelreTor
{
    /// <summary>
    /// Sets the scheduler up: default view, auto refresh, technician zones and the three task
    /// templates. Save writes all 14 settings in column order; Cancel saves nothing.
    /// </summary>
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Filled in Load, which adds one list box item per entry in the same order, so Save can
        /// read techZones[i] for each checked index i.
        /// </summary>
        private List<tblTechnicianZone> techZones;

        public frmSetup()
        {
            InitializeComponent();
        }

        private void frmSetup_Load(object sender, EventArgs e)
        {
            cmbDefaultView.Items.AddRange(new object[] { Constants.Day, Constants.WorkWeek, Constants.Week, Constants.Month, Constants.Timeline });
            cmbDefaultView.SelectedItem = SetupXML.DefaultCalendarView;
            cmbAutoRefresh.Items.AddRange(new object[] { Constants.None, Constants.One, Constants.Five, Constants.Ten });
            cmbAutoRefresh.SelectedItem = SetupXML.AutoRefreshInterval;

            // A missing setting becomes an empty string, so Split still gives an array; "N;S"
            // gives {"N","S"}, and the Contains check below matches IDs exactly, case included.
            string[] selectedZones = (SetupXML.TechnicianZones ?? "").Split(';');
            techZones = SQLMapping.GetTechZones();
            foreach (tblTechnicianZone zone in techZones)
            {
                clbTechZones.Items.Add(zone.strZoneID + " - " + zone.strDescription, selectedZones.Contains(zone.strZoneID));
            }

            txtSubjectTemplate.Text = SetupXML.TaskSubjectTemplate;
            txtLocationTemplate.Text = SetupXML.TaskLocationTemplate;
            txtDescriptionTemplate.Text = SetupXML.TaskDescriptionTemplate;
        }

        /// <summary>
        /// Entries carry no names, so each one must stay at its position. Checked zones are joined
        /// back with ';': zones N and S checked give "N;S", the same form that Load splits.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The values this dialog does not show are passed on as they are.
            SetupXML.UpdateSchedulerParameters(new List<string>
            {
                SetupXML.DataBasePath,
                SetupXML.VersionMSScheduler,
                (string)cmbDefaultView.SelectedItem,
                (string)cmbAutoRefresh.SelectedItem,
                SetupXML.UserID,
                SetupXML.UserPass,
                string.Join(";", clbTechZones.CheckedIndices.Cast<int>().Select(i => techZones[i].strZoneID)),
                SetupXML.LocalDatabaseMode,
                SetupXML.DaysBack,
                SetupXML.TimeZoneVS,
                SetupXML.DayLightSavingTime.ToString(),
                txtSubjectTemplate.Text,
                txtLocationTemplate.Text,
                txtDescriptionTemplate.Text
            });
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
