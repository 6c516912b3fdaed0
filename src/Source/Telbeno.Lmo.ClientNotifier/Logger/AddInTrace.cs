namespace Telbeno.Lmo.Logger
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Writes the add-in's trace
    /// </summary>
    public static class AddInTrace
    {
        /// <summary>
        /// Writes an exception to the trace
        /// </summary>
        /// <param name="e">Exception</param>
        public static void WriteException(Exception e)
        {
            Trace.TraceError(e.ToString());
        }
    }
}
