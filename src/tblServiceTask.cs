/*
 * One task within a service request, with its type, priority, created, start, end and scheduled
 * moments, reschedule and callback links, billing and discount amounts, pending state and
 * technician status. It refers to one request, one priority and one type, links to other tasks in
 * the same table, and holds its technician assignments as tblServiceTaskTech rows. Amount columns
 * mix decimal and double, so arithmetic across the two kinds needs an explicit conversion.
 */
namespace SelreTor
{
    using System;
    using System.Collections.Generic;
    
    public partial class tblServiceTask
    {
        /// <summary>
        /// Both collections start empty, while the single references, tblServiceTask2 among them,
        /// stay null until they are set or loaded.
        /// </summary>
        public tblServiceTask()
        {
            this.tblServiceTask1 = new HashSet<tblServiceTask>();
            this.tblServiceTaskTeches = new HashSet<tblServiceTaskTech>();
        }
    
        public int lngServiceTaskID { get; set; }
        public string strServiceTaskNumber { get; set; }
        /// <summary>
        /// lngServiceRequestID, lngServiceTaskTypeID and lngPriorityID are plain ints, 0 on a new
        /// instance, unlike the nullable ids around them.
        /// </summary>
        public int lngServiceRequestID { get; set; }
        public Nullable<int> lngSEID { get; set; }
        public Nullable<int> lngSECID { get; set; }
        public int lngServiceTaskTypeID { get; set; }
        public int lngPriorityID { get; set; }
        /// <summary>
        /// Each moment is a nullable date plus a nullable double time, giving four pairs: created,
        /// start, end and scheduled. Either part of a pair can be null on its own.
        /// </summary>
        public Nullable<System.DateTime> dtmServiceTaskCreatedDate { get; set; }
        public Nullable<double> dblServiceTaskCreatedTime { get; set; }
        public Nullable<System.DateTime> dtmServiceTaskStartDate { get; set; }
        public Nullable<double> dblServiceTaskStartTime { get; set; }
        public Nullable<System.DateTime> dtmServiceTaskEndDate { get; set; }
        public Nullable<double> dblServiceTaskEndTime { get; set; }
        public Nullable<System.DateTime> dtmServiceTaskScheduledDate { get; set; }
        public Nullable<double> dblServiceTaskScheduledTime { get; set; }
        public string memDescription { get; set; }
        /// <summary>
        /// This is nullable, while tblServiceTaskType.dblETTR is not, so null here stays distinct
        /// from 0.
        /// </summary>
        public Nullable<double> dblServiceTaskETTR { get; set; }
        public bool ysnOpen { get; set; }
        public bool ysnRescheduled { get; set; }
        public Nullable<int> lngRescheduleTypeID { get; set; }
        public string memRescheduleNotes { get; set; }
        /// <summary>
        /// These nullable ids stay null unless set, and nothing here ties them to the
        /// ysnRescheduled or ysnCallBack bools.
        /// </summary>
        public Nullable<int> lngRescheduledTaskID { get; set; }
        public bool ysnBilled { get; set; }
        public bool ysnCallBack { get; set; }
        public Nullable<int> lngCallBackTaskID { get; set; }
        public bool ysnProblemAlert { get; set; }
        public bool ysnInHouse { get; set; }
        public short intTaxGroupTypeID { get; set; }
        public string strLabourRateID { get; set; }
        public string strTravelRateID { get; set; }
        public decimal dblLabourSurcharge { get; set; }
        public decimal dblTravelSurcharge { get; set; }
        public string memInvoiceComments { get; set; }
        public bool ysnPMDue { get; set; }
        public bool ysnPMPerformed { get; set; }
        public bool ysnFlagTask { get; set; }
        public string memFlagTaskComments { get; set; }
        public string strInvoiceNumber { get; set; }
        public Nullable<System.DateTime> dtmInvoiceDate { get; set; }
        public string memWorkPerformed { get; set; }
        public Nullable<int> lngResolutionCodeID { get; set; }
        public string memNextTaskComments { get; set; }
        public string memLastTaskComments { get; set; }
        /// <summary>
        /// These are decimal amounts, so they do not mix with the double discounts below without a
        /// cast. For example, dblBilledParts - dblDiscountParts does not compile.
        /// </summary>
        public decimal dblBilledLabour { get; set; }
        public decimal dblBilledTravel { get; set; }
        public decimal dblBilledParts { get; set; }
        public decimal dblPartsCost { get; set; }
        public short intLabourIncludedFlag { get; set; }
        public short intTravelIncludedFlag { get; set; }
        public string strCustomerPONumber { get; set; }
        public decimal dblExpenseAmount { get; set; }
        public decimal dblExpenseCost { get; set; }
        public Nullable<int> lngKitID { get; set; }
        public Nullable<int> lngReferenceID { get; set; }
        public string memReference { get; set; }
        public string sCreatedUser { get; set; }
        public bool ysnEstimate { get; set; }
        public Nullable<int> lngPaymentTypeID { get; set; }
        public string sPaymentReference { get; set; }
        public double dblDiscountParts { get; set; }
        public double dblDiscountLabour { get; set; }
        public string sDiscountPartsDesc { get; set; }
        public string sDiscountLabourDesc { get; set; }
        public Nullable<double> dblExchangeRate { get; set; }
        public int lngCurrencyID { get; set; }
        public byte[] SSMA_TimeStamp { get; set; }
        public Nullable<System.Guid> sOfflineLink { get; set; }
        public bool ysnSuppressOverdueNotifications { get; set; }
        public Nullable<int> lngServiceStatusID { get; set; }
        public Nullable<System.DateTime> dtmPending { get; set; }
        /// <summary>
        /// This is a plain double beside the nullable dtmPending, so it holds 0 on a new instance
        /// even when no pending date is set.
        /// </summary>
        public double dblPendingMins { get; set; }
        public string sPendingReason { get; set; }
        public decimal dblServiceCharge { get; set; }
        public bool ysnUseSECharge { get; set; }
        public string sTechStatus { get; set; }
        public int lngServiceTaskTravelSequence { get; set; }
        public int lngServiceTaskLabourSequence { get; set; }
        public bool ysnHoldEvents { get; set; }
        public bool ysnSECompleted { get; set; }
    
        public virtual tblPriorityCode tblPriorityCode { get; set; }
        public virtual tblServiceRequest tblServiceRequest { get; set; }
        /// <summary>
        /// tblServiceTask1 and tblServiceTask2 both point into this same table: a task holds one
        /// tblServiceTask2 reference and can have many tblServiceTask1 entries.
        /// </summary>
        public virtual ICollection<tblServiceTask> tblServiceTask1 { get; set; }
        public virtual tblServiceTask tblServiceTask2 { get; set; }
        public virtual tblServiceTaskType tblServiceTaskType { get; set; }
        public virtual ICollection<tblServiceTaskTech> tblServiceTaskTeches { get; set; }
    }
}
