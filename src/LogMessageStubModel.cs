/*
 * Models log and workflow messages for JSON. LogMessageStubModel is one log record, with nested
 * types for its meta info and its key and value parameters. WorkFlowMessageStubModel wraps a meta
 * block of event and keyword counts together with LogMessageStubModel records under
 * EventMessageList.EventMessage.
 */
using System;
using System.Collections.Generic;

namespace WebServiceStubDll
{
    public class LogMessageStubModel
    {
        public string Classification { get; set; }
        /// <summary>
        /// These times are int, so the JSON number must fit the Int32 range, up to 2147483647, or
        /// deserialization throws.
        /// </summary>
        public int ConfirmTime { get; set; }
        public int DetectionTime { get; set; }
        public string GroupID { get; set; }
        public string ID { get; set; }
        public MetaInfoStubModel MetaInfo { get; set; }

        /// <summary>
        /// Because this type is nested, outside code refers to it as
        /// LogMessageStubModel.MetaInfoStubModel.
        /// </summary>
        public class MetaInfoStubModel
        {
            public string ElementID { get; set; }
            public string Message { get; set; }
        }

        public int OccurrenceTime { get; set; }
        public int Operation { get; set; }
        public List<ParameterStubModel> Parameter { get; set; }

        public class ParameterStubModel
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }

        public string ParentSystemUuid { get; set; }
        public string ResultDescription { get; set; }
        public string ResultKeyword { get; set; }
        public string SessionID { get; set; }
        /// <summary>
        /// Source ids are strings here, whereas EventMessageStubModel stores them as long.
        /// </summary>
        public string SourceID { get; set; }
        public string SourceParentID { get; set; }
        public int SourceType { get; set; }
        public int Status { get; set; }
        public int SubType { get; set; }
        public string SystemUuid { get; set; }
        public int Type { get; set; }
        public string TypeID { get; set; }
        public string UserID { get; set; }
        public string UserUID { get; set; }
    }

    /// <summary>
    /// MetaInfo holds summary counts, and EventMessageList carries the log records themselves.
    /// </summary>
    public class WorkFlowMessageStubModel
    {
        public MetaStubModel MetaInfo { get; set; }

        public class MetaStubModel
        {
            public int EventCount { get; set; }

            public EventListInfoStubModel EventListInfo { get; set; }

            public class EventListInfoStubModel
            {
                public List<EventInfoStubModel> EventInfo { get; set; }

                /// <summary>
                /// One row of counts identified by SourceType and Type, with CountOfNew kept
                /// alongside Count.
                /// </summary>
                public class EventInfoStubModel
                {
                    public int Count { get; set; }
                    public int CountOfNew { get; set; }
                    public int SourceType { get; set; }
                    public int Type { get; set; }
                }
            }

            public KeywordListInfoStubModel KeywordListInfo { get; set; }

            public class KeywordListInfoStubModel
            {
                public List<KeywordStubModel> Keyword { get; set; }
                public class KeywordStubModel
                {
                    public int count { get; set; }
                    public string type { get; set; }
                    public string value { get; set; }
                }
            }
            
            /// <summary>
            /// Limit and ResultEndTime are plain members of MetaStubModel, declared after the
            /// nested types; ResultEndTime is a string, not a number.
            /// </summary>
            public int Limit { get; set; }
            public string ResultEndTime { get; set; }
        }

        public EventMessageListStubModel EventMessageList { get; set; }

        /// <summary>
        /// This extra wrapper gives the JSON the shape EventMessageList: { EventMessage: [...] }
        /// instead of a bare array.
        /// </summary>
        public class EventMessageListStubModel
        {
            public List<LogMessageStubModel> EventMessage { get; set; }
        }
    }
}
