/*
 * Appointment row built by Fill_ServiceTaskFromViewToList and read back by
 * Update_DataRowServiceTaskToList. ResourcesID holds a ResourceIds XML fragment, Label is the
 * task-type index plus one, and Status runs from 0 to 5 based on technician dates.
 */
using System;

namespace SelreTor.Data
{
    public class SqlServiceTaskRow
    {
        public int UniqueID { get; set; }

        public int Type { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool AllDay { get; set; }

        public string Subject { get; set; }

        public string Location { get; set; }

        public string Description { get; set; }

        public int Status { get; set; }

        public int Label { get; set; }

        public string ResourcesID { get; set; }

        public string RecurrenceInfo { get; set; }

        public string ReminderInfo { get; set; }

        public string CustomField1 { get; set; }

        public int lngServiceTaskID { get; set; }
    }
}
