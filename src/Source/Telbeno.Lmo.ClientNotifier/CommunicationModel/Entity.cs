namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// A legal entity (a case or a deposition) that the pane shows
    /// </summary>
    public class Entity
    {
    }
}
