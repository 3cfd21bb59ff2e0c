/*
 * One item of a wall layout: its index and type, ids of a monitor layout, sequence and spot, and
 * extras read from the JSON key "AdditionalInfo".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class WallLayoutItemStubModel
    {
        public string LayoutID { get; set; }
        public long ItemIndex { get; set; }
        public long ItemType { get; set; }
        public string MonitorLayoutID { get; set; }
        public string SequenceID { get; set; }
        public string SpotID { get; set; }
        [JsonProperty(PropertyName = "AdditionalInfo")]
        public IList<AdditionalInfoStubModel> AdditionalInfoList { get; set; }
    }
}
