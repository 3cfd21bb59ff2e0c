/*
 * Ties a spot id to a sender id and numeric sender type, an event flag string, a target id, and
 * wall and monitor layout ids.
 */
namespace WebServiceStubDll
{
    public class SpotEventStubModel
    {
        public string SpotID { get; set; }
        public string SenderID { get; set; }
        public long SenderType { get; set; }
        public string EventFlag { get; set; }
        public string TargetID { get; set; }
        public string WallLayoutID { get; set; }
        public string MonitorLayoutID { get; set; }
    }
}
