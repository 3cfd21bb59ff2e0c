/*
 * Holds five address strings as public fields, one for each named protocol.
 */
namespace WebServiceStubDll
{
    public class AddressStubModel
    {
        public string tcp;
        public string wan;
        public string http;
        public string https;
        public string rtsp;
    }
}
