/*
 * Wraps one page of components with its pagination data; the JSON key "Component" fills
 * ComponentList.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class ComponentListStubModel
    {
        [JsonProperty(PropertyName = "Component")]
        public IList<ComponentStubModel> ComponentList { get; set; }
        public PagenationStubModel Pagenation { get; set; }
    }
}
