/*
 *  Clipboard Speaker
*/

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using System.Threading;
using System.Threading.Tasks;


namespace Talsatro
{
    /// <summary> Auto Generate,  class frmAbout </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // The public wasWindowClosed flag is cleared on every load and set again in
            // FormClosed, so code that holds this instance can tell whether the window is open.
            // button_CheckUpdate_Click reads the same kind of flag on frmDownload.
            wasWindowClosed = false;
            // Selecting item 0, "About", raises SelectedIndexChanged, and that handler renders the
            // About page. Without this line the browser pane would stay empty until the user
            // clicks an entry.
            ChangeToSection(0);
        }

        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            wasWindowClosed = true;
        }

        /// <summary>
        /// Selects the list item at the given index, which raises ListView1SelectedIndexChanged and
        /// renders that page. An index at or above Items.Count is ignored, so callers must pass a
        /// value from 0 to Count - 1.
        /// </summary>
        public void ChangeToSection(int selected_index)
        {
            if (selected_index < listView1.Items.Count)
            {
                listView1.Items[selected_index].Selected = true;
            }
        }

        /// <summary> Auto Generate,  call when listview1 Select Changed </summary>
        private void ListView1SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires while the selection is briefly empty during a
            // change. This guard skips that state, so a page is rendered only when exactly one
            // item is selected. MultiSelect is false, so there is never more than one.
            if (listView1.SelectedItems.Count != 1) return;
            ListViewItem aSelItem = listView1.SelectedItems[0];

            // Pages are chosen by the item's visible Text, not by its image key. The Support
            // item's image key is "Register", but only "About", "Activate" and "Support" matter
            // here, so renaming an item requires changing these labels too.
            switch (aSelItem.Text)
            {
                case "About":
                    ShowPage_About();
                    break;
                case "Activate":
                    ShowPage_Activate();
                    break;
                case "Support":
                    ShowPage_Support();
                    break;
                default:
                    break;
            }
        }

        private void ShowPage_About()
        {
            FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            string fn = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string appData = fn + @"\app-data";
            string file = appData + @"\about.html";

            string vSearch = "";
            string vReplace = "";

            string StrData = "";
            if (File.Exists(file))
            {
                StrData = File.ReadAllText(file, Encoding.UTF8);

                vSearch = "{@APPTITLE@}";
                vReplace = "About";
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@APPDATAPATH@}";
                // The placeholder receives the backslash path plus a trailing forward slash, for
                // example C:\App\app-data/. Templates can then append a file name to reference
                // images or styles stored beside them.
                vReplace = appData + @"/";
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@APPNAME@}";
                vReplace = Application.ProductName;
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@VERLABEL@}";
                vReplace = "version:";
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@APPVER@}";
                vReplace = Application.ProductVersion;
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@COPYRIGHT@}";
                // The two values are joined with one space. If either is empty, a leading or
                // trailing space is left in the output.
                vReplace = fileVer.LegalCopyright + " " + fileVer.CompanyName;
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@BODY@}";
                // {@BODY@} is replaced with an empty string so the marker does not appear on the
                // rendered About page.
                vReplace = "";
                StrData = StrData.Replace(vSearch, vReplace);

                // The file variable is reused for the EULA path. If EULA.html is absent, StrEULA
                // stays empty and the {@EULA@} marker is simply removed.
                file = appData + @"\EULA.html";
                string StrEULA = "";
                if (File.Exists(file))
                {
                    StrEULA = File.ReadAllText(file, Encoding.UTF8);
                }

                vSearch = "{@EULA@}";
                vReplace = StrEULA;
                StrData = StrData.Replace(vSearch, vReplace);

                Browser_DisplayHtml(StrData);
            }
        }
        
        /// <summary>
        /// Shows the progress page first. The key is validated only when both stored values look
        /// complete; otherwise the activation page is shown without any network call. Because the
        /// method is async void, the UI thread is free while the request runs, and whichever page
        /// the outcome selects replaces the progress bar.
        /// </summary>
        async void ShowPage_Activate()
        {
            ShowPage_ProgressBar();

            string aLicenseKey = frmMain.settings.License_LicenseKey;
            // The key needs at least 28 characters and the activation ID exactly 10. For example,
            // a 28-character key with a 9-character ID goes straight to the activation page.
            bool hasLicenseKey = (aLicenseKey != null) && (!(aLicenseKey.Length < 28));
            string aLincActID = frmMain.settings.License_ActivationID;
            bool hasLincActID = (aLincActID != null) && (aLincActID.Length == 10);
            if (hasLicenseKey && hasLincActID)
            {
                string Result = await ValidateKey_GetResult_Async(aLicenseKey, aLincActID);

                // A null result means GetResponse_Async could not open the connection and has
                // already displayed its own error page. This branch therefore leaves that page in
                // place.
                if (Result == null)
                {
                }
                else
                {
                    // error == false means the server accepted the stored key and activation ID.
                    // The deactivation page then shows the current license.
                    JsonWooResult jresult = JsonUtil.ReadToObject(Result, typeof(JsonWooResult)) as JsonWooResult;
                    if (jresult.error == false)
                    {
                        ShowPage_LicenseDeActivate();
                    }
                    else
                    {
                        // The two buttons carry the ids validate_again and reactivate_again.
                        // Body_MouseClick handles them by rerunning ShowPage_Activate or by
                        // showing the activation page.
                        String sHtml = "<center>Error:<br>License Validation failed!<br><br>Please wait and <input id=\"validate_again\" type=\"button\" value=\"Try Again\"><br><br>or try to <input id=\"reactivate_again\" type=\"button\" value=\"ReActivate\"> again!</center>";
                        Browser_DisplayHtml(sHtml);
                    }
                }
            }
            else
            {
                ShowPage_LicenseActivate();
            }
        }

        /// <summary>
        /// Builds the Support page with the same placeholder substitution as the About page,
        /// reading support.html and using the title "Support". There is no EULA step, and nothing
        /// is shown when the file is missing.
        /// </summary>
        private void ShowPage_Support()
        {
            FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            string apppath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string appData = apppath + @"\app-data";
            string file = appData + @"\support.html";

            string vSearch = "";
            string vReplace = "";

            string StrData = "";
            if (File.Exists(file))
            {
                StrData = File.ReadAllText(file, Encoding.UTF8);

                vSearch = "{@APPTITLE@}";
                vReplace = "Support";
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@APPDATAPATH@}";
                vReplace = appData + @"/";
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@APPNAME@}";
                vReplace = Application.ProductName;
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@VERLABEL@}";
                vReplace = "version:";
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@APPVER@}";
                vReplace = Application.ProductVersion;
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@COPYRIGHT@}";
                vReplace = fileVer.LegalCopyright + " " + fileVer.CompanyName;
                StrData = StrData.Replace(vSearch, vReplace);

                vSearch = "{@BODY@}";
                vReplace = "";
                StrData = StrData.Replace(vSearch, vReplace);

                Browser_DisplayHtml(StrData);
            }
        }

        private void ShowPage_ProgressBar()
        {
            string fn = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string appData = fn + @"/app-data";
            string StrHtml = "<center><img src=\"file:///{@APPDATAPATH@}/loadingbar_001.gif\" /></center>";
            StrHtml = "<html>" + StrHtml + "</html>";

            string vSearch = "{@APPDATAPATH@}";
            string vReplace = appData;
            StrHtml = StrHtml.Replace(vSearch, vReplace);
            Browser_DisplayHtml(StrHtml);
        }



        /// <summary>
        /// Builds a form-encoded body with action license_key_validate, the key, the store code,
        /// the activation ID and a fixed sku, then posts it through GetResponse_Async. Values are
        /// appended without URL encoding, so they must not contain &amp; or =.
        /// </summary>
        async Task<string> ValidateKey_GetResult_Async(String sKey, String sActID)
        {
            String ASK_URL = "https://licensing.example/wp-admin/admin-ajax.php";

            String Result = "";

            String postData = "action=license_key_validate";
            postData += "&license_key=" + sKey;

            String aMyStore_Email = "YOUR_STORE_CODE";
            postData += "&store_code=" + aMyStore_Email;

            postData += "&activation_id=" + sActID;

            postData += "&sku=kissUI1";

            Result = await GetResponse_Async(ASK_URL, postData);

            // The raw response is traced before it is returned. It is null when the connection
            // could not be opened.
            Trace.WriteLine("Validate: " + Result);

            return Result;
        }


        /// <summary>
        /// Shows activate.html with only its title filled in. Body_MouseClick expects this page to
        /// contain an input with id license_key and a button with id activate_key. If the file is
        /// missing, the progress page remains.
        /// </summary>
        private void ShowPage_LicenseActivate()
        {
            string fn = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string appData = fn + @"\app-data";
            string file = appData + @"\activate.html";
            if (!File.Exists(file))
            {
                return;
            }

            string StrHtml = File.ReadAllText(file, Encoding.UTF8);

            string vSearch = "{@APPTITLE@}";
            string vReplace = "Activate Key";
            StrHtml = StrHtml.Replace(vSearch, vReplace);

            Browser_DisplayHtml(StrHtml);
        }
        /// <summary>
        /// Fills deactivate.html from the shared settings. When a setting is null, string.Replace
        /// with a null replacement removes the marker. Body_MouseClick expects this page to contain
        /// an element with id license_key and a button with id deactivate_key.
        /// </summary>
        private void ShowPage_LicenseDeActivate()
        {
            string fn = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string appData = fn + @"\app-data";
            string file = appData + @"\deactivate.html";
            if (!File.Exists(file))
            {
                return;
            }

            string StrHtml = File.ReadAllText(file, Encoding.UTF8);

            string vSearch = "{@APPTITLE@}";
            string vReplace = "DeActivate Key";
            StrHtml = StrHtml.Replace(vSearch, vReplace);

            vSearch = "{@LICENSE_KEY@}";
            vReplace = frmMain.settings.License_LicenseKey;
            StrHtml = StrHtml.Replace(vSearch, vReplace);

            vSearch = "{@MESSAGE@}";
            vReplace = "License Message Here!";
            StrHtml = StrHtml.Replace(vSearch, vReplace);

            vSearch = "{@ACTIVATION_ID@}";
            vReplace = frmMain.settings.License_ActivationID;
            StrHtml = StrHtml.Replace(vSearch, vReplace);

            vSearch = "{@EXPIRE_DATE@}";
            vReplace = frmMain.settings.License_ExpireDate;
            StrHtml = StrHtml.Replace(vSearch, vReplace);

            Browser_DisplayHtml(StrHtml);
        }


        /// <summary>
        /// Closing raises FormClosed, which sets wasWindowClosed to true.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void buttonGenerateKey_Click(object sender, EventArgs e)
        {

        }
        private void buttonValidateKey_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// A closed form is disposed and cannot be shown again, so a new frmDownload is created
        /// only when none exists or the previous one was closed. Otherwise the open instance is
        /// reused and brought forward.
        /// </summary>
        private void button_CheckUpdate_Click(object sender, EventArgs e)
        {
            if ((frm_Download == null) || (frm_Download.wasWindowClosed))
            {
                frm_Download = new frmDownload();
            }

            // Opens new window always on top
            frm_Download.Show(this);    //this mean form, from where we open.

            // Set window location same as current form window.
            int x = (DesktopLocation.X + this.Width / 2) - (frm_Download.Width / 2);
            // Centres the child window on this form; integer division drops halves. For example,
            // with this form at (100,100), size 334×221, and a 200×150 child: x = 100+167-100 =
            // 167 and y = 100+110-75 = 135.
            int y = (DesktopLocation.Y + this.Height / 2) - (frm_Download.Height / 2);
            frm_Download.SetDesktopLocation(x, y);
            frm_Download.BringToFront();
        }
        
        /// <summary>
        /// Sends two requests. The first is a license-creation POST to the activation endpoint
        /// using the blocking GetRequestStream and GetResponse. The second is an awaited activation
        /// request for a fixed key through GetResponse_Async. Both responses are only traced.
        /// </summary>
        private async void Button2Click(object sender, EventArgs e)
        {
            String ACTIVATION_URL = "https://activation.example/";
            String ASK_URL = "https://licensing.example/wp-admin/admin-ajax.php";

            String postData = "secret_key=YOUR_SECRET_KEY";
            postData += "&slm_action=slm_create_new";
            postData += "&first_name=Jane";
            postData += "&last_name=Doe";
            postData += "&email=jane.doe@mail.example";
            postData += "&company_name=SampleCo";
            postData += "&product_ref=Clipboard-Speaker";
            postData += "&txn_id=KQIQJ-BLMTD-PTNXS-YAEEK";
            postData += "&max_allowed_domains=4";
            postData += "&date_created=2019-05-06";
            postData += "&date_expiry=2020-05-06";


            // ASCIIEncoding turns any non-ASCII character into '?', so the body must contain ASCII
            // only.
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] data = encoding.GetBytes(postData);
            //
            ServicePointManager.Expect100Continue = true;
            // Both ServicePointManager settings apply to the whole process and affect every later
            // connection, not only this request. Assigning Tls12 alone limits new connections to
            // TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            //
            var request = (HttpWebRequest)WebRequest.Create(ACTIVATION_URL);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            var stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();
            WebResponse Response = request.GetResponse();
            Stream stream_resp = Response.GetResponseStream();
            var reader = new StreamReader(stream_resp);
            string responseFromServer = reader.ReadToEnd();
            Trace.WriteLine("WebRequest: " + responseFromServer);
            reader.Close();
            Response.Close();




            String aLicenseKey = "YOUR_LICENSE_KEY";
            //
            String aPostData = "action=license_key_activate";
            aPostData += "&license_key=" + aLicenseKey;

            String aMyStore_Email = "YOUR_STORE_CODE";
            aPostData += "&store_code=" + aMyStore_Email;

            aPostData += "&sku=kissUI1";

            String Result = await GetResponse_Async(ASK_URL, aPostData);
            Trace.WriteLine("Task response: " + Result);

        }

        /// <summary>
        /// Only failures while opening the request stream, which is where the connection is made,
        /// are caught here. In that case it displays a connection-error page itself and returns
        /// null. Exceptions from GetResponseAsync, such as the WebException raised for an HTTP
        /// error status, reach the caller.
        /// </summary>
        public async Task<string> GetResponse_Async(string url, string postData)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] data = encoding.GetBytes(postData);
            //
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            //
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            Stream stream;
            try
            {
                // DNS, connection and TLS failures appear here, because opening the request stream
                // establishes the connection.
                stream = await request.GetRequestStreamAsync();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetResponseAsync Exception: " + ex.Message);

                String errMesssage = "<center>Error:<br> Check connection! Unable to connect.</center>";
                Browser_DisplayHtml(errMesssage);
                return null;
            }
            stream.Write(data, 0, data.Length);
            stream.Close();

            // A non-success HTTP status is thrown as a WebException at this await; it is not
            // returned as text.
            WebResponse hr = await request.GetResponseAsync();
            Stream stream_resp = hr.GetResponseStream();
            var reader = new StreamReader(stream_resp);
            string responseFromServer = await reader.ReadToEndAsync();
            return responseFromServer;
        }


        /// <summary>
        /// Sends a generic POST with the caller's content type, a 20-second timeout and no proxy,
        /// then reads the body through ReadStreamFromResponse.
        /// </summary>
        private async Task<string> GetWebRequest_Async(String url, string contentType, string postData)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] data = encoding.GetBytes(postData);
            //
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            //
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = contentType;
            request.ContentLength = data.Length;
            request.Method = "POST";
            request.Timeout = 20000;
            // Setting Proxy to null sends the request directly instead of through the system
            // proxy.
            request.Proxy = null;

            Stream email;
            email = await request.GetRequestStreamAsync();
            email.Write(data, 0, data.Length);
            email.Close();

            WebResponse response = await request.GetResponseAsync();
            return ReadStreamFromResponse(response);
        }

        /// <summary>
        /// Reads the whole response body as text. The using blocks dispose the reader and the
        /// stream even when ReadToEnd throws.
        /// </summary>
        private String ReadStreamFromResponse(WebResponse response)
        {
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader sr = new StreamReader(responseStream))
            {
                string strContent = sr.ReadToEnd();
                return strContent;
            }
        }




        /// <summary>
        /// Sends a synchronous form POST to the licensing endpoint. Body_MouseClick calls it on the
        /// UI thread, so the window waits until the server answers. A failure while writing the
        /// body is ignored and the response is still requested. Any failure while getting or
        /// reading the response returns String.Empty.
        /// </summary>
        private string REST_GetWooResult(string postData)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://licensing.example/wp-admin/admin-ajax.php");
            //
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] data = encoding.GetBytes(postData);
            //
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            //
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            request.Method = "POST";
            // Sends the request as HTTP/1.0. Method and ContentType are assigned twice with the
            // same values, so the repeats have no effect.
            request.ProtocolVersion = HttpVersion.Version10;
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {
                Stream stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();
            }
            catch (Exception)
            {

            }

            try
            {
                WebResponse Response = request.GetResponse();
                Stream stream_resp = Response.GetResponseStream();
                var reader = new StreamReader(stream_resp);
                string responseFromServer = reader.ReadToEnd();
                reader.Close();
                Response.Close();
                return responseFromServer;

            }
            catch (Exception)
            {

            }

            return String.Empty;
        }

        /// <summary>
        /// Navigates to about:blank and clears any loaded document before assigning DocumentText.
        /// Both steps pass WebBrowser1_Navigating only because that handler lets about:blank
        /// through. The new page loads asynchronously, and DocumentCompleted then attaches the
        /// click handler.
        /// </summary>
        private void Browser_DisplayHtml(string html)
        {
            webBrowser1.Navigate("about:blank");
            if (webBrowser1.Document != null)
            {
                webBrowser1.Document.Write(string.Empty);
            }
            webBrowser1.DocumentText = html;
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Trace.WriteLine("webBrowser1_DocumentCompleted  " + e.Url);
            // Each loaded document has its own body element, so the click handler is attached
            // again after every page load. Without this, clicks on a new page's buttons would not
            // be seen.
            webBrowser1.Document.Body.Click += new System.Windows.Forms.HtmlElementEventHandler(Body_MouseClick);
        }

        private void Body_MouseClick(object sender, HtmlElementEventArgs e)
        {
            // GetElementFromPoint returns the innermost element under the cursor. A click must
            // therefore land on the element that carries the id itself.
            HtmlElement element = webBrowser1.Document.GetElementFromPoint(e.ClientMousePosition);
            if (element == null) return;

            // A null Id becomes "", so the Equals calls below can run on elements without an id.
            String aTagID = (element.Id == null) ? "" : element.Id;
            if (aTagID.Equals("activate_key"))
            {
                string type = element.GetAttribute("type");
                string name = element.GetAttribute("name");

                // Reads the value attribute of the license_key input, which holds the text
                // currently typed into it.
                element = webBrowser1.Document.GetElementById("license_key");
                if (element != null)
                {
                    string license_key = element.GetAttribute("value");

                    String postData = "action=license_key_activate";
                    postData += "&license_key=" + license_key;
                    postData += "&store_code=YOUR_STORE_CODE";
                    postData += "&sku=kissUI1";
                    // This is a synchronous request, so the UI thread blocks until
                    // REST_GetWooResult returns.
                    String resultW = REST_GetWooResult(postData);
                    Trace.WriteLine("WebRequest: " + resultW);


                    JsonWooResult jresult = JsonUtil.ReadToObject(resultW, typeof(JsonWooResult)) as JsonWooResult;
                    Trace.WriteLine("Activation: " + jresult.error + ", " + jresult.status + ", " + jresult.message);

                    // On success, the key, the activation ID converted to a string, and the expiry
                    // date are stored in the shared settings. A later ShowPage_Activate can then
                    // validate them, since it requires a 10-character ID. The main form's features
                    // are unlocked and the deactivation page is shown. On error nothing changes
                    // and the page stays as it is.
                    if (jresult.error == false)
                    {
                        // Activated
                        frmMain.settings.License_LicenseKey = jresult.data.the_key;
                        frmMain.settings.License_ActivationID = jresult.data.activation_id.ToString();
                        frmMain.settings.License_ExpireDate = jresult.data.expire_date;

                        frmMain.frm_Main.UnLimitFeatureset();
                        ShowPage_LicenseDeActivate();
                    }

                }
            }
            else if (aTagID.Equals("deactivate_key"))
            {
                string type = element.GetAttribute("type");
                string name = element.GetAttribute("name");

                element = webBrowser1.Document.GetElementById("license_key");
                if (element != null)
                {
                    string license_key = element.GetAttribute("value");

                    String postData = "action=license_key_deactivate";
                    postData += "&license_key=" + license_key;
                    // Deactivation sends the activation ID stored in settings, not a value read
                    // from the page.
                    postData += "&activation_id=" + frmMain.settings.License_ActivationID;
                    postData += "&store_code=YOUR_STORE_CODE";
                    postData += "&sku=kissUI1";
                    String resultW = REST_GetWooResult(postData);
                    Trace.WriteLine("WebRequest: " + resultW);


                    JsonWooResult jresult = JsonUtil.ReadToObject(resultW, typeof(JsonWooResult)) as JsonWooResult;
                    Trace.WriteLine("DeActivation: " + jresult.error + ", " + jresult.status + ", " + jresult.message);

                    if (jresult.error == false)
                    {
                        // Deactivated
                        frmMain.settings.License_LicenseKey = null;
                        frmMain.settings.License_ActivationID = null;
                        frmMain.settings.License_ExpireDate = null;

                        frmMain.frm_Main.LimitFeatureset();
                        ShowPage_LicenseActivate();
                    }

                }
            }else if (aTagID.Equals("validate_again"))
            {
                // Reruns the full check: first the progress page, then a new validation request.
                ShowPage_Activate();
            }
            else if (aTagID.Equals("reactivate_again"))
            {
                ShowPage_LicenseActivate();
            }
        }
        private void SplitContainer1SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Clicking empty space in the ListView clears the selection. This handler reselects the
        /// focused item, which raises SelectedIndexChanged again and re-renders that item's page,
        /// so one section always stays highlighted.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if(listView1.FocusedItem != null && listView1.SelectedItems.Count == 0)
            {
                listView1.FocusedItem.Selected = true;
            }
        }

        /// <summary>
        /// Cancels every navigation except about:blank, so the pane always stays on generated
        /// pages. Links with http, https or mailto are opened by Process.Start with the shell's
        /// default handler; other schemes such as file: are only cancelled. Images loaded by a page
        /// are not navigations and are unaffected.
        /// </summary>
        private void WebBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if(!e.Url.ToString().Equals("about:blank", StringComparison.InvariantCultureIgnoreCase))
            {
                if (IsExternalLink(e.Url))
                {
                    Process.Start(e.Url.AbsoluteUri);
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true only for absolute URIs whose scheme is http, https or mailto, compared
        /// without regard to case. Null and relative URIs return false.
        /// </summary>
        private static bool IsExternalLink(Uri url)
        {
            if (url == null || !url.IsAbsoluteUri) return false;
            string scheme = url.Scheme;
            return scheme.Equals(Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase)
                || scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase)
                || scheme.Equals(Uri.UriSchemeMailto, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary> Auto Generated </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns imageList1, so disposing the container releases the image list
            // together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private WebBrowser webBrowser1;
        private Button button_CheckUpdate;
        private ImageList imageList1;
        /// <summary> Auto Generated </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created on demand and reused across Check for Update clicks until that window reports
        /// that it was closed.
        /// </summary>
        private frmDownload frm_Download;
        private ListView listView1;
        private SplitContainer splitContainer1;
        private Button buttonClose;
        /// <summary>
        /// Public so another form can decide whether this instance can be shown again. It is false
        /// after Load and true after FormClosed.
        /// </summary>
        public bool wasWindowClosed;

        #region Windows Base Code
        /// <summary> Auto Generated </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("About", "About");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Activate", "Activate");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Support", "Register");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.buttonClose = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.button_CheckUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(254, 193);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(1, 1);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Size = new System.Drawing.Size(332, 187);
            this.splitContainer1.SplitterDistance = 63;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer1SplitterMoved);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(63, 187);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.ListView1SelectedIndexChanged);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "About");
            this.imageList1.Images.SetKeyName(1, "Register");
            this.imageList1.Images.SetKeyName(2, "Activate");
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(265, 187);
            this.webBrowser1.TabIndex = 6;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser1_Navigating);
            // 
            // button_CheckUpdate
            // 
            this.button_CheckUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CheckUpdate.Location = new System.Drawing.Point(5, 193);
            this.button_CheckUpdate.Name = "button_CheckUpdate";
            this.button_CheckUpdate.Size = new System.Drawing.Size(100, 23);
            this.button_CheckUpdate.TabIndex = 6;
            this.button_CheckUpdate.Text = "Check for Update";
            this.button_CheckUpdate.UseVisualStyleBackColor = true;
            this.button_CheckUpdate.Click += new System.EventHandler(this.button_CheckUpdate_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 221);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.button_CheckUpdate);
            this.Controls.Add(this.buttonClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(248, 254);
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAbout_FormClosed);
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
