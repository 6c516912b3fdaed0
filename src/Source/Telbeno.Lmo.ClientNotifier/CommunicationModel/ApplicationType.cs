namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// The application that hosts the pane
    /// </summary>
    public enum ApplicationType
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
