/*
 * Base for the channel and component models. It adds naming, ordering, flag and capability values
 * and a nested network description to the guid pair from BaseObjStubModel.
 */
namespace WebServiceStubDll
{
    public class BaseUnitStubModel : BaseObjStubModel
    {
        public long type { get; set; }
        public string name { get; set; }
        public string name2 { get; set; }
        public string description { get; set; }
        public long ordering { get; set; }
        public string peerAddress { get; set; }
        public bool disable { get; set; }
        public bool extension { get; set; }
        public long capability { get; set; }
        public long relayType { get; set; }
        public NetworkInfoStubModel networkInfo { get; set; }
    }
}
