namespace PlayFab.UUnit
{
    /// <summary>
    /// How a test ended; UUnitTestReport counts each.
    /// </summary>
    public enum UUnitFinishState
    {
        PASSED,
        FAILED,
        SKIPPED
    }
}
