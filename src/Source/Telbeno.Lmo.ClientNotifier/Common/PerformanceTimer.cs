namespace Telbeno.Lmo.Common
{
    using System;

    /// <summary>
    /// Times the calls to the citation service
    /// </summary>
    public static class PerformanceTimer
    {
        /// <summary>
        /// Gets or sets the time the last service call started
        /// </summary>
        public static DateTime ServiceStart { get; set; }

        /// <summary>
        /// Gets or sets the time the last service call ended
        /// </summary>
        public static DateTime ServiceEnd { get; set; }
    }
}
