namespace CommonUtils.EventArgs
{
    /// <summary>
    /// How severe a reported error is.
    /// </summary>
    public enum ErrorLevel
    {
        Medium,
    }
}
