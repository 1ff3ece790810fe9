/*
 * Provider row, matched by strProvider to technician records and by ResourceID to scheduler
 * resource ids.
 */
namespace SelreTor.Data
{
    public class SqlProviderRow
    {
        public int UniqueID { get; set; }

        public int ResourceID { get; set; }

        public string ResourceName { get; set; }

        public int Color { get; set; }

        public object Image { get; set; }

        public string CustomField1 { get; set; }

        public string strProvider { get; set; }
    }
}
