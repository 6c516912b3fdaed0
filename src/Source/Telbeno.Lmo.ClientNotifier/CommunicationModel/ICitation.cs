namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// A citation found in the document
    /// </summary>
    public interface ICitation
    {
        /// <summary>
        /// Gets the link to the cited document
        /// </summary>
        string CiteUrl { get; }

        /// <summary>
        /// Gets the display text
        /// </summary>
        string Display { get; }

        /// <summary>
        /// Gets the type of the citation, either a case or a statute
        /// </summary>
        string Type { get; }
    }
}
