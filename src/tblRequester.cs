/*
 * Represents one contact person for a customer, with name, several phone, fax and pager fields,
 * e-mail and flags. It also carries a reference to the customer and the service requests linked to
 * it.
 */
namespace SelreTor
{
    using System;
    using System.Collections.Generic;
    
    public partial class tblRequester
    {
        /// <summary>
        /// The request collection starts empty, and tblCustomer stays null until it is set or
        /// loaded.
        /// </summary>
        public tblRequester()
        {
            this.tblServiceRequests = new HashSet<tblServiceRequest>();
        }
    
        public int RequesterID { get; set; }
        /// <summary>
        /// This is a string, matching tblCustomer.CustomerID rather than its int lngCustomerID.
        /// </summary>
        public string CustomerID { get; set; }
        public string FirstName { get; set; }
        public string MiddleInitial { get; set; }
        public string LastName { get; set; }
        public string Comments { get; set; }
        public string strPhoneNumber { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Null means no extension, and 0 is a separate value.
        /// </summary>
        public Nullable<int> intExtension { get; set; }
        public bool ysnMainContact { get; set; }
        public string RequesterFax { get; set; }
        public string strRequesterFaxNumber { get; set; }
        public string RequesterOtherPhone { get; set; }
        public string strRequesterOtherPhone { get; set; }
        public string RequesterPager { get; set; }
        public string strRequesterPager { get; set; }
        public string strRequesterEmail { get; set; }
        public string strRequesterTitle { get; set; }
        /// <summary>
        /// This is nullable, so a requester may have no value here.
        /// </summary>
        public Nullable<int> lngBillToRequester { get; set; }
        public bool ysnActive { get; set; }
        public byte[] SSMA_TimeStamp { get; set; }
        public bool ysnOptIn { get; set; }
    
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual ICollection<tblServiceRequest> tblServiceRequests { get; set; }
    }
}
