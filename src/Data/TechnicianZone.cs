/*
 * Pairs a zone ID with its description as two plain strings.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SelreTor.Data
{
	public class TechnicianZone
	{

		public string strZoneID { get; set; }
		public string strDescription { get; set; }

	}
}
