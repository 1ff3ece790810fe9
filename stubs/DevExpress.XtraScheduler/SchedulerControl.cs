// Plain stand-in for the commercial DevExpress.XtraScheduler library. The control draws no
// calendar: it lists the appointments, each row in its label's colour, and for its Start day each
// resource with the work times that QueryWorkTime gives it. Double-clicking an appointment opens
// a small edit dialog for its start, end and resources.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public class QueryWorkTimeEventArgs : EventArgs
    {
        public TimeInterval Interval { get; internal set; }
        public Resource Resource { get; internal set; }
        /// <summary>Starts as the whole day; a handler replaces it.</summary>
        public List<TimeOfDayInterval> WorkTimes { get; } = new List<TimeOfDayInterval> { new TimeOfDayInterval(TimeSpan.Zero, TimeSpan.FromDays(1)) };
    }

    public delegate void QueryWorkTimeEventHandler(object sender, QueryWorkTimeEventArgs e);

    public class AppointmentDisplayTextEventArgs : EventArgs
    {
        public Appointment Appointment { get; internal set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }

    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);

    public class SchedulerControl : UserControl
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm";
        private SchedulerStorage storage;
        private SchedulerViewType activeViewType;
        private readonly DateTimePicker datePicker = new DateTimePicker { Dock = DockStyle.Left, Format = DateTimePickerFormat.Short };
        private readonly Label viewLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ListView appointmentList = NewList("Resources", "Start", "End", "Text", "Description", "Status");
        private readonly ListView workTimeList = NewList("Resource", "Work times");

        public event QueryWorkTimeEventHandler QueryWorkTime;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;

        public SchedulerControl()
        {
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.Add(viewLabel);
            top.Controls.Add(datePicker);
            workTimeList.Dock = DockStyle.Bottom;
            workTimeList.Height = 120;
            Controls.Add(appointmentList);
            Controls.Add(workTimeList);
            Controls.Add(top);
            datePicker.ValueChanged += (s, e) => ShowWorkTimes();
            appointmentList.DoubleClick += (s, e) => EditSelectedAppointment();
            ActiveViewType = SchedulerViewType.Day;
        }

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.DataRefreshed -= OnDataRefreshed;
                storage = value;
                if (storage != null) storage.DataRefreshed += OnDataRefreshed;
                OnDataRefreshed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// In this stub the view type only sets the label text and both lists stay as they are; the
        /// DevExpress control redraws its calendar in the chosen view.
        /// </summary>
        public SchedulerViewType ActiveViewType
        {
            get { return activeViewType; }
            set
            {
                activeViewType = value;
                viewLabel.Text = "  View: " + value;
            }
        }

        public DateTime Start
        {
            get { return datePicker.Value.Date; }
            set { datePicker.Value = value.Date; }
        }

        private static ListView NewList(params string[] columns)
        {
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
            foreach (string column in columns)
            {
                list.Columns.Add(column, column == "Text" || column == "Description" || column == "Work times" ? 260 : 120);
            }
            return list;
        }

        private string ResourceCaptions(IEnumerable<object> ids)
        {
            return string.Join(", ", storage.Resources.Items.Where(r => ids.Contains(r.Id)).Select(r => r.Caption));
        }

        private static string LabelName(AppointmentLabelCollection labels, int index)
        {
            return index >= 0 && index < labels.Count ? labels[index].DisplayName : index.ToString();
        }

        private void OnDataRefreshed(object sender, EventArgs e)
        {
            appointmentList.Items.Clear();
            if (storage != null)
            {
                foreach (Appointment apt in storage.Appointments.Items.OrderBy(a => a.Start))
                {
                    var args = new AppointmentDisplayTextEventArgs { Appointment = apt, Text = string.IsNullOrEmpty(apt.Location) ? apt.Subject : apt.Subject + " (" + apt.Location + ")", Description = apt.Description };
                    InitAppointmentDisplayText?.Invoke(this, args);
                    var item = new ListViewItem(new[] { ResourceCaptions(apt.ResourceIds), apt.Start.ToString("g"), apt.End.ToString("g"), args.Text, args.Description, LabelName(storage.Appointments.Statuses, apt.StatusId) }) { Tag = apt };
                    if (apt.LabelId >= 0 && apt.LabelId < storage.Appointments.Labels.Count)
                    {
                        item.BackColor = storage.Appointments.Labels[apt.LabelId].Color;
                    }
                    appointmentList.Items.Add(item);
                }
            }
            ShowWorkTimes();
        }

        private void ShowWorkTimes()
        {
            workTimeList.Items.Clear();
            if (storage == null) return;
            foreach (Resource resource in storage.Resources.Items)
            {
                var args = new QueryWorkTimeEventArgs { Interval = new TimeInterval(Start, Start.AddDays(1)), Resource = resource };
                QueryWorkTime?.Invoke(this, args);
                workTimeList.Items.Add(new ListViewItem(new[] { resource.Caption, string.Join(", ", args.WorkTimes) }));
            }
        }

        private void EditSelectedAppointment()
        {
            if (appointmentList.SelectedItems.Count == 0) return;
            var apt = (Appointment)appointmentList.SelectedItems[0].Tag;
            using (var dialog = new Form { Text = "Appointment", Width = 360, Height = 320, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var start = new TextBox { Text = apt.Start.ToString(TimeFormat), Left = 80, Top = 10, Width = 200 };
                var end = new TextBox { Text = apt.End.ToString(TimeFormat), Left = 80, Top = 40, Width = 200 };
                var resources = new CheckedListBox { Left = 80, Top = 70, Width = 200, Height = 160, CheckOnClick = true };
                foreach (Resource resource in storage.Resources.Items)
                {
                    resources.Items.Add(resource.Caption, apt.ResourceIds.Contains(resource.Id));
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 120, Top = 240 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 205, Top = 240 };
                dialog.Controls.AddRange(new Control[] { new Label { Text = "Start", Left = 10, Top = 14, Width = 60 }, start, new Label { Text = "End", Left = 10, Top = 44, Width = 60 }, end, new Label { Text = "Resources", Left = 10, Top = 74, Width = 70 }, resources, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                if (!DateTime.TryParseExact(start.Text, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime newStart)
                    || !DateTime.TryParseExact(end.Text, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime newEnd))
                {
                    MessageBox.Show(this, "Start and End must be in the form " + TimeFormat + ".", "Appointment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                apt.Start = newStart;
                apt.End = newEnd;
                apt.ResourceIds.Clear();
                foreach (int index in resources.CheckedIndices)
                {
                    apt.ResourceIds.Add(storage.Resources.Items[index].Id);
                }
                storage.CommitAppointment(apt);
            }
        }
    }
}
