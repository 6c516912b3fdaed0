namespace Telbeno.Lmo.ClientNotifier.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Telbeno.Lmo.Client;
    using Telbeno.Lmo.CommunicationModel;
    using Telbeno.Lmo.Stubs;
    using Xunit;

    /// <summary>
    /// Analyze and Shepardize through the citation service
    /// </summary>
    public class AnalyzeTests
    {
        /// <summary>
        /// The citation service stand-in, at the address the client is set to
        /// </summary>
        private static readonly CitationService Service = new CitationService(ServiceClient.ServiceAddress);

        /// <summary>
        /// A document with a case and a statute citation
        /// </summary>
        private static readonly TelbenoDocument Document = new TelbenoDocument
        {
            CustomXml = "<document><p>See Brown v. Board, 347 U.S. 483 (1954).</p><p>Claims under 42 U.S.C. 1983 follow.</p></document>",
            RangeOffsets = new List<int> { 0, 40 }
        };

        /// <summary>
        /// Analyze brings back the document's citations, tells the pane and the add-in, and refuses no document
        /// </summary>
        [Fact]
        public void AnalyzeFindsTheDocumentsCitations()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var pane = PaneTests.Open(notifier);
            AnalyzeEventArgs analyzed = null;
            notifier.OnAnalyzeEventHandler += (sender, e) => analyzed = e;
            Assert.Throws<ArgumentNullException>(() => notifier.Analyze(new Context(), null, null));

            notifier.Analyze(new Context(), Document, new BackgroundWorker());
            PaneTests.Pump();

            Assert.False(analyzed.IsDTCitation);
            Assert.Equal(new[] { "347 U.S. 483 case", "42 U.S.C. 1983 statute" }, analyzed.Context.Citations.Select(c => c.Display + " " + c.Type));
            Assert.Contains(Uri.EscapeDataString("347 U.S. 483"), analyzed.Context.Citations[0].CiteUrl);
            Assert.Equal(Document.RangeOffsets, analyzed.Context.EntitiesRangeOffsets);
            Assert.Equal(new[] { "ExecuteGetCitationsInstrumentation", "ExecuteContextChanged" }, pane.Calls.Select(call => call.Item1));
            Assert.Same(analyzed.Context, pane.Calls[1].Item2[0]);
        }

        /// <summary>
        /// With a Document Tools list the listed citations come back
        /// </summary>
        [Fact]
        public void AnalyzeResolvesDocumentToolsCitations()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            PaneTests.Open(notifier);
            AnalyzeEventArgs analyzed = null;
            notifier.OnAnalyzeEventHandler += (sender, e) => analyzed = e;

            notifier.Analyze(new Context(), Document, null, new List<DTCitations> { new DTCitations { Cite = "5 F.3d 123" } });

            Assert.True(analyzed.IsDTCitation);
            Assert.Equal("5 F.3d 123", analyzed.Context.Citations.Single().Display);
        }

        /// <summary>
        /// A worker with cancellation pending sets IsCancelClicked and raises nothing
        /// </summary>
        [Fact]
        public void AnalyzeStopsWhenTheWorkerIsCancelled()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var pane = PaneTests.Open(notifier);
            var raised = false;
            notifier.OnAnalyzeEventHandler += (sender, e) => raised = true;
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.CancelAsync();

            notifier.Analyze(new Context(), Document, worker);
            PaneTests.Pump();

            Assert.True(notifier.IsCancelClicked);
            Assert.False(raised);
            Assert.Empty(pane.Calls);
        }

        /// <summary>
        /// Shepardize raises its event with the source view and the context's citations
        /// </summary>
        [Fact]
        public void ShepardizeRaisesItsEventWithTheView()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            PaneTests.Open(notifier);
            var view = new OfficeWindow();
            IView source = null;
            CitationEventArgs args = null;
            notifier.OnShepardizeEventHandler += (sender, v, e) => { source = v; args = e; };

            notifier.Shepardize(new Context(), view, Document, DocumentOperation.Shepardize, null);

            Assert.Same(view, source);
            Assert.False(args.IsDTCitation);
            Assert.Equal(2, args.Context.Citations.Count);
        }
    }
}
