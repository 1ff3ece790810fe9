/*
 * One zone, keyed by a string id with a description, together with the providers placed in it. The
 * provider collection starts empty, not null.
 */
namespace SelreTor
{
    using System.Collections.Generic;
    
    public partial class tblTechnicianZone
    {
        public tblTechnicianZone()
        {
            this.tblProviders = new HashSet<tblProvider>();
        }
    
        public string strZoneID { get; set; }
        public string strDescription { get; set; }
    
        public virtual ICollection<tblProvider> tblProviders { get; set; }
    }
}
