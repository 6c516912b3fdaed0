namespace Telbeno.Lmo.CommunicationModel
{
    using System.Collections.Generic;

    /// <summary>
    /// The research context of a document
    /// </summary>
    public class Context
    {
        /// <summary>
        /// Gets or sets the citations found in the document
        /// </summary>
        public List<ICitation> Citations { get; set; }

        /// <summary>
        /// Gets the range offsets of the citations
        /// </summary>
        public List<int> CitationRangeOffsets { get; private set; }

        /// <summary>
        /// Gets the range offsets of the entities
        /// </summary>
        public List<int> EntitiesRangeOffsets { get; private set; }

        /// <summary>
        /// Keeps the document's range offsets for the citations
        /// </summary>
        /// <param name="rangeOffsets">Range offsets</param>
        public void InitCitationRangeOffsets(List<int> rangeOffsets)
        {
            this.CitationRangeOffsets = rangeOffsets;
        }

        /// <summary>
        /// Keeps the document's range offsets for the entities
        /// </summary>
        /// <param name="rangeOffsets">Range offsets</param>
        public void InitEntitiesRangeOffsets(List<int> rangeOffsets)
        {
            this.EntitiesRangeOffsets = rangeOffsets;
        }
    }
}
