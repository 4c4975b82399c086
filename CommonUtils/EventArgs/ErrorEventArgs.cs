namespace CommonUtils.EventArgs
{
    using System;

    /// <summary>
    /// Describes an error that is reported through an event rather than thrown.
    /// </summary>
    public class ErrorEventArgs : System.EventArgs
    {
        public ErrorEventArgs(Exception exception,
                              ExceptionType exceptionType,
                              ErrorLevel errorLevel,
                              string message,
                              object data)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
