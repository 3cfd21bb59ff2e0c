/*
 * Wraps one page of devices with its pagination data; the JSON key "Device" fills DeviceList.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class DeviceListStubModel
    {
        [JsonProperty(PropertyName = "Device")]
        public IList<DeviceStubModel> DeviceList { get; set; }
        public PagenationStubModel Pagenation { get; set; }
    }
}
