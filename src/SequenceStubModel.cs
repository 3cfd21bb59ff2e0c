/*
 * Sequence on top of UnitStubModel, with a creation time and two lists read from the JSON keys
 * "SequenceItem" and "AdditionalInfo".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class SequenceStubModel : UnitStubModel
    {
        public long createTime { get; set; }

        [JsonProperty(PropertyName = "SequenceItem")]
        public IList<SequenceItemStubModel> SequenceItemList { get; set; }

        [JsonProperty(PropertyName = "AdditionalInfo")]
        public IList<AdditionalInfoStubModel> AdditionalInfoList { get; set; }
    }
}
