/*
 * Carries an address, a port, an identifier and two numeric state values for one DDNS entry.
 */
namespace WebServiceStubDll
{
    public class DDNSStubModel
    {
        public string Address { get; set; }
        public long Port { get; set; }
        public long Activate { get; set; }
        public string DdnsId { get; set; }
        public long Status { get; set; }
    }
}
