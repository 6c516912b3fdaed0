namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// An Office window that hosts the pane, handed in by the caller
    /// </summary>
    public interface IOfficeWindow
    {
        /// <summary>
        /// Gets the window's context
        /// </summary>
        Context Context { get; }
    }
}
