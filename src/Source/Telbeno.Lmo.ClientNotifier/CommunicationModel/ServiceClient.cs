namespace Telbeno.Lmo.CommunicationModel
{
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Windows.Threading;
    using System.Xml.Linq;
    using Telbeno.Lmo.Common;

    /// <summary>
    /// Client of the citation service
    /// </summary>
    public static class ServiceClient
    {
        /// <summary>
        /// Gets or sets the address of the citation service
        /// </summary>
        public static string ServiceAddress { get; set; } = "http://localhost:8731/citations/";

        /// <summary>
        /// Posts the document to the citation service
        /// </summary>
        /// <param name="document">Document as XML</param>
        /// <param name="appId">Application identifier</param>
        /// <param name="jurisdictionId">Jurisdiction identifier</param>
        /// <param name="instrumentationContext">Instrumentation context of the call</param>
        /// <param name="dispatcher">Dispatcher of the caller</param>
        /// <param name="worker">Background Worker</param>
        /// <param name="dtCitesList">Document Tools citations as XML</param>
        /// <returns>Markup Xml containing citations, or "Cancel"</returns>
        public static string GetCitationService(string document, string appId, string jurisdictionId, string instrumentationContext, Dispatcher dispatcher, BackgroundWorker worker, string dtCitesList)
        {
            string citations;
            using (var client = new WebClient())
            {
                var values = new NameValueCollection
                {
                    { "document", document },
                    { "appId", appId },
                    { "jurisdictionId", jurisdictionId },
                    { "instrumentationContext", instrumentationContext },
                    { "dtCitations", dtCitesList }
                };
                citations = Encoding.UTF8.GetString(client.UploadValues(ServiceAddress, values));
            }

            if ((worker != null && worker.CancellationPending) || MarqueeProgressBarManager.CancelBackgroundOperations)
            {
                return "Cancel";
            }

            return citations;
        }

        /// <summary>
        /// Reads the citations markup into the context's citations
        /// </summary>
        /// <param name="citations">Markup Xml containing citations</param>
        /// <param name="context">Current Context</param>
        /// <param name="document">Current TelbenoDocument</param>
        /// <param name="dtCitesList">List of Documnet Tools citations</param>
        /// <returns>The context</returns>
        public static Context Analyze(string citations, Context context, TelbenoDocument document, List<DTCitations> dtCitesList)
        {
            context.Citations = XDocument.Parse(citations).Root.Elements("Citation").Select(cite => (ICitation)new Citation
            {
                CiteUrl = (string)cite.Attribute("CiteUrl"),
                Display = (string)cite.Attribute("Display"),
                Type = (string)cite.Attribute("Type")
            }).ToList();
            return context;
        }
    }
}
