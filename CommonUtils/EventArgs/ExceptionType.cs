namespace CommonUtils.EventArgs
{
    /// <summary>
    /// The kind of exception that an ErrorEventArgs stands for.
    /// </summary>
    public enum ExceptionType
    {
        ApplicationException,
    }
}
