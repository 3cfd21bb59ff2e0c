/*
 * Root base class that gives a guid and a parent guid to derived models.
 */
namespace WebServiceStubDll
{
    public class BaseObjStubModel
    {
        public string guid { get; set; }
        public string parentGuid { get; set; }
    }
}
