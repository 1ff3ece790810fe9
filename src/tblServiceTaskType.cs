/*
 * One task type, with a code, description, optional sort order and a non-nullable dblETTR, plus
 * the tasks and request types that refer to it.
 */
namespace SelreTor
{
    using System;
    using System.Collections.Generic;
    
    public partial class tblServiceTaskType
    {
        /// <summary>
        /// Both collections start empty rather than null, so a new type can take tasks and request
        /// types before it is saved.
        /// </summary>
        public tblServiceTaskType()
        {
            this.tblServiceTasks = new HashSet<tblServiceTask>();
            this.tblServiceRequestTypes = new HashSet<tblServiceRequestType>();
        }
    
        public int lngServiceTaskTypeID { get; set; }
        public string strServiceCode { get; set; }
        public string strDescription { get; set; }
        public Nullable<short> intSortOrder { get; set; }
        public double dblETTR { get; set; }
    
        public virtual ICollection<tblServiceTask> tblServiceTasks { get; set; }
        public virtual ICollection<tblServiceRequestType> tblServiceRequestTypes { get; set; }
    }
}
