/*
 * Describes a management server. It declares the same UID, parent, type, name and description
 * members as UnitStubModel instead of inheriting them. It adds numeric event, log, lock and
 * password settings, plus version and key strings.
 */
using System;

namespace WebServiceStubDll
{
    public class ManagementServerStubModel
    {
        public string UID { get; set; }
        public string ParentUID { get; set; }
        public long Type { get; set; }
        public string Name { get; set; }
        public string NameExt { get; set; }
        public string Description { get; set; }
        public long AutoTransfer { get; set; }
        public long EventDiscardDuration { get; set; }
        public long EventFilter { get; set; }
        public long KeepDeviceEvent { get; set; }
        public long LockMaintainTime { get; set; }
        public long LogExpireDay { get; set; }
        public long PasswordChangePeriod { get; set; }
        public long PasswordMissCount { get; set; }
        public string SystemManagerOID { get; set; }
        public string Version { get; set; }
        public string GoogleLicenseKey { get; set; }
    }
}
