namespace Telbeno.Lmo.Client
{
    using System;
    using Telbeno.Lmo.CommunicationModel;
    using Telbeno.Lmo.Helper;

    /// <summary>
    /// Base of the notifiers that send calls to the pane
    /// </summary>
    public abstract class AbstractNotifier
    {
        /// <summary>
        /// Gets or sets AppId
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// Gets or sets a Boolean value indicating whether cancel is clicked during get citations
        /// </summary>
        public bool IsCancelClicked { get; set; }

        /// <summary>
        /// Gets or sets the LmoContext
        /// </summary>
        public Context Context { get; set; }

        /// <summary>
        /// Gets or sets the CustomPaneHandle
        /// </summary>
        public IntPtr CustomPaneHandle { get; set; }

        /// <summary>
        /// Gets or sets the WpfHandle
        /// </summary>
        public IntPtr WpfHandle { get; set; }

        /// <summary>
        /// Gets or sets the PipeName
        /// </summary>
        public string PipeName { get; set; }

        /// <summary>
        /// Posts a call to the pane and returns at once
        /// </summary>
        /// <param name="handle">ClientWindow Handle</param>
        /// <param name="methodName">Name of the method to be executed</param>
        /// <param name="source">Source window</param>
        /// <param name="args">Arguments for the method</param>
        public void Execute(IntPtr handle, string methodName, object source, object[] args)
        {
            Mediator.Execute(handle, methodName, source, args, this.PipeName);
        }
    }
}
