namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// A citation collated by Document Tools
    /// </summary>
    public class DTCitations
    {
        /// <summary>
        /// Gets or sets the citation text
        /// </summary>
        public string Cite { get; set; }
    }
}
