/*
 * Port numbers as long fields, one for each name in AddressStubModel.
 */
namespace WebServiceStubDll
{
    public class PortStubModel
    {
        public long tcpPort;
        public long wanPort;
        public long httpPort;
        public long httpsPort;
        public long rtspPort;
    }
}
