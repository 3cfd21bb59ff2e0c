/*
 * Time zone with numeric usdDst, bias and gmt values and string start and end markers.
 */
namespace WebServiceStubDll
{
    public class TimeZoneStubModel
    {
        public long usdDst { get; set; }
        public long bias { get; set; }
        public string startDst { get; set; }
        public string endDST { get; set; }
        public long gmt { get; set; }
    }
}
