using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;

namespace PrintServerLib
{
    /// <summary>
    /// Sends requests to the web server and returns the text replies. There are two paths: a GET
    /// that decodes percent escapes, and a POST that reads the reply as ASCII.
    /// </summary>
    public static class SendDataToPage
    {
        /// <summary>
        /// Uses windows-1255 for both the declared request charset and the reply decoding.
        /// </summary>
        public static string sendURLParameters(string pageName, string message)
        {
            return sendURLParameters(pageName, message, true);
        }

        /// <summary>
        /// The message is appended to the URL after "?" exactly as given, so it must already be
        /// URL-encoded. Any failure returns the exception message in place of a reply, so callers
        /// get text either way. The XML declaration is prepended only when
        /// GlobalVars.WrapResponseWithXML is set.
        /// </summary>
        public static string sendURLParameters(string pageName, string message, bool WindowsEncoding)
        {
            // build full page url
            string pageUrl = GlobalVars.ConnURL;
            if (!pageUrl.EndsWith("/"))
                pageUrl += "/";
            pageUrl += pageName;

            // build XML declaration string
            string strXML = "<?xml version='1.0'?>";
            // Login pages get a declaration without an encoding; every other page declares
            // windows-1255.
            if (!pageName.Contains("Login"))
                strXML = "<?xml version='1.0' encoding='windows-1255'?>";
            // the string used to return result
            string strEncoded = string.Empty;
            WebRequest webRequest = null;
            // used to read response from web site
            Stream stream = null;
            StreamReader sr = null;
            try
            {
                //================= FORM REQUEST =============================
                // Create new web request with the specified URL
                webRequest = WebRequest.Create(pageUrl + "?" + message);
                // Set content type header value
                if (WindowsEncoding)
                    ((HttpWebRequest)webRequest).ContentType = "application/x-www-form-urlencoded;charset=windows-1255;";
                else
                    ((HttpWebRequest)webRequest).ContentType = "application/x-www-form-urlencoded;charset=UTF-8;";

				((HttpWebRequest)webRequest).UserAgent = USER_AGENT;
                ((HttpWebRequest)webRequest).Accept = "*/*";
                // Thirty seconds, much longer than the five-second HTTP_TIMEOUT used by GetPage.
                webRequest.Timeout = 30000;
                //=================== GET RESPONSE ===========================
                // Get resonse stream
                WebResponse response = webRequest.GetResponse();
                stream = response.GetResponseStream();
                // Use Stream Reader object to read response stream
                if (WindowsEncoding)
                    sr = new StreamReader(stream, System.Text.Encoding.GetEncoding(1255));
                else
                    sr = new StreamReader(stream, System.Text.Encoding.UTF8);
                strEncoded = sr.ReadToEnd();
                // Escapes are undone only after the bytes are decoded, so they apply to the text
                // of the reply.
                strEncoded = ConvertBack(strEncoded);
            }
            catch (Exception ex)
            {

                FormatErrors.HandleError(ex);
                // The error text becomes the return value and may also receive the XML prefix
                // below.
                strEncoded = ex.Message;
                if (webRequest != null)
                    webRequest.Abort();
            }
            finally
            {
                // be sure to close reader objects after usage
                if (sr != null)
                    sr.Close();
                if (stream != null)
                    stream.Close();
            }
            if (!GlobalVars.WrapResponseWithXML)
                return strEncoded;
            else
                return strXML + strEncoded;
        }

