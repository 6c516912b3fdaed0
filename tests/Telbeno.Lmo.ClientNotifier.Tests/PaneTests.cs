[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Telbeno.Lmo.ClientNotifier.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Threading;
    using Telbeno.Lmo.Client;
    using Telbeno.Lmo.CommunicationModel;
    using Telbeno.Lmo.Stubs;
    using Xunit;

    /// <summary>
    /// Opening the pane and sending it commands
    /// </summary>
    public class PaneTests
    {
        /// <summary>
        /// Runs the calls posted to this thread's dispatcher, as the host's message loop would
        /// </summary>
        internal static void Pump()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Opens a pane under a new custom pane handle
        /// </summary>
        /// <param name="notifier">The notifier</param>
        /// <returns>The pane window</returns>
        internal static LmoForm Open(LeftPaneNotifier notifier)
        {
            return LmoForm.FromHandle(notifier.CreateWindow(new IntPtr(Environment.TickCount), "pipe", ApplicationType.Word));
        }

        /// <summary>
        /// Every command reaches the window that CreateWindow opened, in order, with its arguments, once the dispatcher pumps
        /// </summary>
        [Fact]
        public void CommandsReachTheOpenedPaneInOrder()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var pane = Open(notifier);
            var context = new Context();
            var id = Guid.NewGuid();
            var properties = new DocumentProperties();
            var criteria = new PrecedentSearchCriteria();
            var entity = new Entity();
            var cite = new Citation();
            notifier.Search("due process", "Cases");
            notifier.Suggest("due process");
            notifier.ShowPrecedents("paragraph", criteria);
            notifier.ShowShepardReports(cite, context);
            notifier.ShowCitedCases(cite, 2, context, 40);
            notifier.UndoShowCitedCases();
            notifier.ShowEntityData(entity, context);
            notifier.EntityClick("Smith", "Judge");
            notifier.ShowSharepointSite();
            notifier.OpenLinkOnRightPane("http://localhost/a");
            notifier.CloseAllTabs();
            notifier.ContextChanged(context);
            notifier.SetDocumentId(id, OfficeAppType.Outlook);
            notifier.SetDocumentProperties(properties);
            notifier.ExecuteBroadCastRBLoadComplete();
            notifier.SyncBrowserGadgets();
            notifier.ShowUndoMarqueeProgressBarOnRightPane();
            notifier.HideUndoMarqueeProgressBarOnRightPane();
            notifier.DisableCancelOnRightPane();
            notifier.ShowPinnedItemList();
            notifier.ShowPinnedItemCount();
            notifier.ClosePinnedItemsTabRibbon();
            Assert.Empty(pane.Calls);

            Pump();

            var expected = new[]
            {
                "ExecuteSearch due process Cases", "ExecuteSuggest due process True", "ExecuteShowPrecedents paragraph " + criteria,
                "ExecuteShowShepardReports " + cite + " " + context, "ExecuteShowCitedCases " + cite + " 2 40", "ExecuteUndoShowCitedCases",
                "ExecuteShowEntityData " + entity + " " + context, "ExecuteEntityClick Smith Judge", "ExecuteShowSharepointSite",
                "ExecuteOpenLinkOnRightPane http://localhost/a", "ExecuteCloseAllTabs", "ExecuteContextChanged " + context,
                "ExecuteSetDocumentID " + id + " Outlook", "ExecuteSetDocumentProperties " + properties, "ExecuteBroadCastRBLoadComplete",
                "ExecuteSyncBrowserGadgets", "ExecuteUndoMarqueeShowProgressBarOnRightPane", "ExecuteUndoMarqueeHideProgressBarOnRightPane",
                "ExecuteDisableCancelOnRightPane", "ExecuteShowPinnedItemList True", "ExecuteShowPinnedItemCount", "ExecuteClosePinnedItemsTabRibbon"
            };
            Assert.Equal(expected, pane.Calls.Select(call => string.Join(" ", new[] { call.Item1 }.Concat(call.Item2))));
            Assert.Same(context, pane.Calls[11].Item2[0]);
        }

        /// <summary>
        /// ShowCitedCases tells the add-in which citation it shows
        /// </summary>
        [Fact]
        public void ShowCitedCasesIndicatesTheCitation()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            Open(notifier);
            var cite = new Citation();
            ICitation indicated = null;
            notifier.OnIndicateCitation += c => indicated = c;

            notifier.ShowCitedCases(cite, 1, new Context(), 10);

            Assert.Same(cite, indicated);
        }

        /// <summary>
        /// ShowSingleCitedCase refuses no citation and opens the citation's url in a tab named after it
        /// </summary>
        [Fact]
        public void ShowSingleCitedCaseOpensTheCitationUrl()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var pane = Open(notifier);
            Assert.Throws<ArgumentNullException>(() => notifier.ShowSingleCitedCase(null));

            notifier.ShowSingleCitedCase(new Citation { CiteUrl = "http://localhost/347", Display = "347 U.S. 483", Type = "case" });
            Pump();

            Assert.Equal("ExecuteShowGenericUrl", pane.Calls.Single().Item1);
            Assert.Equal(new object[] { "http://localhost/347", "347 U.S. 483", "case" }, pane.Calls.Single().Item2);
        }

        /// <summary>
        /// CheckProgressBarWindowOpen answers from the marquee shown and hidden on the right pane
        /// </summary>
        [Fact]
        public void CheckProgressBarWindowOpenFollowsTheRightPaneMarquee()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var pane = Open(notifier);
            Assert.False(notifier.CheckProgressBarWindowOpen());

            notifier.ShowMarqueeProgressBarOnRightPane("Analyze");
            Pump();
            Assert.True(notifier.CheckProgressBarWindowOpen());

            notifier.HideMarqueeProgressBarOnRightPane();
            Pump();
            Assert.False(notifier.CheckProgressBarWindowOpen());
            Assert.Equal(new object[] { "Analyze" }, pane.Calls[1].Item2);
        }

        /// <summary>
        /// The analytics events have reached the pane when they return
        /// </summary>
        [Fact]
        public void AnalyticsEventsReachThePaneBeforeTheyReturn()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var pane = Open(notifier);
            var id = Guid.NewGuid();

            notifier.LogGetDocumentEvent("due process", "http://localhost/347", id);
            notifier.DocumentToolsEvent(DocumentOperation.Shepardize, id);

            Assert.Equal(new object[] { "due process", "http://localhost/347", id }, pane.Calls[0].Item2);
            Assert.Equal(new object[] { DocumentOperation.Shepardize, id }, pane.Calls[1].Item2);
            Assert.Equal(new[] { "ExecuteLogGetDocumentEvent", "ExecuteLogDocumentToolsEvent" }, pane.Calls.Select(call => call.Item1));
        }

        /// <summary>
        /// A notifier made from an Office window takes its context; one made from a pane handle addresses that pane
        /// </summary>
        [Fact]
        public void NotifiersTakeTheirWindowOrPane()
        {
            var window = new OfficeWindow { Context = new Context() };
            var fromWindow = new LeftPaneNotifier(window, "pipe");
            Assert.Same(window.Context, fromWindow.Context);
            Assert.NotNull(fromWindow.Document);

            var pane = Open(fromWindow);
            var fromPane = new LeftPaneNotifier(fromWindow.CustomPaneHandle, "pipe");
            fromPane.Search("due process", "All");
            Pump();

            Assert.Equal("ExecuteSearch", pane.Calls.Single().Item1);
        }
    }
}
