/*
 * Models sites for JSON: SiteListStubModel holds SiteStubModel records under the upper-case SITE
 * key, and ComponentStatusStubModel carries a single oid string.
 */
using System;
using System.Collections.Generic;

namespace WebServiceStubDll
{
    public class SiteListStubModel
    {
        public List<SiteStubModel> SITE { get; set; }
    }

    public class SiteStubModel
    {
        public long Angle { get; set; }
        public string Description { get; set; }
        public long Distance { get; set; }
        public string Name { get; set; }
        public string NameExt { get; set; }
        public string ParentUID { get; set; }
        public long Type { get; set; }
        public string UID { get; set; }
        /// <summary>
        /// systemuid, uuid and top are written in lower case, unlike the Pascal-case members above
        /// them.
        /// </summary>
        public string systemuid { get; set; }
        public string uuid { get; set; }
        public bool top { get; set; }
        public long createTime { get; set; }
    }

    public class ComponentStatusStubModel
    {
        public string oid { get; set; }
    }
}
