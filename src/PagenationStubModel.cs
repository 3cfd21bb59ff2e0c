/*
 * Page cursor for list responses: an item count plus previous and next markers, each with a
 * numeric "has" value.
 */
namespace WebServiceStubDll
{
    public class PagenationStubModel
    {
        public long ItemCount { get; set; }

        public string Pre { get; set; }

        public long Prehas { get; set; }

        public string Next { get; set; }

        public long Nexthas { get; set; }
    }
}
