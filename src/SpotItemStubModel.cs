/*
 * One item of a spot: a monitor number, a pattern id and an order.
 */
namespace WebServiceStubDll
{
    public class SpotItemStubModel
    {
        public string SpotID { get; set; }
        public long MonitorNum { get; set; }
        public long PatternID { get; set; }
        public long Order { get; set; }
    }
    
}
