/*
 * A flat read row for the scheduler, putting task, status, requester, provider and customer fields
 * side by side in one object with no navigation properties.
 */
namespace SelreTor
{
    using System;
    
    public partial class vuWebScheduler
    {
        public int TaskId { get; set; }
        public string TaskNumber { get; set; }
        public string TaskTypeDescription { get; set; }
        public string TaskPriorityDescription { get; set; }
        /// <summary>
        /// Date and time are a single nullable DateTime here, unlike the split date and double
        /// pairs on tblServiceTask.
        /// </summary>
        public Nullable<System.DateTime> TaskScheduledDateTime { get; set; }
        public string TaskDescription { get; set; }
        /// <summary>
        /// This is a plain int, 0 if unset, whereas TaskEttr below is nullable.
        /// </summary>
        public int TaskTechStatusId { get; set; }
        public string TaskTechStatusCode { get; set; }
        public Nullable<double> TaskEttr { get; set; }
        public string RequesterFirstName { get; set; }
        public string RequesterLastName { get; set; }
        public string RequesterPhoneNumber { get; set; }
        public string ProviderZoneID { get; set; }
        public string strProviderID { get; set; }
        public string TechnicianName { get; set; }
        public string CompanyName { get; set; }
        public string CustomerAddress1 { get; set; }
        public string CustomerCity { get; set; }
    }
}
