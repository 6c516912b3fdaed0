namespace Telbeno.Lmo.Client
{
    using System;
    using Telbeno.Lmo.CommunicationModel;

    /// <summary>
    /// The notifier of the left pane
    /// </summary>
    public interface ILeftPaneNotifier
    {
        /// <summary>
        /// Gets or sets AppId
        /// </summary>
        string AppId { get; set; }

        /// <summary>
        /// Gets or sets a Boolean value indicating whether cancel is clicked during get citations
        /// </summary>
        bool IsCancelClicked { get; set; }

        /// <summary>
        /// Gets or sets the LmoContext
        /// </summary>
        Context Context { get; set; }

        /// <summary>
        /// Gets or sets the CustomPaneHandle
        /// </summary>
        IntPtr CustomPaneHandle { get; set; }

        /// <summary>
        /// Gets or sets the WpfHandle
        /// </summary>
        IntPtr WpfHandle { get; set; }
    }
}
