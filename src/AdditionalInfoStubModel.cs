/*
 * Holds one key and value pair as two plain string properties.
 */
namespace WebServiceStubDll
{
    public class AdditionalInfoStubModel
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
