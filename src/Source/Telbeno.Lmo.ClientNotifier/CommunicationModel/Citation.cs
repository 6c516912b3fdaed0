namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// A citation read from the citation service's markup
    /// </summary>
    public class Citation : ICitation
    {
        /// <summary>
        /// Gets or sets the link to the cited document
        /// </summary>
        public string CiteUrl { get; set; }

        /// <summary>
        /// Gets or sets the display text
        /// </summary>
        public string Display { get; set; }

        /// <summary>
        /// Gets or sets the type of the citation, either a case or a statute
        /// </summary>
        public string Type { get; set; }
    }
}
