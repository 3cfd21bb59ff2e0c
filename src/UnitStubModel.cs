/*
 * Base class that gives UID, type, parent UID, name, extra name and description to the device,
 * layout, sequence, spot and wall layout models.
 */
using System;

namespace WebServiceStubDll
{
    public class UnitStubModel
    {
        public string UID { get; set; }
        public long Type { get; set; }
        public string ParentUID { get; set; }
        public string Name { get; set; }
        public string NameExt { get; set; }
        public string Description { get; set; }
    }
}
