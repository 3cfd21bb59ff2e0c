/*
 * Describes a channel on top of BaseUnitStubModel and mixes public fields with one list property.
 * Newtonsoft serializes public fields and properties alike by default, so both kinds appear in the
 * JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class ChannelStubModel : BaseUnitStubModel
    {
        public long subType;
        public string oid;
        public string componentGuid;
        public long frameRate;
        public long profileType;
        public ProfileStubModel profile;
        /// <summary>
        /// The list is written and read under the JSON key "entities", not under the C# name
        /// EntityList.
        /// </summary>
        [JsonProperty(PropertyName = "entities")]
        public IList<EntityStubModel> EntityList { get; set; }
        public long mediaProtocol;
        public bool videoOn;
        public bool audioOn;
        public bool covert;
        public float angle;
        public long installType;
        public string shortCut;
        public long lensType;
        public long ptzCap;
        public long createTime;
        public string maskList;
        public long controlStatus;
        /// <summary>
        /// Nested VmChannelStubModel block, which stays null when the input has no such key.
        /// </summary>
        public VmChannelStubModel svmChannel;
        public string tempGuid;
        public string externalId;
    }
}
