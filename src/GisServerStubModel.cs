/*
 * Adds a server address, port, credentials and license to BaseConfiStubModel; gisType is a field
 * while the rest are properties.
 */
namespace WebServiceStubDll
{
    public class GisServerStubModel : BaseConfiStubModel
    {
        public long gisType;
        public string serverIP { get; set; }
        public long portNum { get; set; }
        public string id { get; set; }
        public string password { get; set; }
        public string license { get; set; }
    }
}
