/*
 * Wraps one page of channels with its pagination data; the JSON key "Channel" fills ChannelList.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class ChannelListStubModel
    {
        [JsonProperty(PropertyName = "Channel")]
        public IList<ChannelStubModel> ChannelList { get; set; }
        public PagenationStubModel Pagenation { get; set; }
    }
}
