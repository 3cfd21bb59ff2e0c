/*
 * DDNS state of a management server: a numeric Active value, an id and a status.
 */
namespace WebServiceStubDll
{
    public class ManagementServerDdnsStubModel
    {
        public long Active { get; set; }
        public string DdnsId { get; set; }
        public long Status { get; set; }
    }
}
