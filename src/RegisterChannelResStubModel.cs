/*
 * Registration result for a channel: name, guids, type and external id as strings, with entities
 * as a plain string list.
 */
using System.Collections.Generic;

namespace WebServiceStubDll
{
    public class RegisterChannelResStubModel
    {
        public string name { get; set; }
        public string guid { get; set; }
        public string type { get; set; }
        public string tempGuid { get; set; }
        public string externalId { get; set; }
        public List<string> entities { get; set; }
    }
}
