namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// The operations run on a document
    /// </summary>
    public enum DocumentOperation
    {
        /// <summary>
        /// No operation
        /// </summary>
        None,

        /// <summary>
        /// Analyze the citations
        /// </summary>
        Analyze,

        /// <summary>
        /// Shepardize the citations
        /// </summary>
        Shepardize
    }
}
