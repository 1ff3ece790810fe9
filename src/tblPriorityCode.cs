/*
 * Describes one priority level with its description, completion figure, sort position and format,
 * along with the tasks that carry it.
 */
namespace SelreTor
{
    using System.Collections.Generic;
    
    public partial class tblPriorityCode
    {
        public tblPriorityCode()
        {
            this.tblServiceTasks = new HashSet<tblServiceTask>();
        }
    
        public int PriorityID { get; set; }
        public string PriorityDescription { get; set; }
        public float StdCompletion { get; set; }
        /// <summary>
        /// Because this is a byte, sort positions run from 0 to 255.
        /// </summary>
        public byte SortOrder { get; set; }
        public byte[] SSMA_TimeStamp { get; set; }
        public string sFormat { get; set; }
    
        public virtual ICollection<tblServiceTask> tblServiceTasks { get; set; }
    }
}
