namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// The document's properties, handed on to the pane
    /// </summary>
    public class DocumentProperties
    {
    }
}
