/*
 * Links one device UID to one channel UID and a channel type. Key and value extras are read from
 * the JSON key "AdditionalInfo".
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace WebServiceStubDll
{
    public class DeviceChannelMappingStubModel
    {
        public long DeviceUID { get; set; }
        public long ChannelUID { get; set; }
        public long ChannelType { get; set; }
        [JsonProperty(PropertyName = "AdditionalInfo")]
        public IList<AdditionalInfoStubModel> AdditionalInfoList { get; set; }
    }
}
