/*
 * Maps the JSON key "Spot" onto a list of SpotStubModel.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class SpotListStubModel
    {
        [JsonProperty(PropertyName = "Spot")]
        public IList<SpotStubModel> SpotList { get; set; }
    }
}
