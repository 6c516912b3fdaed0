namespace Telbeno.Lmo.ClientNotifier.Tests
{
    using Telbeno.Lmo.CommunicationModel;

    /// <summary>
    /// The add-in's Office window and view, as the tests play the add-in
    /// </summary>
    public class OfficeWindow : IOfficeWindow, IView
    {
        /// <summary>
        /// Gets or sets the window's context
        /// </summary>
        public Context Context { get; set; }
    }
}
