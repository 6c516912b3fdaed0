namespace Telbeno.Lmo.CommunicationModel
{
    using System.Collections.Generic;

    /// <summary>
    /// The document sent for analysis
    /// </summary>
    public class TelbenoDocument
    {
        /// <summary>
        /// Gets or sets the document as XML
        /// </summary>
        public string CustomXml { get; set; }

        /// <summary>
        /// Gets or sets the offsets of the document's ranges
        /// </summary>
        public List<int> RangeOffsets { get; set; }
    }
}
