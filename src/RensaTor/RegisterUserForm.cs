/*
 * Collects administrator credentials and an optional server address, checks them with a server
 * over HTTPS, and closes the dialog with OK once the login succeeds. Submit validates the fields,
 * locks the inputs, and starts a first background request to isDatabaseEmpty. Only when that
 * request answers "0" does its completion handler start a second background request to
 * loginClient, carrying the same name, password and server. The second reply is checked at fixed
 * character positions, and ClientId is taken from it. After a success, a timer waits two seconds
 * and then sets DialogResult to OK; any failure unlocks the inputs and shows the error in red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace RensaTor
{
    public partial class RegisterUserForm : Form
    {
        /// <summary>
        /// Timer interval in milliseconds between showing "Success" and closing the dialog with OK.
        /// </summary>
        private const int successCloseDelay_ms = 2000;
        public string AdminName { get; set; }
        public string AdminPassword { get; set; }
        /// <summary>
        /// Set only after a login reply passes the positional checks in
        /// uploadHttpsDataWorker_RunWorkerCompleted; it stays at its previous value on every
        /// failure path.
        /// </summary>
        public string ClientId { get; set; }
        private string _serverUrl;

        public string ServerUrl
        {
            get
            {
                return _serverUrl;
            }
            
            // The setter also writes into serverUrlTextBox, so the normalized address chosen in
            // submitButton_Click replaces what the user typed.
            set
            {
                this._serverUrl = value;
                serverUrlTextBox.Text = value;
            }
        }

        /// <summary>
        /// Mirrors the checkbox; it decides whether the server field is shown and required, and
        /// whether the typed address or the fixed server name is used on submit.
        /// </summary>
        public bool usingDxAssistant;

        public RegisterUserForm(bool _usingDxAssistant)
        {
            InitializeComponent();
            adminNameTextBox.Focus();
            usingDxAssistant = _usingDxAssistant;
            usingDxAssistantCheckBox.Checked = usingDxAssistant;
            // Setting Checked to false when it is already false raises no CheckedChanged event, so
            // the handler is called directly to bring the URL fields' visibility into line with
            // the flag.
            usingDxAssistantCheckBox_CheckedChanged(null, null);
        }

        public void showUrlLabelBasedUponUsingDxAssistant() {
            bool hideAssistantUrlFields = !usingDxAssistant;

            if (hideAssistantUrlFields)
            {
                serverUrlLabel.Hide();
                serverUrlTextBox.Hide();
                urlInfoLabel.Hide();
            }
            else {
                serverUrlLabel.Show();
                serverUrlTextBox.Show();
                urlInfoLabel.Show();
            }
        }

        /// <summary>
        /// Checks the fields in order and returns at the first blank one, so only one error icon is
        /// set per submit; allTextBox_Enter clears it when the user enters a text box.
        /// </summary>
        private bool validateUserInput()
        {
            //Have users input something into all required fields.
            if (this.adminNameTextBox.Text.Trim().Length == 0)
            {
                this.errorProvider.SetError(this.adminNameTextBox, "Admin Name cannot be left blank.");
                return false;
            }
            
            if (this.adminPasswordTextBox.Text.Trim().Length == 0)
            {
                this.errorProvider.SetError(this.adminPasswordTextBox, "Admin Password cannot be left blank.");
                return false;
            }

            // The server address is required only when the assistant option is on, because
            // otherwise a fixed server name is used.
            if (usingDxAssistant && this.serverUrlTextBox.Text.Trim().Length == 0)
            {
                this.errorProvider.SetError(this.serverUrlTextBox, "DX Assistant URL cannot be left blank.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancel and the checkbox stay enabled while the request runs.
        /// </summary>
        private void RegistrationProgressStart()
        {
            this.registrationPictureBox.Visible = true;
            this.registrationProgressLabel.Text = "Registering...";
            this.registrationProgressLabel.Visible = true;
            this.registrationProgressLabel.ForeColor = Color.Black;
            this.submitButton.Enabled = false;
            this.adminNameTextBox.Enabled = false;
            this.adminPasswordTextBox.Enabled = false;
            this.serverUrlTextBox.Enabled = false;
        }

        /// <summary>
        /// On failure, the inputs are re-enabled so the user can correct them and submit again.
        /// </summary>
        private void RegistrationProgressStop(bool success, string errorMsg = "")
        {
            this.registrationPictureBox.Visible = false;
           
            
            if (success)
            {
                AdminName = this.adminNameTextBox.Text.Trim();
                this.registrationProgressLabel.Text = "Success";
                this.registrationProgressLabel.ForeColor = Color.Green;
                // Cancel is disabled so the two-second success delay cannot end with a Cancel
                // result.
                this.cancelButton.Enabled = false;
                this.successTimer.Interval = successCloseDelay_ms;
                this.successTimer.Start();
                return;
            }

            this.registrationProgressLabel.Text = "ERROR - " + errorMsg;
            this.registrationProgressLabel.ForeColor = Color.Red;
            this.submitButton.Enabled = true;
            this.adminNameTextBox.Enabled = true;
            this.adminPasswordTextBox.Enabled = true;
            this.serverUrlTextBox.Enabled = true;
        }

        /// <summary>
        /// Carries the values captured on the UI thread into DoWork, which reads only this copy.
        /// </summary>
        private struct UrlDataArgs
        {
            public UrlDataArgs(string adminName, string adminPassword, string serverUrl)
            {
                this.adminName = adminName;
                this.adminPassword = adminPassword;
                this.serverUrl = serverUrl;
            }

            public string adminName;
            public string adminPassword;
            public string serverUrl;
        }

        /// <summary>
        /// Runs after the login request; e.Error is set only by exceptions that escape DoWork, such
        /// as a server text that does not form a valid URI, because sendUrlInfo catches network
        /// failures and reports them as a null Result.
        /// </summary>
        private void uploadHttpsDataWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    string pageContent = Encoding.UTF8.GetString((byte[])e.Result);
                    pageContent = pageContent.Trim(new char[] { ' ', '"' });

                    int clientIndex = pageContent.IndexOf("client");
                    int loginTypeIndex = pageContent.IndexOf("loginType");

                    // The reply is accepted only when, after trimming spaces and quotes, "client"
                    // starts at index 2 and "loginType" at index 20; a client value of any length
                    // other than four characters shifts these positions and leads to the
                    // credentials error.
                    if ((clientIndex == 2) && (loginTypeIndex == 20))
                    {
                        // The character at index 32 is read as the login type; only '1' or '2'
                        // counts as a success, and the four characters starting at index 13 become
                        // ClientId.
                        if (pageContent[32] == '1' || pageContent[32] == '2')
                        {
                            ClientId = pageContent.Substring(13, 4);
                        }
                        else
                        {
                            RegistrationProgressStop(false, "Unable to login. Please try again.");
                            return;
                        }
                        
                        RegistrationProgressStop(true);
                    }
                    else
                    {
                        RegistrationProgressStop(false, "Incorrect Admin Username or Admin Password. Please try again.");
                    }
                }
                else
                {
                    RegistrationProgressStop(false, "Unable to reach server. Check DX Assistant URL and try again.");
                }
            }
            else
            {
                RegistrationProgressStop(false, "Unknown error processing request. Please try again.");
            }
        }

        /// <summary>
        /// Posts urlData first with TLS 1.2 only, and, if that throws, once more with TLS 1.1 or
        /// 1.0; args.Result ends up holding the response bytes, or null when both attempts fail.
        /// </summary>
        private void sendUrlInfo(Uri uri, string urlData, System.ComponentModel.DoWorkEventArgs args)
        {
            bool exceptionHappened = true;

            try
            {
                Console.WriteLine("Trying TLS12");
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    byte[] bytes = Encoding.UTF8.GetBytes(urlData);
                    // ServicePointManager settings are static and affect the whole process, so the
                    // protocol chosen here stays in force for later requests as well.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
                    args.Result = client.UploadData(uri, "POST", bytes);
                }

                //if the code gets here the upload succeeded so don't try the TLS 1.1/1.0 command
                exceptionHappened = false;
            }
            catch (Exception e)
            {
                exceptionHappened = true;
                args.Result = null;
                Console.WriteLine("TLS12 Execption: " + e.ToString());
            }

            //we didnt' have a problem so return now
            if (!exceptionHappened)
            {
                Console.WriteLine("Success TLS12");
                return;
            }

            // Reached only after the TLS 1.2 attempt has thrown; a second failure leaves Result
            // null, which the completion handlers report as an unreachable server.
            try
            {
                Console.WriteLine("Trying TLS11/TLS10");

                using (WebClient clientTls = new WebClient())
                {
                    clientTls.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    byte[] bytes = Encoding.UTF8.GetBytes(urlData);

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);

                    args.Result = clientTls.UploadData(uri, "POST", bytes);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("TLS11/TLS10 Execption: " + e.ToString());
                args.Result = null;
            }
        }

        /// <summary>
        /// Accepts the certificate only when the platform found no policy errors in the name, the
        /// chain or its availability.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private void uploadHttpsDataWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs args)
        {
            UrlDataArgs urlInfo = (UrlDataArgs)args.Argument;

            //createSHA1 hash for authorization
            byte[] hashValue = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(urlInfo.adminName + urlInfo.adminPassword));
            // Each of the 20 SHA-1 bytes becomes two hex digits, giving a 40-character token that
            // is lower-cased in the request body.
            string hashString = string.Join("", hashValue.Select(x => x.ToString("X2")));

            Uri uri = new Uri(string.Format("https://{0}/loginClient", urlInfo.serverUrl));
            // Only the name is URL-escaped; the hex token contains only characters that need no
            // escaping.
            string urlData = string.Format("clientName={0}&securityToken={1}", Uri.EscapeDataString(urlInfo.adminName), hashString.ToLower());
            Console.WriteLine("uploadHttpsDataWorks_DoWork");
            sendUrlInfo(uri, urlData, args);
        }

        /// <summary>
        /// Handles the first request's reply; only an exact "0" after trimming leads on to the
        /// login request, which reuses the name, password and server stored by submitButton_Click.
        /// </summary>
        private void uploadDatabaseEmptyDataWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    string pageContent = Encoding.UTF8.GetString((byte[])e.Result);
                    pageContent = pageContent.Trim(new char[] { ' ', '"' });

                    if (pageContent.Equals("0"))
                    {
                        //database is empty login to database
                        UrlDataArgs urlInfo;
                        urlInfo.adminName = this.AdminName;
                        urlInfo.adminPassword = this.AdminPassword;
                        urlInfo.serverUrl = this.ServerUrl;
                        uploadHttpsDataWorker.RunWorkerAsync(urlInfo);
                    }
                    else
                    {
                        RegistrationProgressStop(false, "Unknown error processing request. Please try again.");
                    }
                }
                else
                {
                    RegistrationProgressStop(false, "Unable to reach server. Check DX Assistant URL and try again.");
                }
            }
            else
            {
                RegistrationProgressStop(false, "Unknown error processing request. Please try again.");
            }
        }

        /// <summary>
        /// Builds the first request of the chain, aimed at the same host as the later login
        /// request.
        /// </summary>
        private void uploadDatabaseEmptyDataWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs args)
        {
            UrlDataArgs urlInfo = (UrlDataArgs)args.Argument;

            Uri uri = new Uri(string.Format("https://{0}/isDatabaseEmpty", urlInfo.serverUrl));
            string urlData = string.Format("securityToken=SECURITY_TOKEN_PLACEHOLDER");
            Console.WriteLine("uploadDatabaseEmptyDataWorker_DoWork");
            sendUrlInfo(uri, urlData, args);
        }

        /// <summary>
        /// Stores the trimmed credentials before the workers start, since the emptiness handler
        /// reads them back from these properties.
        /// </summary>
        private void submitButton_Click(object sender, EventArgs e)
        {
            //validate user input
            if (validateUserInput())
            {
                RegistrationProgressStart();
                AdminName = this.adminNameTextBox.Text.Trim();
                AdminPassword = this.adminPasswordTextBox.Text.Trim();

                if (usingDxAssistant)
                {
                    ServerUrl = this.serverUrlTextBox.Text.Trim();
                    int i = ServerUrl.IndexOf("://");

                    if (i > 0)
                    {
                        //the scheme is removed, https is added when the request is built
                        ServerUrl = ServerUrl.Substring(i + 1).TrimStart(new char[] { '/' });
                    }
                } else {
                    //we are logging into final site
                    ServerUrl = "d1.registration-server.example";
                }

                //determine if the database is empty before loging in
                UrlDataArgs urlInfo;
                urlInfo.adminName = this.AdminName;
                urlInfo.adminPassword = this.AdminPassword;
                urlInfo.serverUrl = this.ServerUrl;
                // Only the first request is started here; the login request is chained from its
                // completion handler.
                uploadDatabaseEmptyDataWorker.RunWorkerAsync(urlInfo);
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, which also leaves any running worker's
        /// result unused.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared Enter handler for the three text boxes; it clears that box's error icon.
        /// </summary>
        private void allTextBox_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                this.errorProvider.SetError((sender as TextBox), string.Empty);
            }
        }

        /// <summary>
        /// Stopped before closing so that it fires only once.
        /// </summary>
        private void successTimer_Tick(object sender, EventArgs e)
        {
            successTimer.Stop();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Updates the flag and the URL fields together, so validation and submit follow the
        /// current checkbox state.
        /// </summary>
        private void usingDxAssistantCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            usingDxAssistant = usingDxAssistantCheckBox.Checked;
            showUrlLabelBasedUponUsingDxAssistant();
        }
    }
}
