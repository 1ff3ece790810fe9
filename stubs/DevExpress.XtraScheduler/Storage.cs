// Plain stand-in for the commercial DevExpress.XtraScheduler library: the storage reads the
// bound lists through the mappings and writes an edited appointment back into its source row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraScheduler
{
    public class AppointmentMappingInfo
    {
        public string Start { get; set; }
        public string End { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public string Label { get; set; }
        public string Status { get; set; }
        /// <summary>The row field holding the resource ids as &lt;ResourceIds&gt; XML.</summary>
        public string ResourceId { get; set; }
    }

    public class ResourceMappingInfo
    {
        public string Id { get; set; }
        public string Caption { get; set; }
    }

    public class AppointmentLabel
    {
        public Color Color { get; set; }
        public string DisplayName { get; set; }
    }

    public class AppointmentLabelCollection : List<AppointmentLabel>
    {
        public void Add(Color color, string displayName)
        {
            Add(new AppointmentLabel { Color = color, DisplayName = displayName });
        }
    }

    public class AppointmentStatusCollection : AppointmentLabelCollection
    {
    }

    public class Appointment
    {
        internal object SourceObject;

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public int LabelId { get; set; }
        public int StatusId { get; set; }
        public List<object> ResourceIds { get; } = new List<object>();

        public object GetSourceObject(SchedulerStorage storage)
        {
            return SourceObject;
        }
    }

    public class Resource
    {
        public object Id { get; set; }
        public string Caption { get; set; }
    }

    public class AppointmentStorage
    {
        public object DataSource { get; set; }
        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();
        public AppointmentStatusCollection Statuses { get; } = new AppointmentStatusCollection();
        public List<Appointment> Items { get; } = new List<Appointment>();
    }

    public class ResourceStorage
    {
        public object DataSource { get; set; }
        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
        public List<Resource> Items { get; } = new List<Resource>();
    }

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(IList objects)
        {
            Objects = objects;
        }

        public IList Objects { get; private set; }
    }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

    public class SchedulerStorage : System.ComponentModel.Component
    {
        public AppointmentStorage Appointments { get; } = new AppointmentStorage();
        public ResourceStorage Resources { get; } = new ResourceStorage();

        public event PersistentObjectsEventHandler AppointmentsChanged;

        /// <summary>Raised after the items were read anew, so the control redraws.</summary>
        internal event EventHandler DataRefreshed;

        /// <summary>Reads the appointments and resources anew from their bound lists.</summary>
        public void RefreshData()
        {
            Resources.Items.Clear();
            foreach (object row in Rows(Resources.DataSource))
            {
                Resources.Items.Add(new Resource { Id = Read(row, Resources.Mappings.Id), Caption = Convert.ToString(Read(row, Resources.Mappings.Caption)) });
            }
            Appointments.Items.Clear();
            AppointmentMappingInfo map = Appointments.Mappings;
            foreach (object row in Rows(Appointments.DataSource))
            {
                var apt = new Appointment
                {
                    SourceObject = row,
                    Start = Convert.ToDateTime(Read(row, map.Start)),
                    End = Convert.ToDateTime(Read(row, map.End)),
                    Subject = Convert.ToString(Read(row, map.Subject)),
                    Location = Convert.ToString(Read(row, map.Location)),
                    Description = Convert.ToString(Read(row, map.Description)),
                    LabelId = Convert.ToInt32(Read(row, map.Label)),
                    StatusId = Convert.ToInt32(Read(row, map.Status))
                };
                string xml = Convert.ToString(Read(row, map.ResourceId));
                if (!string.IsNullOrEmpty(xml))
                {
                    foreach (XElement id in XElement.Parse(xml).Elements("ResourceId"))
                    {
                        apt.ResourceIds.Add(Convert.ChangeType((string)id.Attribute("Value"), Type.GetType((string)id.Attribute("Type"))));
                    }
                }
                Appointments.Items.Add(apt);
            }
            DataRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes an edited appointment back into its source row, the resources as ResourceIds XML
        /// with one double-quoted ResourceId line each, then raises AppointmentsChanged.
        /// </summary>
        internal void CommitAppointment(Appointment apt)
        {
            // In this stub only Start, End and the resource IDs go back to the row, though
            // Subject, Location, Description, Label and Status are mapped too; the DevExpress
            // storage writes all mapped members of a changed appointment.
            AppointmentMappingInfo map = Appointments.Mappings;
            Write(apt.SourceObject, map.Start, apt.Start);
            Write(apt.SourceObject, map.End, apt.End);
            string nl = Environment.NewLine;
            Write(apt.SourceObject, map.ResourceId, "<ResourceIds>" + nl
                + string.Concat(apt.ResourceIds.Select(id => "<ResourceId Type=\"" + id.GetType().FullName + "\" Value=\"" + id + "\" />" + nl))
                + "</ResourceIds>");
            AppointmentsChanged?.Invoke(this, new PersistentObjectsEventArgs(new List<Appointment> { apt }));
        }

        private static IEnumerable Rows(object dataSource)
        {
            return dataSource as IEnumerable ?? new object[0];
        }

        private static object Read(object row, string member)
        {
            return string.IsNullOrEmpty(member) ? null : row.GetType().GetProperty(member).GetValue(row);
        }

        private static void Write(object row, string member, object value)
        {
            if (!string.IsNullOrEmpty(member))
            {
                row.GetType().GetProperty(member).SetValue(row, value);
            }
        }
    }
}
