/*
 * Single registration result holding UID, guid and external id strings.
 */
namespace WebServiceStubDll
{
    public class RegisterResStubModel
    {
        public string UID { get; set; }
        public string guid { get; set; }
        public string externalId { get; set; }
    }
}
