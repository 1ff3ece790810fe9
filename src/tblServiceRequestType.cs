/*
 * One request type, with a code, description, optional sort order and default task type id, and
 * the requests of that type.
 */
namespace SelreTor
{
    using System;
    using System.Collections.Generic;
    
    public partial class tblServiceRequestType
    {
        public tblServiceRequestType()
        {
            this.tblServiceRequests = new HashSet<tblServiceRequest>();
        }
    
        public int lngServiceRequestTypeID { get; set; }
        public string strServiceCode { get; set; }
        public string strDescription { get; set; }
        public Nullable<short> intSortOrder { get; set; }
        /// <summary>
        /// This is a non-nullable int next to the single tblServiceTaskType reference, so it holds
        /// 0 on a new instance until assigned.
        /// </summary>
        public int lngServiceTaskTypeIDDefault { get; set; }
    
        public virtual ICollection<tblServiceRequest> tblServiceRequests { get; set; }
        public virtual tblServiceTaskType tblServiceTaskType { get; set; }
    }
}
