namespace Telbeno.Lmo.CommunicationModel
{
    using System;

    /// <summary>
    /// Carries a pinned items event
    /// </summary>
    public class PinnedItemEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the PinnedItemEventArgs class
        /// </summary>
        /// <param name="docId">Document identifier</param>
        /// <param name="sendOption">Mail send option</param>
        /// <param name="count">Count of pinned items</param>
        public PinnedItemEventArgs(Guid docId, string sendOption, int count)
        {
            this.DocId = docId;
            this.SendOption = sendOption;
            this.Count = count;
        }

        /// <summary>
        /// Gets the document identifier
        /// </summary>
        public Guid DocId { get; private set; }

        /// <summary>
        /// Gets the mail send option
        /// </summary>
        public string SendOption { get; private set; }

        /// <summary>
        /// Gets the count of pinned items
        /// </summary>
        public int Count { get; private set; }
    }
}
