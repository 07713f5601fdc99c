/*
 * Lists the outcomes a license check can report, from valid and trial states to failures.
 */
namespace QueryBuilder.License
{
    public enum LicenseStatus
    {
        Valid,
        TrialValid,
        TrialExpired,
        LicenseExpired,
        MachineMismatch,
        InvalidLicense,
        SystemClockTampered,
        ActivationRequired,
        ServerUnavailable
    }
}
