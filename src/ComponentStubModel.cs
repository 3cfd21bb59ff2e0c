/*
 * Describes a component on top of BaseUnitStubModel using only public fields. When reading,
 * Newtonsoft matches these by name and ignores case by default; when writing, it uses the exact
 * field names.
 */
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class ComponentStubModel : BaseUnitStubModel
    {
        public TimeZoneStubModel timeZone;
        public long subType;
        public string tempGuid;
        public string systemGuid;
        public string currentDomainGuid;
        public string externalId;
        public string serverGuid;
        public bool transcoderEnable;
        public long transcoderMaxCpuUsage;
        public long transcoderMaxMemoryUsage;
        public bool transcoderLicense;
        public long recorderType;
        public string userAuthorityKey;
        public string oid;
        public long createTime;
        public bool configurable;
        /// <summary>
        /// Nested VmComponentStubModel block, which stays null when the input has no such key.
        /// </summary>
        public VmComponentStubModel svmComponent;
    }
}
