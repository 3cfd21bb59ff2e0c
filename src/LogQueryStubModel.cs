/*
 * Builds a log query body from a time range and paging values plus filter groups. Each filter
 * group is a small class whose ID list becomes a JSON array. JsonProperty maps the longer C# names
 * onto short keys, so a filter is written as "SourceID": { "ID": [...] }.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


namespace WebServiceStubDll
{
    public class LogQueryStubModel
    {
        public string EndTime { get; set; }
        public int NumPerPage { get; set; }
        public int Page { get; set; }
        public string StartTime { get; set; }
        public int TimeBase { get; set; }

        /// <summary>
        /// Keyword and User filters sit one level deeper, inside the "Etc" object.
        /// </summary>
        [JsonProperty(PropertyName = "Etc")]
        public Etc EtcList { get; set; }

        public class Etc
        {
            [JsonProperty(PropertyName ="Keyword")]
            public Keyword KeywordList { get; set; }

            [JsonProperty(PropertyName ="User")]
            public User UserList { get; set; }
            public class Keyword
            {
                public List<string> ID { get; set; }
            }

            /// <summary>
            /// Uses a lower-case name list instead of ID, which gives "User": { "name": [...] }.
            /// </summary>
            public class User
            {
                public List<string> name { get; set; }
            }
        }

        /// <summary>
        /// With default Newtonsoft settings, a filter left null is still written out, as "SiteID":
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "SiteID")]
        public SiteID SiteIdList { get; set; }

        public class SiteID
        {
            public List<string> ID { get; set; }
        }

        [JsonProperty(PropertyName = "SourceID")]
        public SourceID SourceIdList { get; set; }

        public class SourceID
        {
            public List<string> ID { get; set; }
        }

        [JsonProperty(PropertyName = "SourcePID")]
        public SourcePID SourcePidList { get; set; }

        public class SourcePID
        {
            public List<string> ID { get; set; }
        }

        [JsonProperty(PropertyName = "SourceType")]
        public SourceType SourceTypeList { get; set; }

        /// <summary>
        /// The SourceType, Status and Type filters carry int ids, while the site and source filters
        /// carry string ids.
        /// </summary>
        public class SourceType
        {
            public List<int> ID { get; set; }
        }

        [JsonProperty(PropertyName = "Status")]
        public Status StatusList { get; set; }

        public class Status
        {
            public List<int> ID { get; set; }
        }

        [JsonProperty(PropertyName = "Type")]
        public TypeID TypeList { get; set; }

        public class TypeID
        {
            public List<int> ID { get; set; }
        }
    }
}
