namespace CommonUtils.Constants.Wording
{
    /// <summary>
    /// Wording shown to the user while the application works or waits for a confirmation.
    /// </summary>
    public static class UserConfirmation
    {
        public const string WaitWhileProccessing = "Please wait while processing...";
    }
}
