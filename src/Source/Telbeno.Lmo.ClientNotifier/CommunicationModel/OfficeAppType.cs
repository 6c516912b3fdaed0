namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// The Office application of a document
    /// </summary>
    public enum OfficeAppType
    {
        /// <summary>
        /// Microsoft Word
        /// </summary>
        Word,

        /// <summary>
        /// Microsoft Outlook
        /// </summary>
        Outlook
    }
}
