/*
 * Crawls one page of a site and feeds what it finds into stacks shared with other Processor
 * instances. ProcessLink fetches the page and files its URL as OK or failed by response code. It
 * then pulls every anchor href out of the HTML with a regular expression, drops mail and script
 * links, and sets filtered ones aside. Links that start with "/", start with "../", are bare
 * names, or are absolute with the same root become absolute URLs and are pushed onto the to-do
 * stack unless already queued or processed. The static threadCount is decremented when each run
 * ends, after which the running thread is aborted, so ProcessLink must be the last thing run on
 * its thread.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;


namespace JalveBex
{

    /// <summary>
    /// Process class that builds the sitemap.
    /// </summary>
    public class Processor
    {
        /// <summary>
        /// This counter is shared across all instances. It is decremented atomically in
        /// ProcessLink's finally block, so it drops by one for each finished page whatever the
        /// outcome.
        /// </summary>
        public static long threadCount = 0;
        private string m_URL;
        /// <summary>
        /// These stacks are shared by reference with the caller and with other instances.
        /// Duplicates are kept out only by Contains checks made before each Push.
        /// </summary>
        private Stack m_ProcessedURLs;
        private Stack m_URLsToProcess;
        private Stack m_FailedURLs;
        private Stack m_OkURLs;
        private int m_timeout;
        private Stack m_filtered;
        /// <summary>
        /// Holds substrings; any link containing one of them is set aside instead of being queued.
        /// </summary>
        private ArrayList m_filters;
        private bool m_redirect;
        /// <summary>
        /// Instantiates a new Processor instance that will
        /// process the passed in URL for links.
        /// </summary>
        public Processor(string URL, int apptimeout, bool redirect, ref Stack ProcessedURLs, ref Stack URLSToProcess, ref Stack FailedURLs, ref Stack OkURLs, ref Stack Filtered, ArrayList filters)
        {
            // The stacks are stored as references, so pushes made here are seen by whoever created
            // them. The ref modifiers do not change that.
            m_URL = URL;
            m_ProcessedURLs = ProcessedURLs;
            m_URLsToProcess = URLSToProcess;
            m_FailedURLs = FailedURLs;
            m_OkURLs = OkURLs;
            m_timeout = apptimeout;
            m_filtered = Filtered;
            m_filters = filters;
            m_redirect = redirect;

        }

        /// <summary>
        /// Leaves every field unset, so ProcessLink needs the other constructor.
        /// </summary>
        public Processor()
        {

        }


        public string generateUrlRootDir(string[] sarray, int i)
        {

            string result = "http:";
            for (int j = 1; j < sarray.Length - i; j++)
            {
                result = result + "/" + sarray[j];
            }
            return result;
        }

        public void ProcessLink()
        {
            try
            {
                // A malformed URL throws UriFormatException here, which sends m_URL to the failed
                // stack and skips the crawl.
                Uri objUri = new Uri(m_URL);
                // Authority includes any non-default port. The root is always built with http, so
                // https links on the same host do not match it below.
                string sRoot = "http://" + objUri.Authority;
                string urlp = m_URL;
                ArrayList res = new ArrayList();
                string[] sarray;
                // The query is removed and then one trailing slash, so the segments describe only
                // the path.
                if (urlp.IndexOf("?") != -1)
                {
                    urlp = urlp.Substring(0, urlp.IndexOf("?"));
                }

                if (urlp.LastIndexOf("/") == urlp.Length - 1)
                {
                    urlp = urlp.Substring(0, urlp.Length - 1);
                }
                sarray = urlp.Split('/');
                int n = sarray.Length;
                string baseurl;
                if (n != 3 && sarray[n - 1].IndexOf(".") != -1)
                {
                    for (int j = 0; j < n - 1; j++)
                    {
                        res.Add(sarray[j]);
                    }
                    sarray = new string[res.Count];
                    res.CopyTo(sarray);
                    res.Clear();
                    baseurl = generateUrlRootDir(sarray, 0);
                }
                else
                {
                    baseurl = urlp;
                }
                //If no trailing slash and no page name, add trailing slash.
                if (m_URL == baseurl) m_URL = m_URL + "/";

                //Read the current URL
                webprocess wp = new webprocess(m_timeout, m_redirect);
                string sHTML = wp.GetHTML(m_URL);
                // Only these two upper-case spellings are normalised. The regex below is case
                // sensitive, so other mixes such as "A Href" are not matched.
                sHTML = sHTML.Replace("A HREF", "a href");
                sHTML = sHTML.Replace("A href", "a href");

                //Check WebPage Status
                switch (wp.ResponseCode)
                {
                    // OK URLs are added once, while failures are pushed without a duplicate check.
                    // Links are extracted below whatever the status.
                    case (webprocess.ResponseCodes.OK):
                        if (!m_OkURLs.Contains(m_URL))
                        {
                            m_OkURLs.Push(m_URL);
                        }
                        break;

                    case (webprocess.ResponseCodes.FileNotFound):
                        m_FailedURLs.Push(m_URL);
                        break;

                    case (webprocess.ResponseCodes.TimedOut):
                        m_FailedURLs.Push(m_URL);
                        break;

                    case (webprocess.ResponseCodes.Other):
                        m_FailedURLs.Push(m_URL);
                        break;

                }

                // Captures the href value after an optional quote, up to the next quote, space or
                // '>'. For example, <a class="x" href='/docs/a.html'> yields /docs/a.html.
                string pattern = "<\\s*a\\s+[^>]*href\\s*=\\s*[\"']?([^\"' >]+)[\"' >]";
                Regex objPattern = new Regex(pattern, RegexOptions.Singleline);

                foreach (Match m in objPattern.Matches(sHTML))
                {
                    string sNext = m.Groups[1].Value;
                    //GET RID OF MAILTO (AND OTHER TYPES OF LINES)
                    if (!sNext.StartsWith("mailto") && !sNext.StartsWith("javascript") && !sNext.StartsWith("&#109;ailto") && !sNext.StartsWith(@"\"))
                    {
                        // Filtering sees the raw href, fragment included, before any rewriting.
                        if (!(tobeFiltered(sNext)))
                        {// If the url is filtered continue, else..follow the normal iteration
                            //GET RID OF ANCHORS
                            int hashtag = sNext.IndexOf("#", 0);

                            // The fragment is removed. A pure anchor such as "#top" becomes empty
                            // and later resolves to baseurl + "/".
                            if (hashtag != -1)
                            {
                                sNext = sNext.Substring(0, hashtag);
                            }

                            //SEE IF YOU NEED TO FIX UP ANY URLS

                            if (sNext.StartsWith("/"))
                            {
                                //FIX UP / AT END OF URLS
                                if (sNext == "/")
                                {
                                    // Links starting with "/" are resolved against the root: "/"
                                    // maps to the bare root, and "/x" to the root + "/x".
                                    sNext = sRoot;
                                }
                                else
                                {
                                    sNext = sRoot + sNext;
                                }

                                if (!m_URLsToProcess.Contains(sNext) && !m_ProcessedURLs.Contains(sNext))
                                {
                                    m_URLsToProcess.Push(sNext);
                                }
                            }
                            //FIX UP RELATIVE URLS
                            else if (sNext.StartsWith("../"))
                            {
                                // Counts every "../" occurrence and keeps the text after the last
                                // one in chek. For example, "../../img/a.png" gives count = 2 and
                                // chek = "img/a.png".
                                int count = 0;
                                string chek = sNext;
                                while (chek.IndexOf("../") != -1)
                                {
                                    int index = chek.IndexOf("../");
                                    int size = chek.Length;
                                    chek = chek.Substring(index + "../".Length, size - index - "../".Length);
                                    count++;
                                }
                                if (n - 3 > count)
                                {
                                    sNext = generateUrlRootDir(sarray, count) + "/" + chek;
                                    if (!m_URLsToProcess.Contains(sNext) && !m_ProcessedURLs.Contains(sNext))
                                    {
                                        m_URLsToProcess.Push(sNext);
                                    }

                                }
                                else
                                {
                                    if (!m_URLsToProcess.Contains(sRoot + "/" + chek) && !m_ProcessedURLs.Contains(sRoot + "/" + chek))
                                    {
                                        m_URLsToProcess.Push(sRoot + "/" + chek);
                                    }
                                }
                            }
                            else if (sNext.StartsWith(sRoot))
                            {
                                if (!m_URLsToProcess.Contains(sNext) && !m_ProcessedURLs.Contains(sNext))
                                {
                                    m_URLsToProcess.Push(sNext);
                                }
                            }
                            // For files with no prefix
                            else if (!sNext.StartsWith("http"))
                            {
                                sNext = baseurl + "/" + sNext;
                                if (!m_URLsToProcess.Contains(sNext) && !m_ProcessedURLs.Contains(sNext))
                                {
                                    m_URLsToProcess.Push(sNext);
                                }
                            }
                        }//End of filtering
                        else
                        {
                            // Filtered links are recorded once each and are never queued.
                            if (!m_filtered.Contains(sNext))
                            {
                                m_filtered.Push(sNext);
                            }

                        }
                    }
                }
            }
            catch (UriFormatException ufe)
            {
                //Unable to Process Link Found
                m_FailedURLs.Push(m_URL);
            }
            finally
            {
                // This runs on every exit, including exceptions other than UriFormatException, so
                // the counter still drops for a finished page. The thread is then aborted.
                Interlocked.Decrement(ref threadCount);
                Thread.CurrentThread.Abort();
            }
        }

        private bool tobeFiltered(string url)
        {
            //if the argument url is in the filter list' it means that this url
            //must be filtered by returning true (won't be processed)
            foreach (string s in m_filters)
            {
                // This is a plain substring match, so a filter "admin" also catches "/sysadmin/x",
                // and an empty filter string matches every URL.
                if (url.IndexOf(s) != -1)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
