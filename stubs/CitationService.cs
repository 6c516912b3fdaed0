//// Stand-in for the remote citation service, which can't be had here: an HTTP server on loopback.
//// It finds the citations in the posted document text, or resolves the posted Document Tools citations,
//// and answers with the citations markup: each citation's display text, link and type.
namespace Telbeno.Lmo.Stubs
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web;
    using System.Xml.Linq;

    /// <summary>
    /// The citation service
    /// </summary>
    public class CitationService : IDisposable
    {
        /// <summary>
        /// A case (347 U.S. 483, 5 F.3d 123) or statute (42 U.S.C. 1983) citation
        /// </summary>
        private static readonly Regex Cite = new Regex(@"\b\d+ (U\.S\.C\.|U\.S\.|S\. ?Ct\.|F\.(2d|3d|4th)?|F\. Supp\.( 2d| 3d)?) (§ ?)?\d+\b");

        /// <summary>
        /// The listener of the service
        /// </summary>
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// Initializes a new instance of the CitationService class and starts it
        /// </summary>
        /// <param name="address">Address to listen at, on loopback</param>
        public CitationService(string address)
        {
            this.listener.Prefixes.Add(address);
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops the service
        /// </summary>
        public void Dispose()
        {
            this.listener.Close();
        }

        /// <summary>
        /// Answers the requests until the service stops
        /// </summary>
        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext request;
                try
                {
                    request = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                string body;
                using (var reader = new StreamReader(request.Request.InputStream))
                {
                    body = reader.ReadToEnd();
                }

                var form = HttpUtility.ParseQueryString(body);
                var cites = string.IsNullOrEmpty(form["dtCitations"])
                    ? Cite.Matches(XDocument.Parse(form["document"]).Root.Value).Cast<Match>().Select(match => match.Value)
                    : XDocument.Parse(form["dtCitations"]).Descendants("Cite").Select(cite => cite.Value);
                var markup = new XElement("Citations", cites.Select(cite => new XElement(
                    "Citation",
                    new XAttribute("Display", cite),
                    new XAttribute("CiteUrl", request.Request.Url.GetLeftPart(UriPartial.Authority) + "/documents/" + Uri.EscapeDataString(cite)),
                    new XAttribute("Type", cite.Contains("U.S.C.") ? "statute" : "case"))));
                using (var writer = new StreamWriter(request.Response.OutputStream))
                {
                    writer.Write(markup.ToString());
                }
            }
        }
    }
}
