/*
 * Holds a free-text note attached to one appointment through its integer identifier.
 */
namespace SelreTor.Data
{
    public class AppointmentAdditionalInfo
    {
        public int appUniqueID
        {
            get;
            set;
        }

        public string additionalInfo
        {
            get;
            set;
        }
    }
}
