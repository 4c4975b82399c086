namespace CommonUtils.Constants.DateFormat
{
    /// <summary>
    /// Date and time format strings for DateTime.ToString.
    /// </summary>
    public static class DateFormatString
    {
        /// <summary>
        /// Day, full month name, year and time of day, e.g. "05 March 2024 14:07:09".
        /// </summary>
        public const string DateFormatLongMonthName = "dd MMMM yyyy HH:mm:ss";
    }
}
