/*
 * One step of a sequence: its order, its wall and monitor layout ids, and its duration.
 */
namespace WebServiceStubDll
{
    public class SequenceItemStubModel
    {
        public string SequenceID { get; set; }
        public long Order { get; set; }
        public string WallLayoutID { get; set; }
        public string MonitorLayoutID { get; set; }
        public long Duration { get; set; }
    }
}
