using System;
using System.IO;
using System.Text;

namespace RENVAREN.Util
{
    /// <summary>
    /// Class to form simple documents with HTML syntax.
    /// </summary>
    public class Html
    {
        private string mTitle;
        private StringBuilder mBody;
        private StringBuilder mCss;

        /// <summary>
        /// Setup blank html document
        /// </summary>
        public Html()
        {
            mBody = new StringBuilder();
            mCss = new StringBuilder();
            // "Report" is the title when none is set.
            mTitle = "Report";
        }

        /// <summary>
        /// Get or set the body of the html document
        /// </summary>
        public string Body
        {
            get { return mBody.ToString(); }
            // The setter replaces the whole body. The value is not escaped.
            set { mBody = new StringBuilder(value); }
        }

        /// <summary>
        /// Get or set the style sheets of the html document
        /// </summary>
        public string CSS
        {
            get { return mCss.ToString(); }
            // Replaces all caller CSS. It is written into its own style block only when non-empty.
            set { mCss = new StringBuilder(value); }
        }

        /// <summary>
        /// Get or set the title of the html document
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            // The title is escaped once when it is set, and the getter returns that escaped form.
            // A title starting with "@" is stored raw without the "@".
            set { mTitle = CheckText(value); }
        }

        /// <summary>
        /// Add the text contained within the specified tags
        /// </summary>
        public void Text(string tag, string text)
        {
            // Only text goes through CheckText. The tag is inserted as given.
            mBody.Append(string.Format("<{0}>{1}</{0}>" + Environment.NewLine, tag, CheckText(text)));
        }

        /// <summary>
        /// Add the specified raw html to the document
        /// </summary>
        public void Raw(string rawHtml)
        {
            // Bypasses CheckText entirely, so the text is appended exactly as passed.
            mBody.Append(rawHtml);
        }

        /// <summary>
        /// Make a link with the specified text
        /// </summary>
        public void Link(string text, string link)
        {
            // Only the link text is escaped. The link is inserted as given.
            mBody.Append(string.Format("<a href=\"{0}\">{1}</a>" + Environment.NewLine, link, CheckText(text)));
        }

        /// <summary>
        /// Make a text item with the specified tag and text
        /// </summary>
        public void LinkText(string tag, string text, string link)
        {
            mBody.Append(string.Format("<{0}><a href=\"{1}\">{2}</a></{0}>" + Environment.NewLine, tag, link, CheckText(text)));
        }

        /// <summary>
        /// Add the specified anchor name to the file body
        /// </summary>
        public void Anchor(string name)
        {
            mBody.Append(string.Format("<a name=\"{0}\"></a>" + Environment.NewLine, CheckText(name)));
        }

        /// <summary>
        /// Add a horizontal line to split the output
        /// </summary>
        public void Line()
        {
            mBody.Append("<hr/>" + Environment.NewLine);
        }

        /// <summary>
        /// Simple carriage return in HTML style
        /// </summary>
        public void Break()
        {
            mBody.Append("<br/>" + Environment.NewLine);
        }

        /// <summary>
        /// Start building a table
        /// </summary>
        public void BeginTable()
        {
            mBody.Append("<table>" + Environment.NewLine);
        }

        /// <summary>
        /// Close a table that was previously opened
        /// </summary>
        public void EndTable()
        {
            mBody.Append("</table>" + Environment.NewLine);
        }

        /// <summary>
        /// Write a table row, with each element separated as a table data
        /// </summary>
        public void TableRow(params string[] rowData)
        {
            mBody.Append("\t<tr>" + Environment.NewLine);
            foreach (string data in rowData)
                mBody.Append(string.Format("\t\t<td>{0}</td>" + Environment.NewLine, CheckText(data)));
            mBody.Append("\t</tr>" + Environment.NewLine);
        }

        /// <summary>
        /// Write a table row, with each element are separated as a table data element.  Use the specified CSS class.
        /// </summary>
        public void TableRowCss(string cssClass, params string[] rowData)
        {
            // Unlike TableRow, no newline follows the opening tr. The class name is inserted
            // without escaping.
            mBody.Append("\t<tr class=\"" + cssClass + "\">");
            foreach (string data in rowData)
                mBody.Append(string.Format("\t\t<td>{0}</td>" + Environment.NewLine, CheckText(data)));
            mBody.Append("\t</tr>" + Environment.NewLine);
        }

        /// <summary>
        /// Write the HTML to a file.
        /// </summary>
        public void WriteFile(string path)
        {
            // The StreamWriter overwrites an existing file at path.
            StreamWriter sw = new StreamWriter(path);
            sw.Write(ToString());
            sw.Flush();
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Return the HTML document as a string
        /// </summary>
        public override string ToString()
        {
            StringBuilder outp = new StringBuilder();
            outp.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">" + Environment.NewLine);
            outp.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\">" + Environment.NewLine);
            outp.Append("<head>" + Environment.NewLine);
            // mTitle was already escaped by the Title setter, so it is appended directly.
            outp.Append("<title>" + mTitle + "</title>" + Environment.NewLine);
            if (mCss.Length > 0)
            {
                outp.Append("<style type='text/css'>" + Environment.NewLine);
                outp.Append(mCss.ToString() + Environment.NewLine);
                outp.Append("</style>" + Environment.NewLine);
            }
            // The fixed border rules come after any caller CSS. For rules of equal specificity
            // they take precedence.
            outp.Append("<style>" + Environment.NewLine);
            outp.Append("table, th, td {" + Environment.NewLine);
            outp.Append("border: 1px solid black;" + Environment.NewLine);
            outp.Append("border-collapse: collapse;" + Environment.NewLine);
            outp.Append("}" + Environment.NewLine);
            outp.Append("th, td {" + Environment.NewLine);
            outp.Append("padding: 5px;" + Environment.NewLine);
            outp.Append("}" + Environment.NewLine);
            outp.Append("</style>" + Environment.NewLine);
            outp.Append("</head>" + Environment.NewLine);
            outp.Append("<body>" + Environment.NewLine);
            outp.Append(mBody.ToString() + Environment.NewLine);
            outp.Append("</body>" + Environment.NewLine);
            outp.Append("</html>" + Environment.NewLine);

            return outp.ToString();
        }

        /// <summary>
        /// Internal method to assure HTML can be written correctly.
        /// </summary>
        private string CheckText(string text)
        {
            // A leading "@" marks the text as raw HTML: the "@" is dropped and nothing is escaped.
            // "@<b>x</b>" gives "<b>x</b>", and "a<b" gives "a&lt;b". Null text throws here.
            if (text.StartsWith("@"))
                return text.Substring(1);

            // "&" must be replaced first. Otherwise the "&" in "&lt;" and "&gt;" would turn into
            // "&amp;lt;".
            string outp = text.Replace("&", "&amp;");
            outp = outp.Replace("<", "&lt;");
            outp = outp.Replace(">", "&gt;");

            return outp;
        }

    } // Html
} // namespace
