namespace Telbeno.Lmo.Common
{
    /// <summary>
    /// State of the marquee progress of background operations
    /// </summary>
    public static class MarqueeProgressBarManager
    {
        /// <summary>
        /// Gets or sets a value indicating whether the background operations are to be cancelled
        /// </summary>
        public static bool CancelBackgroundOperations { get; set; }

        /// <summary>
        /// Gets or sets the status of the progress
        /// </summary>
        public static string Status { get; set; }
    }
}
