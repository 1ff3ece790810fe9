/*
 * Pairs a stored value with the text shown for it.
 */
namespace SelreTor.Data
{
    public class WebAdminOption
    {
        public string Value { get; set; }

        public string Display { get; set; }
    }
}
