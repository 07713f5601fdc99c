/*
 * Holds the outcome of LicenseValidator.Evaluate: a status, plus days remaining and expiry only
 * for valid results.
 */
using System;

namespace QueryBuilder.License
{
    public class LicenseValidationResult
    {
        public LicenseStatus Status { get; set; }

        public string Message { get; set; }

        public int DaysRemaining { get; set; }

        public DateTime? ExpirationDate { get; set; }
    }
}
