/*
 * Holds one license record that the licensing code loads, saves, evaluates and writes back, with
 * the trial and annual type markers. It is marked serializable so the whole record can be
 * persisted at once.
 */
using System;

namespace QueryBuilder.License
{
    [Serializable]
    public class LicenseInfo
    {
        public const string Trial = "Trial";

        public const string Annual = "Anual";

        public string LicenseType { get; set; }

        public string MachineId { get; set; }

        public DateTime InstallDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        public DateTime LastRunDate { get; set; }

        public DateTime LastOnlineValidation { get; set; }

        public string ServerToken { get; set; }

        public string IntegrityHash { get; set; }

        public string CustomerName { get; set; }

        public string LicenseId { get; set; }
    }
}
