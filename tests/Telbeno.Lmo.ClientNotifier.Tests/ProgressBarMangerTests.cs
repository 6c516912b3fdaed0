namespace Telbeno.Lmo.ClientNotifier.Tests
{
    using System;
    using System.Windows.Forms;
    using Telbeno.Lmo.Client;
    using Xunit;

    /// <summary>
    /// The left pane's progress window
    /// </summary>
    public class ProgressBarMangerTests
    {
        /// <summary>
        /// The progress window is open after the pane asks for it and gone after it asks to hide it
        /// </summary>
        [Fact]
        public void LeftPaneProgressOpensAndCloses()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var before = Application.OpenForms.Count;

            notifier.ExecuteShowPrgressBarOnLeftPane();
            Assert.Equal(before + 1, Application.OpenForms.Count);

            notifier.ExecuteHideProgressBarOnLeftPane();
            Assert.Equal(before, Application.OpenForms.Count);
        }
    }
}
