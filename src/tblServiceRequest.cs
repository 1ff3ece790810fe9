/*
 * One service request, with ship-to and bill-to strings, requester, type, start and end, comments,
 * open and follow-up flags, and the tasks under it.
 */
namespace SelreTor
{
    using System;
    using System.Collections.Generic;
    
    public partial class tblServiceRequest
    {
        /// <summary>
        /// Only the task collection is created, and the customer, requester and type references
        /// stay null until they are set or loaded.
        /// </summary>
        public tblServiceRequest()
        {
            this.tblServiceTasks = new HashSet<tblServiceTask>();
        }
    
        public int lngServiceRequestID { get; set; }
        public string strShipTo { get; set; }
        public string strBillTo { get; set; }
        /// <summary>
        /// This is nullable, so a request can exist without a requester, while
        /// lngServiceRequestTypeID is an int that always has a value.
        /// </summary>
        public Nullable<int> lngRequesterID { get; set; }
        public int lngServiceRequestTypeID { get; set; }
        /// <summary>
        /// Start and end are each split into a nullable date and a nullable double time. Either
        /// half can be null on its own, so readers must check both.
        /// </summary>
        public Nullable<System.DateTime> dtmServiceRequestStartDate { get; set; }
        public Nullable<double> dblServiceRequestStartTime { get; set; }
        public Nullable<System.DateTime> dtmServiceRequestEndDate { get; set; }
        public Nullable<double> dblServiceRequestEndTime { get; set; }
        public string memDescription { get; set; }
        public string memNextRequestComments { get; set; }
        public string memLastRequestComments { get; set; }
        public bool ysnFollowUpRequired { get; set; }
        public bool ysnFollowUpCompleted { get; set; }
        public bool ysnOpen { get; set; }
        public string memNotes { get; set; }
        public string strSalesOrderNumber { get; set; }
        public byte[] SSMA_TimeStamp { get; set; }
        public string strServiceRequestID { get; set; }
        public string sOfflineReference { get; set; }
        public Nullable<int> lngTransactionTypeID { get; set; }
    
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual tblRequester tblRequester { get; set; }
        public virtual ICollection<tblServiceTask> tblServiceTasks { get; set; }
        public virtual tblServiceRequestType tblServiceRequestType { get; set; }
    }
}
