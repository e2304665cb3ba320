/*
 * A plain holder for a customer name and serial text; the constructor sets both to empty, so a new
 * instance reads empty strings rather than null until null is assigned.
 */
namespace ObveLin.SoftObjects
{
    public class SoftLicense
    {
        private string _customerName;
        private string _serial;

        public SoftLicense()
        {
            CustomerName = string.Empty;
            Serial = string.Empty;
        }

        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }
    }
}
