/*
 * Login request body with an id, password, ip, numeric service value and client version.
 */
namespace WebServiceStubDll
{
    public class LoginRequestStubModel
    {
        public string id { get; set; }
        public string password { get; set; }
        public string ip { get; set; }
        public long service { get; set; }
        public string clientVersion { get; set; }
    }
}
