/*
 * Groups device-to-channel mappings under one component UID; the JSON key "DeviceChannelMapping"
 * fills the list property.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace WebServiceStubDll
{
    public class DeviceChannelMappingListStubModel
    {
        public long ComponentUID { get; set; }
        [JsonProperty(PropertyName = "DeviceChannelMapping")]
        public IList<DeviceChannelMappingStubModel> DeviceChannelMappingList { get; set; }
    }
}
