/*
 * Wraps a list of UID strings under the JSON key UID.
 */
using System.Collections.Generic;

namespace WebServiceStubDll
{
    public class RegisterResListStubModel
    {
        public List<string> UID { get; set; }
    }
}
