/*
 * Describes a device on top of UnitStubModel's UID, type, parent and name properties. It adds
 * connection settings, a time zone, key and value extras, and its own channel list.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    public class DeviceStubModel : UnitStubModel
    {
        public string OID { get; set; }
        public long SubType { get; set; }
        public string Address { get; set; }
        public long Port { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public string MAC { get; set; }
        public long Use { get; set; }
        public string ID { get; set; }
        public TimeZoneStubModel TimeZone { get; set; }
        public long SystemID { get; set; }
        [JsonProperty(PropertyName = "AdditionalInfo")]
        public IList<AdditionalInfoStubModel> AdditionalInfoList { get; set; }
        /// <summary>
        /// Holds a whole ChannelListStubModel, so the JSON nests channels and their pagination
        /// inside each device.
        /// </summary>
        public ChannelListStubModel ChannelList { get; set; }
    }
}
