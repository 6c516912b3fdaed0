namespace Telbeno.Lmo.Client
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using System.Xml.Serialization;
    using Telbeno.Lmo.CommunicationModel;
    using Telbeno.Lmo.Common;
    using Telbeno.Lmo.Helper;
    using Telbeno.Lmo.Logger;

    /// <summary>
    /// Contains parameters for the notifier
    /// </summary>
    public class LeftPaneNotifier : AbstractNotifier, ILeftPaneNotifier
    {
        /// <summary>
        /// Raised after IsEntityTagged is clicked
        /// </summary>
        public event Action<object, AnalyzeEventArgs> OnAnalyzeEventHandler;

        /// <summary>
        /// Raised after IsEntityTagged is unchecked
        /// </summary>
        public event Action<object> OnUndoAnalyzeEventHandler;

        /// <summary>
        /// Raised after IsEntityTagged is unchecked
        /// </summary>
        public event Action<object> OnUndoAnalyzeEntitiesEventHandler;

        /// <summary>
        /// Raised after Shepardize is clicked
        /// </summary>
        public event Action<object, IView, CitationEventArgs> OnShepardizeEventHandler;

        /// <summary>
        /// Raised after Shepardize is unchecked
        /// </summary>
        public event Action<object, IView, CitationEventArgs> OnUndoShepardizeEventHandler;

        /// <summary>
        /// Gets or sets the window that currently holds the focus
        /// </summary>
        public IntPtr ForeGroundWindow { get; set; }

        /// <summary>
        /// Gets or sets the Progress bar Object for current thread
        /// </summary>
        public ProgressBarManger PManager { get; set; }

        /// <summary>
        /// Gets or sets the dispatcher for current thread
        /// </summary>
        public Dispatcher DispatcherObject { get; set; }

        /// <summary>
        /// Gets or sets the LastDocumentOperation
        /// </summary>
        public DocumentOperation LastDocumentOperation { get; set; }

        /// <summary>
        /// Gets or sets the BackgroundWorkerEventID
        /// </summary>
        public Guid BackgroundEventId { get; set; }

        /// <summary>
        /// Gets or sets the ShepardizeEventID
        /// </summary>
        public Guid ShepardizeEventId { get; set; }

        /// <summary>
        /// Gets or sets the document properties object
        /// </summary>
        public DocumentProperties Document { get; set; }

        /// <summary>
        /// initializes a new instance of the LeftPaneNotifier class
        /// </summary>
        /// <param name="parent">Custom Pane Window Handle</param>
        /// <param name="pipeName">PipeName</param>
        public LeftPaneNotifier(IntPtr parent, string pipeName)
        {
            // This constructor sets CustomPaneHandle directly but leaves Document unset, so
            // Document stays null until it is assigned.
            AppId = "1";
            CustomPaneHandle = parent;
            PipeName = pipeName;
            ForeGroundWindow = IntPtr.Zero;
            PManager = new ProgressBarManger();
            // Dispatcher.CurrentDispatcher belongs to the thread running the constructor, and one
            // is created if that thread has none. Construct on the UI thread so that
            // WaitWithPumping pumps the right dispatcher.
            DispatcherObject = Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// initializes a new instance of the LeftPaneNotifier class
        /// </summary>
        /// <param name="window">OfficeWindow</param>
        /// <param name="pipeName">PipeName</param>
        public LeftPaneNotifier(IOfficeWindow window, string pipeName)
        {
            // This constructor never assigns CustomPaneHandle. Pane calls go to the base value
            // until CreateWindow or the interface setter supplies a handle.
            AppId = "1";
            // With a null window, Context keeps its base value and no exception is thrown.
            if (window != null)
            {
                Context = window.Context;
            }

            PipeName = pipeName;
            ForeGroundWindow = IntPtr.Zero;
            PManager = new ProgressBarManger();
            DispatcherObject = Dispatcher.CurrentDispatcher;

            // Only this constructor creates a DocumentProperties instance.
            InitDocumentObject();
        }

        /// <summary>
        /// Initializes the document object
        /// </summary>
        private void InitDocumentObject()
        {
            Document = new DocumentProperties();
        }

        /// <summary>
        /// Invokes method for logging Analytics Event Data
        /// </summary>
        /// <param name="searchTerm">Search Term</param>
        /// <param name="citationLink">Citation Link</param>
        /// <param name="docToolsId">DocToolsID</param>
        public void LogGetDocumentEvent(string searchTerm, string citationLink, Guid docToolsId)
        {
            // This blocks the caller until the pane has handled the logging call.
            this.ExecuteSynchronous(CustomPaneHandle, "ExecuteLogGetDocumentEvent", null, new object[] { searchTerm, citationLink, docToolsId });
        }

        /// <summary>
        /// Invokes method for logging Document tools Event Data
        /// </summary>
        /// <param name="eventName">Document Operation Name</param>
        /// <param name="guid">Document ToolsID</param>
        public void DocumentToolsEvent(DocumentOperation eventName, Guid guid)
        {
            this.ExecuteSynchronous(CustomPaneHandle, "ExecuteLogDocumentToolsEvent", null, new object[] { eventName, guid });
        }

        /// <summary>
        /// Invokes Analysis with specified context and document
        /// </summary>
        /// <param name="context">Current Context</param>
        /// <param name="document">Current TelbenoDocument</param>
        /// <param name="worker">Background Worker</param>
        /// <param name="dtCitesList">List of Collated Documnet Tools citations</param>
        public void Analyze(Context context, TelbenoDocument document, BackgroundWorker worker, List<DTCitations> dtCitesList = null)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            // Citation offsets have to be set on the incoming context before the citations are
            // fetched.
            context.InitCitationRangeOffsets(document.RangeOffsets);
            string strDTCites = null;

            if (dtCitesList != null)
            {
                IsCancelClicked = false;
                var serializer = new StringBuilder();
                using (var writer = new StringWriter(serializer))
                {
                    // The serializer is built from the runtime list type. StringWriter reports
                    // UTF-16, so the XML declaration says utf-16 whatever the receiver expects.
                    var documentToolsCitationsSerializer = new XmlSerializer(dtCitesList.GetType());
                    documentToolsCitationsSerializer.Serialize(writer, dtCitesList);
                }

                // The writer has been disposed, but the StringBuilder still holds the full XML.
                strDTCites = serializer.ToString();
            }

            string citations = GetCitations(document.CustomXml, DocumentOperation.None, worker, strDTCites);
            // On cancel nothing further happens: no analysis, no pane update and no event.
            // IsCancelClicked is the only signal the caller gets.
            if (citations.Equals("Cancel"))
            {
                IsCancelClicked = true;
                return;
            }

            // The parameter now points at the context the service returned. The caller's own
            // variable still holds the object it passed in, so callers see the result only through
            // the pane update and the event args.
            context = ServiceClient.Analyze(citations, context, document, dtCitesList);
            // Entity offsets are set on the returned context, after analysis, and before the pane
            // or any handler sees it.
            context.InitEntitiesRangeOffsets(document.RangeOffsets);
            Execute(CustomPaneHandle, "ExecuteContextChanged", null, new object[] { context });
            if (OnAnalyzeEventHandler != null)
            {
                // IsDTCitation is true for any non-null list, even an empty one, because an empty
                // list still serializes to a non-empty root element.
                OnAnalyzeEventHandler(this, new AnalyzeEventArgs()
                {
                    Context = context,
                    IsDTCitation = !string.IsNullOrEmpty(strDTCites)
                });
            }
        }

        /// <summary>
        /// Apply undo shepardize to the window
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="input">input</param>
        public void UndoShepardize(IView source, string input)
        {
            if (OnUndoShepardizeEventHandler != null)
            {
                // Handlers receive null event args here and must not dereference them.
                OnUndoShepardizeEventHandler(this, source, null);
            }
        }

        /// <summary>
        /// Invokes Shepardize with specified context and document
        /// </summary>
        /// <param name="context">Current Context</param>
        /// <param name="source">View where this method is called from</param>
        /// <param name="document">Current TelbenoDocument</param>
        /// <param name="operation">Document Operation</param>
        /// <param name="worker">Background Worker</param>
        /// <param name="dtCitesList">List of Collated Documnet Tools citations</param>
        public void Shepardize(Context context, IView source, TelbenoDocument document, DocumentOperation operation, BackgroundWorker worker, List<DTCitations> dtCitesList = null)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            IsCancelClicked = false;
            CitationEventArgs args = new CitationEventArgs();
            // This runs after IsCancelClicked is cleared, so an exception thrown here leaves the
            // flag false.
            context.InitCitationRangeOffsets(document.RangeOffsets);
            string strDTCites = null;

            if (dtCitesList != null)
            {
                var serializer = new StringBuilder();
                using (var writer = new StringWriter(serializer))
                {
                    var documentToolsCitationsSerializer = new XmlSerializer(dtCitesList.GetType());
                    documentToolsCitationsSerializer.Serialize(writer, dtCitesList);
                }

                strDTCites = serializer.ToString();
                // The flag is set whenever a list was supplied, empty or not, which matches
                // Analyze.
                args.IsDTCitation = true;
            }

            string citations = GetCitations(document.CustomXml, operation, worker, strDTCites);
            // The cancel path here is the same as in Analyze. Context is left unchanged and
            // OnShepardizeEventHandler is not raised.
            if (citations.Equals("Cancel"))
            {
                IsCancelClicked = true;
                return;
            }

            // Just as in Analyze, the context handed to the pane and to handlers is the one
            // returned by the service, not the argument.
            context = ServiceClient.Analyze(citations, context, document, dtCitesList);
            Execute(CustomPaneHandle, "ExecuteContextChanged", null, new object[] { context });
            args.Context = context;
            if (OnShepardizeEventHandler != null)
            {
                OnShepardizeEventHandler(this, source, args);
            }
        }

        /// <summary>
        /// Apply context change event to the window
        /// </summary>
        /// <param name="context">LmoContext</param>
        public void ContextChanged(Context context)
        {
            Execute(CustomPaneHandle, "ExecuteContextChanged", null, new object[] { context });
        }

        /// <summary>
        /// Apply undo analyze event to the window
        /// </summary>
        public void UndoAnalyzeEntities()
        {
            if (OnUndoAnalyzeEntitiesEventHandler != null)
            {
                OnUndoAnalyzeEntitiesEventHandler(this);
            }
        }

        /// <summary>
        /// Apply undo analyze event to the window
        /// </summary>
        public void UndoAnalyze()
        {
            if (OnUndoAnalyzeEventHandler != null)
            {
                OnUndoAnalyzeEventHandler(this);
            }
        }

        /// <summary>
        /// Executes Get Citations
        /// </summary>
        /// <param name="document">TelbenoDocument object</param>
        /// <param name="operation">DocumentOperation</param>
        /// <param name="worker">BackgroundWorker</param>
        /// <param name="dtCitesList">List of Documnet Tools citations</param>
        /// <returns>Markup Xml containing citations</returns>
        private string GetCitations(string document, DocumentOperation operation, BackgroundWorker worker, string dtCitesList = null)
        {
            object citations = null;

            // The timing covers the whole fetch, including the pipe call and the time spent
            // pumping the dispatcher, not just the service round trip.
            PerformanceTimer.ServiceStart = DateTime.Now;

            citations = this.ExecuteGetCitations(document, operation, worker, dtCitesList);

            PerformanceTimer.ServiceEnd = DateTime.Now;

            // A null result from the service is passed through as null, not turned into an empty
            // string.
            if (citations != null)
            {
                return citations.ToString();
            }

            return null;
        }

        /// <summary>
        /// ExecuteGetCitationService
        /// </summary>
        /// <param name="document">TelbenoDocument object</param>
        /// <param name="operation">DocumentOperation</param>
        /// <param name="worker">BackgroundWorker</param>
        /// <param name="dtCitesList">List of Documnet Tools citations</param>
        /// <returns>Granular Citations</returns>
        private string ExecuteGetCitations(string document, DocumentOperation operation, BackgroundWorker worker, string dtCitesList = null)
        {
            // Both flags are reset before the cancellation check, so a cancel left over from an
            // earlier run does not carry into this one.
            MarqueeProgressBarManager.CancelBackgroundOperations = false;
            MarqueeProgressBarManager.Status = "Enable";
            if (worker != null)
            {
                // Cancellation is checked only once, before the task starts. After that the worker
                // goes to the service, which decides for itself whether it can be stopped.
                // "Cancel" is the marker string that Analyze and Shepardize compare against.
                if (worker.CancellationPending)
                {
                    return "Cancel";
                }
            }

            // The service call runs on a pool thread so that WaitWithPumping can keep the calling
            // thread's dispatcher responsive.
            var result = Task.Factory.StartNew(() =>
                {
                    string citations = string.Empty;
                    try
                    {
                        // This pipe call blocks until the pane replies. Its result is passed to
                        // the citation service in string form.
                        var context = this.ExecuteSynchronous(CustomPaneHandle, "ExecuteGetCitationsInstrumentation", null, new object[] { document, operation, worker, dtCitesList });

                        // The jurisdiction is read from Preferences.Current when the task runs,
                        // not when the request was made.
                        citations = ServiceClient.GetCitationService(document, AppId, Preferences.Current.DefaultJurisdiction.JurisdictionId, context.ToString(), DispatcherObject, worker, dtCitesList);
                    }
                    catch (Exception e)
                    {
                        // The exception is logged on the pool thread and then rethrown, so it
                        // still faults the task and surfaces through WaitWithPumping.
                        AddInTrace.WriteException(e);
                        throw;
                    }

                    return citations;
                });

            // A fault in the citation task reaches the caller here, wrapped in an
            // AggregateException, before Result is read.
            WaitWithPumping(result);
            return result.Result;
        }

        /// <summary>
        /// Wait for a task while keeping DispatcherFrames pumping
        /// </summary>
        /// <param name="task">Task to do async operations</param>
        /// <exception cref="ArgumentNullException">Exception thrownwhen task is null</exception>
        private static void WaitWithPumping(Task task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            // A nested frame keeps this thread's dispatcher processing messages while the task
            // runs. A plain blocking wait would freeze the UI, and the task is handed
            // DispatcherObject, so any work it queues onto this dispatcher only gets to run
            // because the frame keeps pumping.
            var nestedFrame = new DispatcherFrame();
            // The continuation runs whether the task completes, faults or is cancelled, so the
            // frame always exits. It queues at Send priority, the highest, so the frame ends as
            // soon as the dispatcher reaches it.
            task.ContinueWith(_ => nestedFrame.Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() => nestedFrame.Continue = false)));
            // This blocks until Continue is set to false. Other queued UI work, including
            // re-entrant calls into this notifier, can run in the meantime.
            Dispatcher.PushFrame(nestedFrame);
            // The task is already finished by now, so this does not block. It exists to rethrow a
            // task failure as an AggregateException.
            task.Wait();
        }

        #region "Events for Client"

        /// <summary>
        /// Raised after ShowSingleCitedCase is clicked
        /// </summary>
        public event Action<ICitation> OnIndicateCitation;

        /// <summary>
        /// Raised after indicate citation is unchecked
        /// </summary>
        public event Action OnUndoIndicateCitation;

        /// <summary>
        /// Raised after left close custom task panel is clicked
        /// </summary>
        public event Action OnCloseCustomTaskPane;

        /// <summary>
        /// Raised after Insert button is clicked
        /// </summary>
        public event Action OnInsertCitation;

        /// <summary>
        /// Raised after left update theme is requested
        /// </summary>
        public event Action OnUpdateTheme;

        /// <summary>
        /// Raised after left panel tab change is requested
        /// </summary>
        public event Action<string, Guid> OnTabChanged;

        /// <summary>
        /// Raised after tab count is updated
        /// </summary>
        public event Action<int> TabCountChanged;

        /// <summary>
        /// Raised after url is changed
        /// </summary>
        public event Action<string, Guid> OnUrlChanged;

        /// <summary>
        /// Raised after the validation tab is closed
        /// </summary>
        public event Action OnValidationTabClosed;

        /// <summary>
        /// Executes IndicateCitation
        /// </summary>
        /// <param name="cite">Citation object</param>
        public void ExecuteIndicateCitation(ICitation cite)
        {
            if (OnIndicateCitation != null)
            {
                OnIndicateCitation(cite);
            }
        }

        /// <summary>
        /// Executes ShowProgressBarOnLeftPane
        /// </summary>
        public void ExecuteShowPrgressBarOnLeftPane()
        {
            this.PManager.ShowProgressControl(false);
        }

        /// <summary>
        /// Executes Hide Progress Bar On LeftPane
        /// </summary>
        public void ExecuteHideProgressBarOnLeftPane()
        {
            this.PManager.ClearProgressControl();
        }

        /// <summary>
        /// Executes UndoIndicateCitation
        /// </summary>
        public void ExecuteUndoIndicateCitation()
        {
            if (OnUndoIndicateCitation != null)
            {
                OnUndoIndicateCitation();
            }
        }

        /// <summary>
        /// Executes Left pane CloseCustomTaskPane
        /// </summary>
        public void ExecuteCloseCustomTaskPane()
        {
            if (OnCloseCustomTaskPane != null)
            {
                OnCloseCustomTaskPane();
            }
        }

        /// <summary>
        /// Executes Insert button click
        /// </summary>
        public void ExecuteInsertCitation()
        {
            if (OnInsertCitation != null)
            {
                OnInsertCitation();
            }
        }

        /// <summary>
        /// Executes left pane Tab changed event
        /// </summary>
        /// <param name="url">Tab Url</param>
        /// <param name="TabId">Tab identifier</param>
        public void ExecuteTabChanged(string url, Guid TabId)
        {
            if (OnTabChanged != null)
            {
                OnTabChanged(url, TabId);
            }
        }

        /// <summary>
        /// Executes left pane Update theme event
        /// </summary>
        public void ExecuteUpdateTheme()
        {
            if (OnUpdateTheme != null)
            {
                OnUpdateTheme();
            }
        }

        /// <summary>
        /// Executes left pane url changed event
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="TabId">Tab identifier</param>
        public void ExecuteUrlChanged(string url, Guid TabId)
        {
            if (OnUrlChanged != null)
            {
                OnUrlChanged(url, TabId);
            }
        }

        /// <summary>
        /// Executes left pane Validation fail event
        /// </summary>
        public void ExecuteValidationTabClosed()
        {
            if (OnValidationTabClosed != null)
            {
                OnValidationTabClosed();
            }
        }

        /// <summary>
        /// Invokes method for showing Pinned Items tab
        /// </summary>
        public void ShowPinnedItemList()
        {
           this.Execute(CustomPaneHandle, "ExecuteShowPinnedItemList", null, new object[] { true });
        }

        /// <summary>
        /// Invokes method for refreshing Browser Gadgets on RB pane
        /// </summary>
        /// <remarks>Invoked to Show and Hide Progress bar on RB</remarks>
        public void SyncBrowserGadgets()
        {
            this.Execute(CustomPaneHandle, "ExecuteSyncBrowserGadgets", null, new object[] { });
        }

        /// <summary>
        /// Invokes method for showning count of Pinned Items
        /// </summary>
        public void ShowPinnedItemCount()
        {
            this.Execute(CustomPaneHandle, "ExecuteShowPinnedItemCount", null, new object[] { });
        }

        /// <summary>
        /// Invokes method for closing Pinned Items tab
        /// </summary>
        public void ClosePinnedItemsTabRibbon()
        {
            this.Execute(CustomPaneHandle, "ExecuteClosePinnedItemsTabRibbon", null, new object[] { });
        }

        /// <summary>
        /// Raised when to close pinned item
        /// </summary>
        public event EventHandler<PinnedItemEventArgs> OnPinnedItemsClosed;

        /// <summary>
        /// Executes method for Closing Pinned Items Tab on left pane
        /// </summary>
        /// <param name="count">count pinned items</param>
        public void ExecuteClosePinnedItemsTab(int count)
        {
            if (OnPinnedItemsClosed != null)
            {
                // The id is the all-zero Guid and the option text is fixed, so only the count
                // comes from the caller.
                this.OnPinnedItemsClosed(this, new PinnedItemEventArgs(new System.Guid(), "Do not include these items", count));
            }
        }

        /// <summary>
        /// Raised when to PinnedItemCount changed
        /// </summary>
        public event EventHandler<PinnedItemEventArgs> PinnedItemCountChanged;

        /// <summary>
        /// Executes method for Opening Pinned Items Tab on left pane
        /// </summary>
        public void ExecuteOnPinnedItemCountChanged(int pinnedItemCount)
        {
            if (PinnedItemCountChanged != null)
            {
                // Same fixed id and option text as the close event; pinnedItemCount is the only
                // value passed through.
                this.PinnedItemCountChanged(this, new PinnedItemEventArgs(new System.Guid(), "Do not include these items", pinnedItemCount));
            }
        }

        /// <summary>
        /// Raised when  to get PinnedItemCount
        /// </summary>
        public event Action<System.Guid> GetPinnedItemCount;

        /// <summary>
        /// Executes method for Gettting PinnedItemCount
        /// </summary>
        public void ExecuteOnGetPinnedItemCount(Guid docId)
        {
            if (GetPinnedItemCount != null)
            {
                this.GetPinnedItemCount(docId);
            }
        }

        /// <summary>
        /// Raised when  to send EmailOption
        /// </summary>
        public event EventHandler<PinnedItemEventArgs> SendMailOptionChanged;

        /// <summary>
        /// Executes method for EmailSendOptionChanged
        /// </summary>
        public void ExecuteOnSendMailOptionChanged(string sendEmailOption)
        {
            if (SendMailOptionChanged != null)
            {
                // The count is always zero here; only the option string comes from the caller.
                this.SendMailOptionChanged(this, new PinnedItemEventArgs(new System.Guid(), sendEmailOption, 0));
            }
        }

        /// <summary>
        /// Raised when  to embed pinned items to compose email
        /// </summary>
        public event EventHandler<PinnedItemEventArgs> EmbedPinnedItemsCompose;

        /// <summary>
        /// Executes method for EmbedPinnedItemsCompose
        /// </summary>
        public void ExecuteEmbedPinnedItems(Guid docId, string sendOption)
        {
            if (EmbedPinnedItemsCompose != null)
            {
                this.EmbedPinnedItemsCompose(this, new PinnedItemEventArgs(docId, sendOption, 0));
            }
        }

        #endregion "Events for Client"

        #region "LmoForm Notifier Methods"

        /// <summary>
        /// Executes On Tab Count Changed.
        /// </summary>
        /// <param name="tabCount">Tab Count</param>
        public void ExecuteOnTabCountChanged(int tabCount)
        {
            if (TabCountChanged != null)
            {
                TabCountChanged(tabCount);
            }
        }

        /// <summary>
        /// Executes get ForeGroundWindow Handle method
        /// </summary>
        /// <returns>ForeGroundWindow handle</returns>
        public object ExecuteGetForeGroundWindowHandle()
        {
            //// Return the win 32iWindow.Handle in object format so that it can be serialized properly.
            return this.ForeGroundWindow.ToInt32();
        }
        #endregion

        #region "LeftPaneNotifier Methods"

        /// <summary>
        /// Creates a new LHo Form according to the application type
        /// </summary>
        /// <param name="parent">Custom Pane window handle</param>
        /// <param name="pipeName">Name of the pipe</param>
        /// <param name="appType">Application type</param>
        /// <returns>WPF Window Handle</returns>
        public IntPtr CreateWindow(IntPtr parent, string pipeName, ApplicationType appType)
        {
            CustomPaneHandle = parent;
            // CustomPaneHandle is assigned before the window is created, so every later Execute
            // call targets this pane. The returned handle is also kept as WpfHandle.
            WpfHandle = Mediator.GetWindow(parent, pipeName, appType);
            return WpfHandle;
        }

        /// <summary>
        /// Invokes Search method
        /// </summary>
        /// <param name="selectedText">Selected Text</param>
        /// <param name="selectedItem">Selected Menu Item</param>
        public void Search(string selectedText, string selectedItem)
        {
            this.Execute(CustomPaneHandle, "ExecuteSearch", null, new object[] { selectedText, selectedItem });
        }

        /// <summary>
        /// Invokes CloseAllTabs method
        /// </summary>
        public void CloseAllTabs()
        {
            this.Execute(CustomPaneHandle, "ExecuteCloseAllTabs", null, new object[] { });
        }

        /// <summary>
        /// Invokes Suggest method
        /// </summary>
        /// <param name="selectedText">Selected Text</param>
        public void Suggest(string selectedText)
        {
            // The pane is always asked for contextual results from this entry point.
            bool IsContextualResult = true;
            this.Execute(CustomPaneHandle, "ExecuteSuggest", null, new object[] { selectedText, IsContextualResult });
        }

        /// <summary>
        /// Invokes ShowPrecedents method
        /// </summary>
        /// <param name="selectedPara">Selected Paragraph</param>
        /// <param name="searchCriteria">Search Parameters</param>
        public void ShowPrecedents(string selectedPara, PrecedentSearchCriteria searchCriteria)
        {
            this.Execute(CustomPaneHandle, "ExecuteShowPrecedents", null, new object[] { selectedPara, searchCriteria });
        }

        /// <summary>
        /// Invokes UndoShowCitedCases method
        /// </summary>
        public void UndoShowCitedCases()
        {
            this.Execute(CustomPaneHandle, "ExecuteUndoShowCitedCases", null, new object[] { });
        }

        /// <summary>
        /// Invokes ShowShepardReports method
        /// </summary>
        /// <param name="selectedCitation">Selected Citation</param>
        /// <param name="context">Current Context</param>
        public void ShowShepardReports(ICitation selectedCitation, Context context)
        {
            this.Execute(CustomPaneHandle, "ExecuteShowShepardReports", null, new object[] { selectedCitation, context });
        }

        /// <summary>
        /// Invokes ShowSingleCitedCase method
        /// </summary>
        /// <param name="selectedCitation">Cited Case national Cite</param>
        public void ShowSingleCitedCase(ICitation selectedCitation)
        {
            // The check comes before the citation's members are read, so a null citation is
            // reported as ArgumentNullException rather than NullReferenceException.
            if (selectedCitation == null)
            {
                throw new ArgumentNullException("selectedCitation");
            }

            this.ShowGenericUrl(selectedCitation.CiteUrl, selectedCitation.Display, selectedCitation.Type);
        }

        /// <summary>
        /// Invokes ShowGenericUrl method
        /// </summary>
        /// <param name="url">Cited Case url</param>
        /// <param name="tabName">Tab Name</param>
        /// <param name="type">Type of Url being opened either a case or statute</param>
        public void ShowGenericUrl(string url, string tabName, string type)
        {
            this.Execute(CustomPaneHandle, "ExecuteShowGenericUrl", null, new object[] { url, tabName, type });
        }

        /// <summary>
        /// Invokes ShowCitedCases method
        /// </summary>
        /// <param name="selectedCitation">Selected Citation</param>
        /// <param name="pageNumber">Next Shepards page number</param>
        /// <param name="context">Current Context</param>
        /// <param name="totalNumber">Total number of shepards results</param>
        public void ShowCitedCases(ICitation selectedCitation, int pageNumber, Context context, int totalNumber)
        {
            // Local handlers are raised before the pane call, so they see the citation before the
            // cited-cases view is requested. Only the citation, page number and total are sent to
            // the pane.
            if (OnIndicateCitation != null)
            {
                OnIndicateCitation(selectedCitation);
            }

            this.Execute(CustomPaneHandle, "ExecuteShowCitedCases", null, new object[] { selectedCitation, pageNumber, totalNumber });
        }

        /// <summary>
        /// Invokes ShowEntityData method
        /// </summary>
        /// <param name="selectedEntity">Depo or Case Selected</param>
        /// <param name="context">COntext objet</param>
        public void ShowEntityData(Entity selectedEntity, Context context)
        {
            this.Execute(CustomPaneHandle, "ExecuteShowEntityData", null, new object[] { selectedEntity, context });
        }

        /// <summary>
        /// Invokes ShowSharepointSite method
        /// </summary>
        public void ShowSharepointSite()
        {
            this.Execute(CustomPaneHandle, "ExecuteShowSharepointSite", null, new object[] { });
        }

        /// <summary>
        /// Invokes SetDocumentId method
        /// </summary>
        /// <param name="value">Document unique identifier</param>
        /// <param name="appType">Application type</param>
        public void SetDocumentId(Guid value, OfficeAppType appType)
        {
            this.Execute(CustomPaneHandle, "ExecuteSetDocumentID", null, new object[] { value, appType });
        }

        /// <summary>
        /// Invokes SetDocumentProperties method
        /// </summary>
        /// <param name="properties">Document Properties object</param>
        public void SetDocumentProperties(DocumentProperties properties)
        {
            this.Execute(CustomPaneHandle, "ExecuteSetDocumentProperties", null, new object[] { properties });
        }

        /// <summary>
        /// Invokes methods synchronously and waits for the execution to be completed
        /// </summary>
        /// <param name="handle">ClientWindow Handle</param>
        /// <param name="methodName">Name of the method to be executed</param>
        /// <param name="source">Source window</param>
        /// <param name="args">Arguments for the method</param>
        /// <returns>Output of the invoked method</returns>
        public object ExecuteSynchronous(IntPtr handle, string methodName, object source, object[] args)
        {
            // Every synchronous call goes over the pipe named at construction, whatever handle is
            // passed in.
            return Mediator.ExecuteSynchronous(handle, methodName, source, args, this.PipeName);
        }

        /// <summary>
        /// Show Progress Bar On Right Pane
        /// </summary>
        /// <param name="type">Type of call being made</param>
        public void ShowMarqueeProgressBarOnRightPane(string type)
        {
            this.Execute(CustomPaneHandle, "ExecuteMarqueeShowProgressBarOnRightPane", null, new object[] { type });
        }

        /// <summary>
        /// Show Undo Progress Bar On Right Pane
        /// </summary>
        public void ShowUndoMarqueeProgressBarOnRightPane()
        {
            this.Execute(CustomPaneHandle, "ExecuteUndoMarqueeShowProgressBarOnRightPane", null, new object[] { });
        }

        /// <summary>
        /// Hide Progress Bar On Right Pane
        /// </summary>
        public void HideMarqueeProgressBarOnRightPane()
        {
            this.Execute(CustomPaneHandle, "ExecuteMarqueeHideProgressBarOnRightPane", null, new object[] { });
        }

        /// <summary>
        /// Hides Undo Progress Bar On Right Pane
        /// </summary>
        public void HideUndoMarqueeProgressBarOnRightPane()
        {
            this.Execute(CustomPaneHandle, "ExecuteUndoMarqueeHideProgressBarOnRightPane", null, new object[] { });
        }

        /// <summary>
        /// Disable Cancel right RB
        /// </summary>
        public void DisableCancelOnRightPane()
        {
            this.Execute(CustomPaneHandle, "ExecuteDisableCancelOnRightPane", null, new object[] { });
        }

        /// <summary>
        /// Open Link On Right Pane
        /// </summary>
        /// <param name="link">Browser Url</param>
        public void OpenLinkOnRightPane(string link)
        {
            this.Execute(CustomPaneHandle, "ExecuteOpenLinkOnRightPane", null, new object[] { link });
        }

        /// <summary>
        /// Entity Pressed
        /// </summary>
        /// <param name="entity">Entity Name</param>
        /// <param name="entityType">Entity Type</param>
        public void EntityClick(string entity, string entityType)
        {
            this.Execute(CustomPaneHandle, "ExecuteEntityClick", null, new object[] { entity, entityType });
        }

        /// <summary>
        /// Execute Broadcast RB event on RB load complete
        /// </summary>
        public void ExecuteBroadCastRBLoadComplete()
        {
            this.Execute(CustomPaneHandle, "ExecuteBroadCastRBLoadComplete", null, new object[] { });
        }

        /// <summary>
        /// Check if progress bar is open on RB
        /// </summary>
        /// <returns>True or false</returns>
        public bool CheckProgressBarWindowOpen()
        {
            var output = this.ExecuteSynchronous(CustomPaneHandle, "ExecuteCheckProgressBarWindowOpen", null, new object[] { });
            // The reply must be a boxed bool. A null reply throws NullReferenceException, and any
            // other type throws InvalidCastException.
            return (bool)output;
        }
        #endregion

        #region "Explicit Implementation for interface ILeftPaneNotifier"

        /// <summary>
        /// Gets or sets AppId
        /// </summary>
        string ILeftPaneNotifier.AppId
        {
            get
            {
                // The explicit interface members forward to the base, so the interface and the
                // class always share one stored value.
                return base.AppId;
            }

            set
            {
                base.AppId = value;
            }
        }

        /// <summary>
        /// Gets or sets a Boolean value indicating whether cancel is clicked during get citations
        /// </summary>
        bool ILeftPaneNotifier.IsCancelClicked
        {
            get
            {
                return base.IsCancelClicked;
            }

            set
            {
                base.IsCancelClicked = value;
            }
        }

        /// <summary>
        /// Gets or sets the LmoContext
        /// </summary>
        Context ILeftPaneNotifier.Context
        {
            get
            {
                return base.Context;
            }

            set
            {
                base.Context = value;
            }
        }

        /// <summary>
        /// Gets or sets the CustomPaneHandle
        /// </summary>
        IntPtr ILeftPaneNotifier.CustomPaneHandle
        {
            get
            {
                return base.CustomPaneHandle;
            }

            set
            {
                base.CustomPaneHandle = value;
            }
        }

        /// <summary>
        /// Gets or sets the WpfHandle
        /// </summary>
        IntPtr ILeftPaneNotifier.WpfHandle
        {
            get
            {
                return base.WpfHandle;
            }

            set
            {
                base.WpfHandle = value;
            }
        }
        #endregion
    }
}