        /// <summary>
        /// Only the uppercase escapes listed here are undone; lowercase ones like "%2a" and any
        /// unlisted code stay literal. "%25" runs first, so "%2520" ends up as a space. "%E0"
        /// through "%FA" map in order to code points 1488 through 1514.
        /// </summary>
        private static string ConvertBack(string str)
        {
            //%25%
            str = str.Replace("%25", "%");
            //%20 -> space
            str = str.Replace("%20", " ");
            //%21 -> !
            str = str.Replace("%21", "!");
            //%22 -> "
            str = str.Replace("%22", "\"");
            //%23 -> #
            str = str.Replace("%23", "#");
            //%24 -> $
            str = str.Replace("%24", "$");
            //%26 -> &
            str = str.Replace("%26", "&");
            //%27 -> '
            str = str.Replace("%27", "'");
            //%28 -> (
            str = str.Replace("%28", "(");
            //%29 -> )
            str = str.Replace("%29", ")");
            //%2A -> *
            str = str.Replace("%2A", "*");
            //%2B -> +
            str = str.Replace("%2B", "+");
            //%2C -> ,
            str = str.Replace("%2C", ",");
            //%2D -> -
            str = str.Replace("%2D", "-");
            //%2E -> .
            str = str.Replace("%2E", ".");
            //%2F -> /
            str = str.Replace("%2F", "/");
            //%3A -> :
            str = str.Replace("%3A", ":");
            //%3B -> ;
            str = str.Replace("%3B", ";");
            //%3C -> <
            str = str.Replace("%3C", "<");
            //%3D -> =
            str = str.Replace("%3D", "=");
            //%3E -> >
            str = str.Replace("%3E", ">");
            //%3F -> ?
            str = str.Replace("%3F", "?");
            //%40 -> @
            str = str.Replace("%40", "@");
            //%5B -> [
            str = str.Replace("%5B", "[");
            //%5C -> \
            str = str.Replace("%5C", @"\");
            //%5D -> ]
            str = str.Replace("%5D", "]");
            //%5E -> ^
            str = str.Replace("%5E", "^");
            //%5F -> _
            str = str.Replace("%5F", "_");
            //%60 -> `
            str = str.Replace("%60", "`");
            //%7B -> {
            str = str.Replace("%7B", "{");
            //%7C -> |
            str = str.Replace("%7C", "|");
            //%7D -> }
            str = str.Replace("%7D", "}");
            //%7E -> ~
            str = str.Replace("%7E", "~");

            //=====LETTERS======
            //%E0 -> א
            str = str.Replace("%E0", char.ConvertFromUtf32(1488));
            //%E1 -> ב
            str = str.Replace("%E1", char.ConvertFromUtf32(1489));
            //%E2 -> ג
            str = str.Replace("%E2", char.ConvertFromUtf32(1490));
            //%E3 -> ד
            str = str.Replace("%E3", char.ConvertFromUtf32(1491));
            //%E4 -> ה
            str = str.Replace("%E4", char.ConvertFromUtf32(1492));
            //%E5 -> ו
            str = str.Replace("%E5", char.ConvertFromUtf32(1493));
            //%E6 -> ז
            str = str.Replace("%E6", char.ConvertFromUtf32(1494));
            //%E7 -> ח
            str = str.Replace("%E7", char.ConvertFromUtf32(1495));
            //%E8 -> ט
            str = str.Replace("%E8", char.ConvertFromUtf32(1496));
            //%E9 -> י
            str = str.Replace("%E9", char.ConvertFromUtf32(1497));
            //%EA -> ך
            str = str.Replace("%EA", char.ConvertFromUtf32(1498));
            //%EB -> כ
            str = str.Replace("%EB", char.ConvertFromUtf32(1499));
            //%EC -> ל
            str = str.Replace("%EC", char.ConvertFromUtf32(1500));
            //%ED -> ם
            str = str.Replace("%ED", char.ConvertFromUtf32(1501));
            //%EE -> מ
            str = str.Replace("%EE", char.ConvertFromUtf32(1502));
            //%EF -> ן
            str = str.Replace("%EF", char.ConvertFromUtf32(1503));
            //%F0 -> נ
            str = str.Replace("%F0", char.ConvertFromUtf32(1504));
            //%F1 -> ס
            str = str.Replace("%F1", char.ConvertFromUtf32(1505));
            //%F2 -> ע
            str = str.Replace("%F2", char.ConvertFromUtf32(1506));
            //%F3 -> ף
            str = str.Replace("%F3", char.ConvertFromUtf32(1507));
            //%F4 -> פ
            str = str.Replace("%F4", char.ConvertFromUtf32(1508));
            //%F5 -> ץ
            str = str.Replace("%F5", char.ConvertFromUtf32(1509));
            //%F6 -> צ
            str = str.Replace("%F6", char.ConvertFromUtf32(1510));
            //%F7 -> ק
            str = str.Replace("%F7", char.ConvertFromUtf32(1511));
            //%F8 -> ר
            str = str.Replace("%F8", char.ConvertFromUtf32(1512));
            //%F9 -> ש
            str = str.Replace("%F9", char.ConvertFromUtf32(1513));
            //%FA -> ת
            str = str.Replace("%FA", char.ConvertFromUtf32(1514));

            str = str.Replace("%0D", "");

            return str;
        }



        #region simple Posting

        /// <summary>
        /// Used by the three-argument GetPage and whenever TimeOut is 0.
        /// </summary>
        private static int HTTP_TIMEOUT = 5 * 1000;
        private static string USER_AGENT = "PrintServer";

        // ---------------------------------------------------------------------
        // SimplePost - Post data to a web page
        // ---------------------------------------------------------------------
        public static bool GetPage(string FullUrl, string PostData, out string ResponseData)
        {
            return GetPage(FullUrl, PostData, out ResponseData, HTTP_TIMEOUT);
        }

        /// <summary>
        /// Sends a POST with an empty body; all data travels in the query string. Returns true only
        /// if no exception occurred. ResponseData holds whatever was read, including a partial
        /// reply after a failure.
        /// </summary>
        public static bool GetPage(string FullUrl, string PostData, out string ResponseData, int TimeOut)
        {
            ResponseData = string.Empty;

            // Set a default return value.
            bool bolRetVal = true;

            // Create a string to hold the data the web server returns.
            StringBuilder result = new StringBuilder();
            // Create a block for storing bytes we read. 
            byte[] byteData = new byte[1024];
            // Closed at the end, so its connection goes back to the pool.
            HttpWebResponse webResponse = null;

            try
            {
                // Encode the send data as ASCII.
                ASCIIEncoding encoding = new ASCIIEncoding();
                // The body is always empty, so ContentLength is 0.
                byte[] postBytes = encoding.GetBytes("");

                // The URL you want to post to.
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(FullUrl + "?" + PostData);

                webRequest.Method = "POST";
                // A negative TimeOut leaves the HttpWebRequest default of 100 seconds in place.
                if (TimeOut > 0)
                    webRequest.Timeout = TimeOut;
                else if (TimeOut == 0)
                    webRequest.Timeout = HTTP_TIMEOUT;
                // HttpWebRequest specific properties
                webRequest.UserAgent = USER_AGENT;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = postBytes.Length;

                // The request stream must be written and closed before GetResponse is called.
                Stream os = webRequest.GetRequestStream();
                os.Write(postBytes, 0, postBytes.Length); // Send it
                os.Close();

                // Web server's response
                int intRead = 0;
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                // Each 1024-byte chunk is decoded as ASCII. This is safe across chunk boundaries,
                // but any byte above 127 becomes '?'.
                Stream responseStream = webResponse.GetResponseStream();

                // Start reading what the web server sends back
                do
                {
                    // Read from the buffer 1024 bytes at a time
                    intRead = responseStream.Read(byteData, 0, byteData.Length);

                    // Sometimes ZERO bytes can be read the first time!
                    // Keep reading until there's nothing left
                    if (intRead != 0)
                    {
                        // Convert the byteBuffer's contents to a string
                        string strData = Encoding.ASCII.GetString(byteData, 0, intRead);

                        // Add it to what we already have.
                        result.Append(strData);
                    }
                } while (intRead > 0);
            }
            catch
            {
                // No exception detail is kept; the caller sees only false and the partial text.
                bolRetVal = false;
            }
            finally
            {
                if (webResponse != null)
                    webResponse.Close();
            }

            ResponseData = result.ToString();

            // Return the web server's response
            return bolRetVal;
        }

        #endregion simple Posting
    }
}
