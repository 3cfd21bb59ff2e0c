/*
 * Maps the JSON key "Sequence" onto LayoutList, which holds SequenceStubModel items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class SequenceListStubModel
    {
        [JsonProperty(PropertyName ="Sequence")]
        public IList<SequenceStubModel> LayoutList { get; set; }
    }
}
