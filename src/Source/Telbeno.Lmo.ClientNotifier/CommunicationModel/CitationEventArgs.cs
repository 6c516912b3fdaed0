namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// Carries the result of a Shepardize: the context and its origin, as for an analysis
    /// </summary>
    public class CitationEventArgs : AnalyzeEventArgs
    {
    }
}
