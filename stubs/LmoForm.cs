//// Stand-in for the research pane window LmoForm, which is WPF in the product and does not run under Mono.
//// It records each call it gets, by name and arguments, in the order received, and answers the queries from that record.
namespace Telbeno.Lmo.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Threading;

    /// <summary>
    /// The research pane window
    /// </summary>
    public class LmoForm : DispatcherObject
    {
        /// <summary>
        /// The windows opened so far
        /// </summary>
        private static readonly List<LmoForm> Opened = new List<LmoForm>();

        /// <summary>
        /// The last handle given to a window
        /// </summary>
        private static int lastHandle;

        /// <summary>
        /// Initializes a new instance of the LmoForm class
        /// </summary>
        public LmoForm()
        {
            this.Handle = new IntPtr(Interlocked.Increment(ref lastHandle));
            this.Calls = new List<Tuple<string, object[]>>();
            lock (Opened)
            {
                Opened.Add(this);
            }
        }

        /// <summary>
        /// Gets the window's handle
        /// </summary>
        public IntPtr Handle { get; private set; }

        /// <summary>
        /// Gets the calls received, by name and arguments, in order
        /// </summary>
        public List<Tuple<string, object[]>> Calls { get; private set; }

        /// <summary>
        /// Finds an opened window by its handle
        /// </summary>
        /// <param name="handle">Window handle</param>
        /// <returns>The window, or null</returns>
        public static LmoForm FromHandle(IntPtr handle)
        {
            lock (Opened)
            {
                return Opened.Find(form => form.Handle == handle);
            }
        }

        /// <summary>
        /// Tells whether a right pane progress shown is not hidden since
        /// </summary>
        /// <returns>True or false</returns>
        public bool ExecuteCheckProgressBarWindowOpen()
        {
            this.Record(new object[0]);
            var last = this.Calls.FindLast(call => call.Item1.Contains("ProgressBarOnRightPane"));
            return last != null && last.Item1.Contains("Show");
        }

        /// <summary>
        /// Starts the instrumentation of a get citations call
        /// </summary>
        /// <returns>A new transaction identifier</returns>
        public object ExecuteGetCitationsInstrumentation(object document, object operation, object worker, object dtCitesList)
        {
            this.Record(new object[] { document, operation, worker, dtCitesList });
            return Guid.NewGuid();
        }

        /// <summary>
        /// Broadcasts that the pane has loaded
        /// </summary>
        public void ExecuteBroadCastRBLoadComplete()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Closes all tabs
        /// </summary>
        public void ExecuteCloseAllTabs()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Closes the pinned items tab
        /// </summary>
        public void ExecuteClosePinnedItemsTabRibbon()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Takes the document's new context
        /// </summary>
        public void ExecuteContextChanged(object context)
        {
            this.Record(new object[] { context });
        }

        /// <summary>
        /// Disables cancel on the right pane
        /// </summary>
        public void ExecuteDisableCancelOnRightPane()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Shows a clicked entity
        /// </summary>
        public void ExecuteEntityClick(object entity, object entityType)
        {
            this.Record(new object[] { entity, entityType });
        }

        /// <summary>
        /// Hides the right pane's progress
        /// </summary>
        public void ExecuteMarqueeHideProgressBarOnRightPane()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Shows the right pane's progress
        /// </summary>
        public void ExecuteMarqueeShowProgressBarOnRightPane(object type)
        {
            this.Record(new object[] { type });
        }

        /// <summary>
        /// Opens a link on the right pane
        /// </summary>
        public void ExecuteOpenLinkOnRightPane(object link)
        {
            this.Record(new object[] { link });
        }

        /// <summary>
        /// Searches for the selected text
        /// </summary>
        public void ExecuteSearch(object selectedText, object selectedItem)
        {
            this.Record(new object[] { selectedText, selectedItem });
        }

        /// <summary>
        /// Takes the document's identifier
        /// </summary>
        public void ExecuteSetDocumentID(object value, object appType)
        {
            this.Record(new object[] { value, appType });
        }

        /// <summary>
        /// Takes the document's properties
        /// </summary>
        public void ExecuteSetDocumentProperties(object properties)
        {
            this.Record(new object[] { properties });
        }

        /// <summary>
        /// Shows the cases that cite a citation
        /// </summary>
        public void ExecuteShowCitedCases(object selectedCitation, object pageNumber, object totalNumber)
        {
            this.Record(new object[] { selectedCitation, pageNumber, totalNumber });
        }

        /// <summary>
        /// Shows an entity's data
        /// </summary>
        public void ExecuteShowEntityData(object selectedEntity, object context)
        {
            this.Record(new object[] { selectedEntity, context });
        }

        /// <summary>
        /// Shows a url in a tab
        /// </summary>
        public void ExecuteShowGenericUrl(object url, object tabName, object type)
        {
            this.Record(new object[] { url, tabName, type });
        }

        /// <summary>
        /// Shows the count of pinned items
        /// </summary>
        public void ExecuteShowPinnedItemCount()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Shows the pinned items tab
        /// </summary>
        public void ExecuteShowPinnedItemList(object show)
        {
            this.Record(new object[] { show });
        }

        /// <summary>
        /// Shows the precedents of a paragraph
        /// </summary>
        public void ExecuteShowPrecedents(object selectedPara, object searchCriteria)
        {
            this.Record(new object[] { selectedPara, searchCriteria });
        }

        /// <summary>
        /// Shows the SharePoint site
        /// </summary>
        public void ExecuteShowSharepointSite()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Shows the Shepard's reports of a citation
        /// </summary>
        public void ExecuteShowShepardReports(object selectedCitation, object context)
        {
            this.Record(new object[] { selectedCitation, context });
        }

        /// <summary>
        /// Suggests research for the selected text
        /// </summary>
        public void ExecuteSuggest(object selectedText, object isContextualResult)
        {
            this.Record(new object[] { selectedText, isContextualResult });
        }

        /// <summary>
        /// Refreshes the browser gadgets
        /// </summary>
        public void ExecuteSyncBrowserGadgets()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Hides the right pane's undo progress
        /// </summary>
        public void ExecuteUndoMarqueeHideProgressBarOnRightPane()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Shows the right pane's undo progress
        /// </summary>
        public void ExecuteUndoMarqueeShowProgressBarOnRightPane()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Closes the cited cases
        /// </summary>
        public void ExecuteUndoShowCitedCases()
        {
            this.Record(new object[0]);
        }

        /// <summary>
        /// Logs a Document Tools event
        /// </summary>
        public void ExecuteLogDocumentToolsEvent(object eventName, object guid)
        {
            this.Record(new object[] { eventName, guid });
        }

        /// <summary>
        /// Logs a get document event
        /// </summary>
        public void ExecuteLogGetDocumentEvent(object searchTerm, object citationLink, object docToolsId)
        {
            this.Record(new object[] { searchTerm, citationLink, docToolsId });
        }

        /// <summary>
        /// Records a call
        /// </summary>
        /// <param name="args">Arguments of the call</param>
        /// <param name="name">Name of the call</param>
        private void Record(object[] args, [CallerMemberName] string name = null)
        {
            this.Calls.Add(Tuple.Create(name, args));
        }
    }
}
