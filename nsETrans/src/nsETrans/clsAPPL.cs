/*
 * Helper methods for ASP.NET Web Forms pages. They build Literal and Image controls, find a
 * control by ID anywhere in the page tree, build application-relative URLs, read a text file under
 * the site root, reset session keys, and format file names and sizes for display. setErrorText
 * relies on getGlobalControl, which climbs to the top of the tree with getTopParent and then
 * searches down with getControl, so it finds the ErrorMessages label starting from any control.
 * baseUrl, getTextFromFile, resetSession and every method that calls them need a live HttpContext.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Globalization;

namespace nsETrans
{

    public class clsAPPL
    {

        //-----------------------------------------
        // Create a text cotrol for display on web page
        //-----------------------------------------
        public Literal getLiteral(string s)
        {
            Literal lit1 = new Literal();
            lit1.Text = s;
            return lit1;
        }

        //-------------------------------------------
        // Set error text on controlpage, control is an id
        //-------------------------------------------
        public void setErrorText(Control m, string errorTxt)
        {
            Label lErrorMess;
            string fejlT;
            string kilde;
            clsSTR clSTR = new clsSTR();
            // Returns quietly when nothing in the tree has the ID ErrorMessages, so the error text
            // is then dropped.
            lErrorMess = (Label)getGlobalControl(m, "ErrorMessages");
            if (lErrorMess == null) return;

            // Word is handed the ErrorSource paragraph markup: index 0 supplies the shown message,
            // and index 1 of the 'Kelda: ' form, cut again at </p>, supplies the source.
            fejlT = clSTR.Word(errorTxt, "<p class=\"ErrorSource\">", 0);

            kilde = clSTR.Word(errorTxt, "<p class=\"ErrorSource\">Kelda: ", 1);
            kilde = clSTR.Word(kilde, "</p>", 0);

            // The source goes inside an HTML comment, so it reaches the page markup without being
            // displayed.
            lErrorMess.Text = fejlT.Trim() + "<!-- Source=" + kilde.Trim() + "-->";
        }

        //---------------------------
        // Find a control on the master control page, control is the control.
        //---------------------------
        public Control getGlobalControl(Control m, string id)
        {
            return getControl(getTopParent(m), id);
        }

        //-------------------------------------
        // Get The controlpage, taht conatins id
        //------------------------------------
        public Control getTopParent(Control m)
        {
            Control c = m;
            // Follows Parent links until one is null, giving the root of the control tree that m
            // belongs to.
            for (; c.Parent != null; c = c.Parent)
            {
            }
            return c;
        }

        //--------------------------------------
        // Find contol on control page, control is the id
        //--------------------------------------

        public Control getControl(Control m, string id)
        {
            // Depth-first search. Each child is compared, then its own subtree is searched before
            // the next sibling, so the first match in tree order wins. m itself is never compared,
            // and a control without children returns null.
            if (!m.HasControls()) return null;
            for (int n = 0; n < m.Controls.Count; n++)
            {
                if (m.Controls[n].ID == id) return m.Controls[n];
                Control ctrl = getControl(m.Controls[n], id);
                if (ctrl != null) return ctrl;
            }
            return null;

        } //end of function getControl
          //---------------------------------------
          // Get base url to web app:
          //---------------------------------------
        public string baseUrl()
        {
            // ApplicationPath is "/" for a site-root app and like "/app" for a virtual directory.
            // The check turns both into a prefix ending in "/", "/" or "/app/", so callers can
            // append a relative path directly.
            string strBaseUrl = HttpContext.Current.Request.ApplicationPath;
            if (strBaseUrl.EndsWith("/")) return strBaseUrl;
            else return strBaseUrl + "/";
        } //end of function baseUrl

        public string getHOMEURL()
        {
            return baseUrl() + "default.aspx";
        }

        //----------------------------------------
        // Get text from file
        //----------------------------------------
        public string getTextFromFile(string fileName)
        {
            // The name is appended to the physical site root with a backslash, so it is relative
            // to the application folder and may name a subfolder.
            string strFileName = HttpContext.Current.Server.MapPath("~") + "\\" + fileName;

            System.IO.StreamReader sr;
            string line = "";
            string fields = null;
            try
            {
                // Encoding.Default reads the file in the system ANSI code page. If the file can't
                // be opened, the method returns a message string instead of throwing, and callers
                // receive it in place of the content.
                sr = new System.IO.StreamReader(strFileName, System.Text.Encoding.Default);
            }
            catch
            {
                return "File not found: " + fileName;
            }

            do
            {
                // Lines are rejoined with Environment.NewLine, and the first line seeds fields. An
                // empty file leaves fields null, so the method returns "". A trailing line break
                // is not kept.
                line = sr.ReadLine();
                if (fields == null)
                    fields = line;
                else if (line != null)
                    fields = fields + System.Environment.NewLine + line;
            } while (line != null);
            sr.Close();
            return fields ?? "";

        }

        //---------------------
        // Set emri initila values.
        //------------------------
        public void resetSession(HttpContext h)
        {
            // Every session key used here goes back to its start state. STAT_FROM and STAT_TO span
            // the current calendar year: year Y gives "Y.01.01" to "Y.12.31".
            h.Session["USER_TYPE"] = "";
            h.Session["ADMIN_TYPE"] = "";
            h.Session["ADMIN_EDIT"] = "";
            h.Session["LOGIN_IN_PROGRESS"] = false;
            h.Session["WEB_CONTENT"] = "[FRONTPAGE_NOT_LOGGED_IN]";
            h.Session["WEB_CONTENT_PARAM"] = "";
            h.Session["STAT_INOUT"] = "I";
            h.Session["STAT_FROM"] = System.DateTime.Now.Year.ToString() + ".01.01";
            h.Session["STAT_TO"] = System.DateTime.Now.Year.ToString() + ".12.31";

        }

        //--------------------------------
        // Check that val is a number
        //--------------------------------

        public bool isNumber(string val)
        {
            double result;
            // NumberStyles.Integer allows surrounding spaces and a leading sign but no decimal
            // point or group separators, so "-12" passes while "1.5" and "1,000" fail. Parsing
            // into a double lets long digit strings pass instead of overflowing.
            return double.TryParse(val, NumberStyles.Integer, CultureInfo.CurrentCulture, out result);
        }

        //-------------------------------------
        // get file label
        //--------------------------------------
        public string getFileNameLabel(string file_name, int max_length)
        {
            // Names up to max_length come back unchanged. Longer ones keep max_length-6 leading
            // characters plus "..." and the extension. Example: a 25-character name ending ".txt"
            // with max 20 gives 14 characters + "..." + ".txt", 21 in all. A dot at index 0 counts
            // as no extension. A max_length below 6, or below 4 without an extension, makes
            // Substring throw.
            if (file_name.Length > max_length)
            {
                int extension = file_name.LastIndexOf(".");
                if (extension > 0)
                {
                    return file_name.Substring(0, max_length - 6) + "..." + file_name.Substring(extension);
                }
                else
                    return file_name.Substring(0, max_length - 4) + "...";
            }
            else
                return file_name;


        }

        //----------------------------------------
        // Get the Envoriment image file and return
        //---------------------------------------
        public Image getFileEnvironmentImage(string file_environment)
        {
            Image imgEnv = new Image();
            switch (file_environment)
            {
                // Empty and HOST give null, so callers must check before adding the result to a
                // page. Any value other than these and DESENTRALT gets an Image with no URL set.
                case "":
                case "HOST": return null;
                case "DESENTRALT":
                    imgEnv.Width = Unit.Pixel(16);
                    imgEnv.Height = Unit.Pixel(16);
                    imgEnv.ImageUrl = baseUrl() + "images/windows.jpg";
                    imgEnv.AlternateText = "Decentral file";
                    return imgEnv;

            }
            return imgEnv;
        }//end of function

        //----------------------------------------------
        // Get file size in format:
        // >1MB: N.N MB, > 1KB: N Kb, if 0 K and file number: N.N K
        // If not number return string.
        //---------------------------------------------
        public string getFileSizeText(string txtFileSize)
        {

            long val;
            bool isNumber = Int64.TryParse(txtFileSize, out val);
            // Over 1,024,000 bytes the value is divided by 1,000,000 in integer math and shown
            // bold, so 2,500,000 gives "2 MB". Over 1024 it is divided by 1000, so 5000 gives "5
            // kb" and 1500 gives "1 kb". At 1024 or less, negatives included, it shows "< 1 kb".
            if (isNumber)
                if (val > (1000 * 1024))
                    return "<b>" + (val / 1000000).ToString() + " MB </b>&nbsp;";
                else if (val > 1024)
                    return (val / 1000).ToString() + " kb &nbsp;";
                else
                    return "&lt; 1 kb &nbsp;"; //return html specialchars: less than

            else
                return txtFileSize + " &nbsp;";

        }

        //-------------------------------------------------
        // get info image fro docd with Ref
        // return Literal control with datafield of text
        //-------------------------------------------------

        public Image getFileInfoImage(string docId)
        {
            Image imgInfo = new Image();

            imgInfo.ImageUrl = baseUrl() + "images/info.gif";
            imgInfo.Width = Unit.Pixel(13);
            imgInfo.Height = Unit.Pixel(11);
            imgInfo.AlternateText = "Docid=" + docId;
            imgInfo.ToolTip = docId + " (click to see prompt)";
            // Clicking the icon opens a browser prompt with the document id already filled in, so
            // it can be selected and copied.
            imgInfo.Attributes.Add("onclick", "prompt('DocumentId:', '" + docId + "');");

            return imgInfo;
        }

    } // end of clas clsAPPL  
}
