namespace Telbeno.Lmo.ClientNotifier.Tests
{
    using System;
    using System.Collections.Generic;
    using Telbeno.Lmo.Client;
    using Telbeno.Lmo.CommunicationModel;
    using Xunit;

    /// <summary>
    /// What the pane reports reaches the add-in as events
    /// </summary>
    public class EventTests
    {
        /// <summary>
        /// Each report of the pane raises its event with its arguments
        /// </summary>
        [Fact]
        public void PaneReportsRaiseTheirEvents()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe") { ForeGroundWindow = new IntPtr(42) };
            var tab = Guid.NewGuid();
            var cite = new Citation();
            var raised = new List<object>();
            notifier.OnIndicateCitation += c => raised.Add(c);
            notifier.OnUndoIndicateCitation += () => raised.Add("UndoIndicateCitation");
            notifier.OnCloseCustomTaskPane += () => raised.Add("CloseCustomTaskPane");
            notifier.OnInsertCitation += () => raised.Add("InsertCitation");
            notifier.OnTabChanged += (url, id) => raised.Add("TabChanged " + url + " " + id);
            notifier.OnUpdateTheme += () => raised.Add("UpdateTheme");
            notifier.OnUrlChanged += (url, id) => raised.Add("UrlChanged " + url + " " + id);
            notifier.OnValidationTabClosed += () => raised.Add("ValidationTabClosed");
            notifier.TabCountChanged += count => raised.Add(count);

            notifier.ExecuteIndicateCitation(cite);
            notifier.ExecuteUndoIndicateCitation();
            notifier.ExecuteCloseCustomTaskPane();
            notifier.ExecuteInsertCitation();
            notifier.ExecuteTabChanged("http://localhost/a", tab);
            notifier.ExecuteUpdateTheme();
            notifier.ExecuteUrlChanged("http://localhost/b", tab);
            notifier.ExecuteValidationTabClosed();
            notifier.ExecuteOnTabCountChanged(3);

            var expected = new object[]
            {
                cite, "UndoIndicateCitation", "CloseCustomTaskPane", "InsertCitation", "TabChanged http://localhost/a " + tab,
                "UpdateTheme", "UrlChanged http://localhost/b " + tab, "ValidationTabClosed", 3
            };
            Assert.Equal(expected, raised);
            Assert.Equal(42, notifier.ExecuteGetForeGroundWindowHandle());
        }

        /// <summary>
        /// The pinned item reports raise their events with the document, the send option and the count
        /// </summary>
        [Fact]
        public void PinnedItemReportsRaiseTheirEvents()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var doc = Guid.NewGuid();
            var raised = new List<string>();
            EventHandler<PinnedItemEventArgs> record = (sender, e) => raised.Add(e.DocId + " " + e.SendOption + " " + e.Count);
            notifier.OnPinnedItemsClosed += record;
            notifier.PinnedItemCountChanged += record;
            notifier.SendMailOptionChanged += record;
            notifier.EmbedPinnedItemsCompose += record;
            notifier.GetPinnedItemCount += id => raised.Add(id.ToString());

            notifier.ExecuteClosePinnedItemsTab(2);
            notifier.ExecuteOnPinnedItemCountChanged(5);
            notifier.ExecuteOnGetPinnedItemCount(doc);
            notifier.ExecuteOnSendMailOptionChanged("Link");
            notifier.ExecuteEmbedPinnedItems(doc, "Attach");

            var expected = new[]
            {
                Guid.Empty + " Do not include these items 2", Guid.Empty + " Do not include these items 5", doc.ToString(),
                Guid.Empty + " Link 0", doc + " Attach 0"
            };
            Assert.Equal(expected, raised);
        }

        /// <summary>
        /// The undo operations raise their events, UndoShepardize with its source view
        /// </summary>
        [Fact]
        public void UndoOperationsRaiseTheirEvents()
        {
            var notifier = new LeftPaneNotifier(IntPtr.Zero, "pipe");
            var view = new OfficeWindow();
            var raised = new List<object>();
            notifier.OnUndoAnalyzeEventHandler += sender => raised.Add("UndoAnalyze");
            notifier.OnUndoAnalyzeEntitiesEventHandler += sender => raised.Add("UndoAnalyzeEntities");
            notifier.OnUndoShepardizeEventHandler += (sender, source, args) => raised.Add(source);

            notifier.UndoAnalyze();
            notifier.UndoAnalyzeEntities();
            notifier.UndoShepardize(view, "input");

            Assert.Equal(new object[] { "UndoAnalyze", "UndoAnalyzeEntities", view }, raised);
        }
    }
}
