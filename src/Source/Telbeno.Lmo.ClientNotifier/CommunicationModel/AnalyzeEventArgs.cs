namespace Telbeno.Lmo.CommunicationModel
{
    using System;

    /// <summary>
    /// Carries the result of an analysis
    /// </summary>
    public class AnalyzeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the context with the citations found
        /// </summary>
        public Context Context { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the citations came from Document Tools
        /// </summary>
        public bool IsDTCitation { get; set; }
    }
}
