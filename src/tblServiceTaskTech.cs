/*
 * One assignment of a provider to a task, with assigned, labour and travel moments, billed and
 * overtime hours, mileage, status and flags.
 */
namespace SelreTor
{
    using System;
    
    public partial class tblServiceTaskTech
    {
        public int lngServiceTaskTechID { get; set; }
        public int lngServiceTaskID { get; set; }
        /// <summary>
        /// This is a string matching tblProvider.ProviderID, while lngServiceTaskID is an int
        /// matching tblServiceTask.lngServiceTaskID.
        /// </summary>
        public string strProviderID { get; set; }
        public Nullable<System.DateTime> dtmAssignedDate { get; set; }
        public Nullable<double> dblAssignedTime { get; set; }
        /// <summary>
        /// Labour and travel each have a start and an end, each split into a nullable date and a
        /// nullable double time. Any of these eight values can be null on its own.
        /// </summary>
        public Nullable<System.DateTime> dtmLabourStartDate { get; set; }
        public Nullable<double> dblLabourStartTime { get; set; }
        public Nullable<System.DateTime> dtmTravelStartDate { get; set; }
        public Nullable<double> dblTravelStartTime { get; set; }
        public Nullable<System.DateTime> dtmLabourEndDate { get; set; }
        public Nullable<double> dblLabourEndTime { get; set; }
        public Nullable<System.DateTime> dtmTravelEndDate { get; set; }
        public Nullable<double> dblTravelEndTime { get; set; }
        public double dblBilledLabourHours { get; set; }
        public double dblBilledTravelHours { get; set; }
        public double dblOverTimeTravelHours { get; set; }
        public double dblOverTimeLabourHours { get; set; }
        /// <summary>
        /// Because this is a short, it holds at most 32767.
        /// </summary>
        public short intMileage { get; set; }
        public bool ysnCalculateMileage { get; set; }
        public bool ysnWebClosed { get; set; }
        public byte[] SSMA_TimeStamp { get; set; }
        public Nullable<int> lngExpenseTypeID { get; set; }
        public int lngServiceStatusTechID { get; set; }
    
        public virtual tblProvider tblProvider { get; set; }
        public virtual tblServiceTask tblServiceTask { get; set; }
    }
}
