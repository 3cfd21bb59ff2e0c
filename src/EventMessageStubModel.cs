/*
 * Carries one event as numeric operation, type, status, source and time values, plus a
 * classification and a result keyword string. Unlike LogMessageStubModel, the source ids and the
 * occurrence time here are long.
 */
using System;

namespace WebServiceStubDll
{
    public class EventMessageStubModel
    {
        public long Operation { get; set; }
        public long Type { get; set; }
        public long SubType { get; set; }
        public string Classification { get; set; }
        public long Status { get; set; }
        public long SourceType { get; set; }
        public long SourceID { get; set; }
        public long SourceParentID { get; set; }
        public string ResultKeyword { get; set; }
        public long OccurrenceTime { get; set; }
    }
}
