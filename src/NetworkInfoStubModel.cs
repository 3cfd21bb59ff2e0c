/*
 * Network description held by BaseUnitStubModel. As public fields, it holds vendor and model
 * strings, per-protocol addresses and ports, DDNS and SSL flags with their credentials, and
 * protocol and priority numbers.
 */
namespace WebServiceStubDll
{
    public class NetworkInfoStubModel
    {
        public string vendorName;
        public string modelType;
        public string modelName;
        public string version;
        public string macAddress;
        public long addressType;
        public AddressStubModel addressList;
        public PortStubModel portList;
        public bool useDdns;
        public string ddnsID;
        public string ddnsPassword;
        public bool useSSL;
        public string id;
        public string password;
        public long devProtocolType;
        public long medProtocolType;
        public long priority;
    }
}
