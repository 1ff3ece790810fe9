/*
 * One display format entry: ID, description, font and background colour and icon, each a plain
 * value.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SelreTor.Data
{
	public class WebAdminColumnFormat
	{
		public int ID { get; set; }
		public string Description { get; set; }
		public string FontColor { get; set; }
		public string BackgroundColor { get; set; }
		public string Icon { get; set; }
	}
}
