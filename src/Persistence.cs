/*
 * Writes the sitemap text and the result tables out to streams supplied by the caller. Two methods
 * copy the text of a RichTextBox. The other three build a full HTML page in a StringBuilder from a
 * DataTable, HTML-encoding every title and cell value, and write it in one call. On success each
 * method closes the stream it was given, so the caller cannot reuse that stream. An IOException
 * raised inside a method comes out as a new IOException with no message, while other exceptions
 * pass through unchanged.
 */
using System.Text;
using System.IO;
using System.Net;
using System.Data;
using System.Windows.Forms;

namespace JalveBex
{
    public class Persistence
    {
        /// <summary>
        /// The constructor does nothing, since every method is static and keeps no state.
        /// </summary>
        public Persistence()
        {

        }

        public static void SaveMap(Stream myStream, RichTextBox map)
        {
            StreamWriter objWriter;
            try
            {
                objWriter = new StreamWriter(myStream);
                // Each line is written with the writer's newline and flushed right away. The
                // writer itself is never closed, so these flushes are what get the text out before
                // myStream is closed below.
                foreach (string line in map.Lines)
                {
                    objWriter.WriteLine(line);
                    objWriter.Flush();
                }
                myStream.Close();

            }
            catch (IOException i)
            {
                throw new IOException();
            }
        }

        public static void SaveGzip(Stream myStream, RichTextBox map)
        {
            try
            {
                // The whole text is encoded as ASCII, so any character outside that range is
                // written as '?'. The bytes go to the stream exactly as they are, with no
                // compression done here, so any gzip framing depends on the stream passed in.
                byte[] buf = Encoding.ASCII.GetBytes(map.Text);

                myStream.Write(buf, 0, buf.Length);
                myStream.Close();
            }
            catch (IOException i)
            {
                throw new IOException();
            }
        }

        public static void Export(Stream myStream, DataTable dGdResult, string title)
        {
            StreamWriter objWriter;
            try
            {
                // StreamWriter defaults to UTF-8, which matches the charset declared in the meta
                // tag below.
                objWriter = new StreamWriter(myStream);

                StringBuilder ret = new StringBuilder();
                ret.Append("<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\"></head>");
                ret.Append("<h3>" + WebUtility.HtmlEncode(title) + " </h3>");
                ret.Append("<h3>Report created by JalveBex.NET </h3>");
                ret.Append("<table border='1px'>");
                ret.Append("<tr>");
                // The header row has one bold, centred cell per column name, in column order.
                for (int j = 0; j < dGdResult.Columns.Count; j++)
                {
                    ret.Append("<td align='center'><b>" + WebUtility.HtmlEncode(dGdResult.Columns[j].ColumnName) + "</b></td>");
                }
                ret.Append("</tr>");
                for (int i = 0; i < dGdResult.Rows.Count; i++)
                {
                    ret.Append("<tr>");
                    DataRow dr = dGdResult.Rows[i];
                    // Cells are read by index over the row's own table columns, so each body row
                    // lines up with the header. DBNull values print as an empty string through
                    // ToString.
                    for (int j = 0; j < dr.Table.Columns.Count; j++)
                    {
                        ret.Append("<td align='left'>" + WebUtility.HtmlEncode(dr[j].ToString()) + "</td>");

                    }
                    ret.Append("</tr>");

                }
                ret.Append("</table>");
                ret.Append("</html>");

                objWriter.Write(ret.ToString());
                // Closing the writer flushes the page and also closes myStream.
                objWriter.Close();

            }
            catch (IOException i)
            {
                throw new IOException();
            }
        }

        public static void ExportOk(Stream myStream, DataTable dGdResult, string title)
        {
            StreamWriter objWriter;
            try
            {
                objWriter = new StreamWriter(myStream);

                StringBuilder ret = new StringBuilder();
                ret.Append("<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\"></head>");
                ret.Append("<h3>" + WebUtility.HtmlEncode(title) + " </h3>");
                ret.Append("<h3>Report created by JalveBex.NET </h3>");
                ret.Append("<table border='1px'>");
                ret.Append("<tr>");
                // Unlike Export, only one column is written, taken from the column named "loc".
                // The table must have that column, or the row indexer throws.
                ret.Append("<td align='center'><b>URLs</b></td>");
                ret.Append("</tr>");
                for (int i = 0; i < dGdResult.Rows.Count; i++)
                {
                    ret.Append("<tr>");
                    DataRow dr = dGdResult.Rows[i];
                    ret.Append("<td align='left'>" + WebUtility.HtmlEncode(dr["loc"].ToString()) + "</td>");
                    ret.Append("</tr>");

                }
                ret.Append("</table>");
                ret.Append("</html>");

                objWriter.Write(ret.ToString());
                objWriter.Close();

            }
            catch (IOException i)
            {
                throw new IOException();
            }
        }

        public static void EntryPage(Stream myStream, DataTable dGdResult, string title)
        {
            StreamWriter objWriter;
            try
            {
                objWriter = new StreamWriter(myStream);

                StringBuilder ret = new StringBuilder();
                ret.Append("<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\"></head>");
                ret.Append("<h3>" + WebUtility.HtmlEncode(title) + " </h3>");
                ret.Append("<H2>Entry page created by <a href=http://www.webindexer.example>JalveBex.NET</a> </H2>");
                ret.Append("<table border='1px'>");
                ret.Append("<tr>");
                ret.Append("<td align='center'><b>URLs</b></td>");
                ret.Append("</tr>");
                for (int i = 0; i < dGdResult.Rows.Count; i++)
                {
                    ret.Append("<tr>");
                    DataRow dr = dGdResult.Rows[i];
                    // The encoded value is used as both the href and the link text. HtmlEncode
                    // escapes double quotes, so a quote inside a URL cannot end the attribute
                    // early. For example, a&b becomes a&amp;b, which browsers decode back to a&b
                    // in the href.
                    string loc = WebUtility.HtmlEncode(dr["loc"].ToString());
                    ret.Append("<td align='left'><a href=\"" + loc + "\">" + loc + "</a></td>");
                    ret.Append("</tr>");

                }
                ret.Append("</table>");
                ret.Append("</html>");

                objWriter.Write(ret.ToString());
                objWriter.Close();

            }
            catch (IOException i)
            {
                throw new IOException();
            }
        }
    }





}
