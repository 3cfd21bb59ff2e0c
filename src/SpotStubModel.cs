/*
 * Spot on top of UnitStubModel with a creation time and three lists. Their JSON keys "SpotItem",
 * "SpotEvent" and "AdditionalInfo" differ from the C# property names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class SpotStubModel : UnitStubModel
    {
        
        public long createTime { get; set; }

        [JsonProperty(PropertyName = "SpotItem")]
        public IList<SpotItemStubModel> SpotItemList { get; set; }

        [JsonProperty(PropertyName = "SpotEvent")]
        public IList<SpotEventStubModel> SpotEventList { get; set; }

        [JsonProperty(PropertyName = "AdditionalInfo")]
        public IList<AdditionalInfoStubModel> AdditionalInfoList { get; set; }
    }
}
