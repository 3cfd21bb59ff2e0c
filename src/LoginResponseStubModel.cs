/*
 * Login result holding user and group UIDs, a session id, license values, the password change
 * period and the heartbeat interval, named as in BaseConfiStubModel.
 */
namespace WebServiceStubDll
{
    public class LoginResponseStubModel
    {
        public string UID { get; set; }
        public string UserGroupUID { get; set; }
        public long PasswordChangePeriod { get; set; }
        public string SessionId { get; set; }
        public long LicenseFeatureID { get; set; }
        public string LicenseCap { get; set; }
        public long HeartbeatInterval { get; set; }
    }
}
