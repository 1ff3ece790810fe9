/*
 * Models one provider with contact, login and cost fields, a single zone reference, and the
 * collection of task assignments that name it.
 */
namespace SelreTor
{
    using System;
    using System.Collections.Generic;
    
    public partial class tblProvider
    {
        /// <summary>
        /// Only the assignment collection is created, and tblTechnicianZone stays null until it is
        /// set or loaded.
        /// </summary>
        public tblProvider()
        {
            this.tblServiceTaskTeches = new HashSet<tblServiceTaskTech>();
        }
    
        /// <summary>
        /// This is a string, matching the type of tblServiceTaskTech.strProviderID, while
        /// lngProviderID is a separate int.
        /// </summary>
        public string ProviderID { get; set; }
        public string ProviderName { get; set; }
        public string ProviderPhone { get; set; }
        public string ProviderLogin { get; set; }
        public string ProviderPassword { get; set; }
        public bool Active { get; set; }
        public string strZoneID { get; set; }
        public string strPagerPIN { get; set; }
        public Nullable<int> lngLengthOfPage { get; set; }
        public string strEmail { get; set; }
        public bool ysnWebAdmin { get; set; }
        public decimal dblMileageCost { get; set; }
        public string WarehouseID { get; set; }
        public string sPIN { get; set; }
        public byte[] SSMA_TimeStamp { get; set; }
        public string sPosition { get; set; }
        /// <summary>
        /// This is a double, unlike the decimal dblMileageCost, so sums of it can pick up binary
        /// rounding.
        /// </summary>
        public double dblBonus { get; set; }
        public Nullable<int> lngRegionGroupID { get; set; }
        public int lngProviderID { get; set; }
    
        public virtual tblTechnicianZone tblTechnicianZone { get; set; }
        public virtual ICollection<tblServiceTaskTech> tblServiceTaskTeches { get; set; }
    }
}
