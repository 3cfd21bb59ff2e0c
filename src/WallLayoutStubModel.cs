/*
 * Wall layout on top of UnitStubModel with a type, a pattern string, a system id and a creation
 * time. It adds item and extra lists read from the JSON keys "LayoutItem" and "AdditionalInfo".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class WallLayoutStubModel : UnitStubModel
    {
        public long LayoutType { get; set; }
        public string Pattern { get; set; }
        public long SystemID { get; set; }
        public long createTime { get; set; }
        [JsonProperty(PropertyName = "LayoutItem")]
        public IList<WallLayoutItemStubModel> LayoutItemList { get; set; }
        [JsonProperty(PropertyName = "AdditionalInfo")]
        public IList<AdditionalInfoStubModel> AdditionalInfoList { get; set; }
    }
}
