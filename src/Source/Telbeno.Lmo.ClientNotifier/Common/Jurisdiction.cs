namespace Telbeno.Lmo.Common
{
    /// <summary>
    /// A jurisdiction for research
    /// </summary>
    public class Jurisdiction
    {
        /// <summary>
        /// Gets or sets the jurisdiction identifier
        /// </summary>
        public string JurisdictionId { get; set; }
    }
}
