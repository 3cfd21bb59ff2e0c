/*
 * Maps the JSON key "Layout" onto a list of WallLayoutStubModel.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class WallLayoutListStubModel
    {
        [JsonProperty(PropertyName = "Layout")]
        public IList<WallLayoutStubModel> LayoutList { get; set; }
    }
}
