namespace Telbeno.Lmo.ClientNotifier.Example
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using Telbeno.Lmo.Client;
    using Telbeno.Lmo.CommunicationModel;
    using Telbeno.Lmo.Stubs;

    /// <summary>
    /// Plays the Office add-in: its window and view, and the calls it makes through the notifier
    /// </summary>
    public class Program : IOfficeWindow, IView
    {
        /// <summary>
        /// Gets the window's context
        /// </summary>
        public Context Context { get; } = new Context();

        /// <summary>
        /// Starts the citation service stand-in, opens the pane and runs each operation once
        /// </summary>
        public static void Main()
        {
            using (new CitationService(ServiceClient.ServiceAddress))
            {
                var addIn = new Program();
                var notifier = new LeftPaneNotifier(addIn, "LmoPipe");
                notifier.OnAnalyzeEventHandler += (sender, e) => Print("event OnAnalyzeEventHandler IsDTCitation=" + e.IsDTCitation, Cites(e.Context));
                notifier.OnShepardizeEventHandler += (sender, view, e) => Print("event OnShepardizeEventHandler from " + view, Cites(e.Context));
                notifier.OnUndoAnalyzeEventHandler += sender => Print("event OnUndoAnalyzeEventHandler");
                notifier.OnIndicateCitation += cite => Print("event OnIndicateCitation", cite.Display);
                notifier.OnTabChanged += (url, id) => Print("event OnTabChanged", url, id);
                notifier.PinnedItemCountChanged += (sender, e) => Print("event PinnedItemCountChanged", e.Count);
                var pane = LmoForm.FromHandle(notifier.CreateWindow(new IntPtr(1), "LmoPipe", ApplicationType.Word));
                var document = new TelbenoDocument { CustomXml = "<document><p>Brown v. Board, 347 U.S. 483 (1954).</p><p>Claims under 42 U.S.C. 1983.</p></document>" };

                notifier.Search("due process", "Cases");
                notifier.Suggest("due process");
                notifier.ShowGenericUrl("http://localhost/help", "Help", "case");
                notifier.ShowMarqueeProgressBarOnRightPane("Analyze");
                Pump();
                Print("right pane progress open: " + notifier.CheckProgressBarWindowOpen());
                notifier.HideMarqueeProgressBarOnRightPane();
                notifier.ExecuteShowPrgressBarOnLeftPane();
                Print("left pane progress windows open: " + Application.OpenForms.Count);
                notifier.Analyze(addIn.Context, document, null);
                notifier.Shepardize(addIn.Context, addIn, document, DocumentOperation.Shepardize, null);
                notifier.ExecuteHideProgressBarOnLeftPane();
                Print("left pane progress windows open: " + Application.OpenForms.Count);
                notifier.ShowCitedCases(addIn.Context.Citations[0], 1, addIn.Context, 20);
                notifier.UndoAnalyze();
                notifier.LogGetDocumentEvent("due process", addIn.Context.Citations[0].CiteUrl, Guid.NewGuid());
                notifier.ExecuteOnPinnedItemCountChanged(3);
                notifier.ExecuteTabChanged("http://localhost/tab", Guid.NewGuid());
                Pump();
                foreach (var call in pane.Calls)
                {
                    Print("pane got " + call.Item1, call.Item2);
                }
            }
        }

        /// <summary>
        /// Runs the calls posted to the dispatcher, as the host's message loop would
        /// </summary>
        private static void Pump()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Lists a context's citations
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns>Each citation's display, type and link</returns>
        private static object[] Cites(Context context)
        {
            return context.Citations.Select(cite => cite.Display + " (" + cite.Type + ") " + cite.CiteUrl).ToArray();
        }

        /// <summary>
        /// Prints a line with its arguments
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="args">Arguments</param>
        private static void Print(string text, params object[] args)
        {
            Console.WriteLine(text + (args.Length > 0 ? ": " + string.Join(" | ", args) : string.Empty));
        }
    }
}
