namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// The parameters of a precedent search, handed on to the pane
    /// </summary>
    public class PrecedentSearchCriteria
    {
    }
}
