/*
 * Keeps one customer's contact, billing, credit and web settings as plain properties, with two
 * navigation collections for its service requests and requesters. Value-type columns are
 * non-nullable and start at zero or false on a new instance. Nullable columns keep an unset value
 * apart from zero.
 */
namespace SelreTor
{
    using System;
    using System.Collections.Generic;
    
    public partial class tblCustomer
    {
        /// <summary>
        /// Both collections start empty rather than null, so related requests and requesters can be
        /// added to a new customer before it is saved.
        /// </summary>
        public tblCustomer()
        {
            this.tblServiceRequests = new HashSet<tblServiceRequest>();
            this.tblRequesters = new HashSet<tblRequester>();
        }
    
        public string CustomerID { get; set; }
        public string CompanyName { get; set; }
        public string TypeofCustomer { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string strRegionID { get; set; }
        public string EMail { get; set; }
        public int TaxGroupID { get; set; }
        /// <summary>
        /// Null here stays distinct from 0.
        /// </summary>
        public Nullable<float> DiscountPercent { get; set; }
        public bool Active { get; set; }
        public bool QtyPricing { get; set; }
        public string PriceID { get; set; }
        public string Comments { get; set; }
        public bool ysnCreditHold { get; set; }
        public string strHeldBy { get; set; }
        public Nullable<System.DateTime> dtmHeldDate { get; set; }
        public string strDefaultPaymentTerm { get; set; }
        public int lngCustomerID { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string OtherPhone { get; set; }
        public bool ysnModified { get; set; }
        public Nullable<decimal> CreditLimit { get; set; }
        public bool ysnSometimesBillto { get; set; }
        public string strAttention { get; set; }
        public short intLabourSurchargeFlag { get; set; }
        public short intTravelSurchargeFlag { get; set; }
        /// <summary>
        /// Declared decimal despite the prefix, so a value like 0.1 is stored exactly, which a
        /// double cannot do.
        /// </summary>
        public decimal dblLabourSurcharge { get; set; }
        public decimal dblTravelSurcharge { get; set; }
        public string strPhoneNumber { get; set; }
        public string strFaxNumber { get; set; }
        public bool ysnExported { get; set; }
        public string State { get; set; }
        public string strSalesperson { get; set; }
        public string sCustomerPassword { get; set; }
        public bool ysnWebActive { get; set; }
        public int lngPaymentTypeID { get; set; }
        public short intBillingMethod { get; set; }
        public Nullable<short> intLongDistance { get; set; }
        public bool ysnProspect { get; set; }
        public Nullable<System.DateTime> dtmStartDate { get; set; }
        public string strWebsite { get; set; }
        public int lngCurrencyID { get; set; }
        public bool ysnVIP { get; set; }
        public byte[] SSMA_TimeStamp { get; set; }
        public System.Guid guidCustomer { get; set; }
        public int iLocationMiles { get; set; }
    
        /// <summary>
        /// These are virtual so EF proxies can load related rows on first access when lazy loading
        /// is on. Assigning a new collection replaces the HashSet made in the constructor.
        /// </summary>
        public virtual ICollection<tblServiceRequest> tblServiceRequests { get; set; }
        public virtual ICollection<tblRequester> tblRequesters { get; set; }
    }
}
