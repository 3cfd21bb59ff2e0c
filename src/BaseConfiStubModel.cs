/*
 * Extends the guid and parent pair from BaseObjStubModel with configuration values; its session
 * and license members match LoginResponseStubModel's property names, and GisServerStubModel
 * derives from it.
 */
namespace WebServiceStubDll
{
    public class BaseConfiStubModel : BaseObjStubModel
    {
        public long type { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string UID { get; set; }
        public string UserGroupUID { get; set; }
        public long PasswordChangePeriod { get; set; }
        public string SessionId { get; set; }
        public long LicenseFeatureID { get; set; }
        public string LicenseCap { get; set; }
        public long HeartbeatInterval { get; set; }
    }
}
