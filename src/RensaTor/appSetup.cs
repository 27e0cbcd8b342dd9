/*
 * Collects administrator credentials and a hexadecimal customer ID for a device, plus SMTP
 * settings in new-device mode, and hands them back through public fields and the form's
 * DialogResult. The constructor fixes the mode, hides every control except username, password and
 * customer ID, and shrinks the form to fit. initTextStrings then prefills the boxes before the
 * dialog is shown. Submit validates the input. For an existing device it checks the ID against
 * lookingForId, and for a new device it copies every field. Exit yields Ignore and a confirmed
 * reset yields Cancel, so the caller can tell the outcomes apart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;

namespace RensaTor
{
    public class appSetup : Form
    {
        public string adminName;
        public string adminKey;
        public string serverUrl;
        public UInt32 sourceId;
        /// <summary>
        /// Customer ID the entry must match when reconnecting. A value of 0 means no ID is
        /// expected, so any valid entry is accepted and stored here. After a successful submit in
        /// either mode it holds the accepted ID.
        /// </summary>
        public UInt32 lookingForId;
        /// <summary>
        /// Customer ID parsed from the box as hex, so "00A1" gives 161. It is reset to 0 at the
        /// start of every submit.
        /// </summary>
        public UInt16 clientIdNum;
        public UInt32 customerId;
        /// <summary>
        /// True for new-device setup and false for reconnecting. It decides which boxes
        /// initTextStrings fills and which branch Submit takes.
        /// </summary>
        bool newDeviceDialog;
        public string smtpUsername;
        public string smtpPassword;
        public bool useSsl;

        public const int defaultEmailServerPort = 587;
        /// <summary>
        /// Starts at 587 and is replaced only when the port box parses as a short, so an empty or
        /// non-numeric entry keeps the previous value.
        /// </summary>
        public short emailServerPort = defaultEmailServerPort;
        public string emailServerAddress = "";
        public const string defaultUrl = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox clientSetupAdminPasswordTextBox;
        private System.Windows.Forms.TextBox clientSetupCustomerIdTextBox;
        private System.Windows.Forms.TextBox clientSetupServerUrlTextBox;
        private System.Windows.Forms.Label clientSetupServerUrlLabel;
        private System.Windows.Forms.Label clientSetupCustomerIdLabel;
        private System.Windows.Forms.Label clientSetupAdminPasswordLabel;
        private System.Windows.Forms.TextBox clientSetupAdminUserNameTextBox;
        private System.Windows.Forms.Label clientSetupAdminUserNameLabel;
        private System.Windows.Forms.Button clientSetupExitButton;
        private System.Windows.Forms.Button clientSetupOK;
        private System.Windows.Forms.Label custoermIdHelpLabel;
        private System.Windows.Forms.TextBox clientSetupSmtpPortTextBox;
        private System.Windows.Forms.Label clientSetupSmtpAddressLabel;
        private System.Windows.Forms.Label clientSetupSmtpPortLabel;
        private System.Windows.Forms.TextBox clientSetupSmtpAddressTextBox;
        private System.Windows.Forms.Label setupInfoLabel;
        private System.Windows.Forms.Button resetAccountSettingsButton;
        private System.Windows.Forms.Label setupOptionalUrlLabel;
        private System.Windows.Forms.TextBox clientSetupSmtpUsernameTextBox;
        private System.Windows.Forms.TextBox clientSetupSmtpPasswordTextBox;
        private System.Windows.Forms.Label clientSetupSmtpUsernameLabel;
        private System.Windows.Forms.Label clientSetupSmtpPasswordLabel;
        private System.Windows.Forms.CheckBox clientSetupUseSslCheckBox;

        public appSetup(bool newDevice)
        {
            InitializeComponent();
            this.clientSetupAdminUserNameTextBox.Focus();
            this.Hide();
            newDeviceDialog = newDevice;
            this.adminName = "";
            this.adminKey = "";
            this.smtpUsername = "";
            this.smtpPassword = "";
            this.useSsl = true;
            clientSetupUseSslCheckBox.Checked = true;
            this.serverUrl = "";
            this.setupInfoLabel.Text = "New customer ID can be obtained at portal.example or contact your I.T. department for DX Assistant installation to obtain customer ID.";
            this.setupInfoLabel.Hide();
            this.setupOptionalUrlLabel.Hide();
            this.clientSetupServerUrlLabel.Hide();
            this.clientSetupServerUrlTextBox.Hide();
            if (!newDevice)
            {
                this.Text = "Enter credentials of device to connect to device";
            }
            else
            {
                this.Text = "New device configuration";
            }
            this.clientSetupAdminPasswordTextBox.Text = "";
            clientSetupSmtpPortTextBox.Hide();
            clientSetupSmtpAddressTextBox.Hide();
            clientSetupSmtpAddressLabel.Hide();
            clientSetupSmtpPortLabel.Hide(); clientSetupSmtpUsernameLabel.Hide(); clientSetupSmtpUsernameTextBox.Hide(); clientSetupSmtpPasswordLabel.Hide(); clientSetupSmtpPasswordTextBox.Hide();
            clientSetupUseSslCheckBox.Hide();
            resetAccountSettingsButton.Hide();
            // Height 195 fits only the top three rows. The two buttons move up to y=125 because
            // everything below them is hidden.
            Size = new Size(Size.Width, 195); 
            clientSetupExitButton.Location = new Point(clientSetupExitButton.Location.X, 125);
            clientSetupOK.Location = new Point(clientSetupOK.Location.X, 125);
        }

        /// <summary>
        /// Prefills the boxes from the caller's values. In reconnect mode the username and both
        /// password boxes are blanked so the user must type them. Customer ID, URL, SMTP server,
        /// port and SSL state are filled in both modes. A null or whitespace URL becomes an empty
        /// box.
        /// </summary>
        public void initTextStrings(string customerIdStr, string url, string adminUserName, string password, string emailAddress, string emailPort, string smtpUsername, string smtpPassword, bool sslEnabled)
        {
            this.clientSetupCustomerIdTextBox.Text = customerIdStr;
            if (String.IsNullOrWhiteSpace(url))
            {
                this.clientSetupServerUrlTextBox.Text = "";
            }
            else
            {
                this.clientSetupServerUrlTextBox.Text = url;
            }
            if (this.newDeviceDialog)
            {
                this.clientSetupAdminUserNameTextBox.Text = adminUserName;
                this.clientSetupAdminPasswordTextBox.Text = password;
                this.clientSetupSmtpPasswordTextBox.Text = smtpPassword;
                this.clientSetupSmtpUsernameTextBox.Text = smtpUsername;
            }
            else
            {
                this.clientSetupAdminUserNameTextBox.Text = "";
                this.clientSetupAdminPasswordTextBox.Text = "";
                this.clientSetupSmtpPasswordTextBox.Text = "";
                this.clientSetupSmtpUsernameTextBox.Text = "";
            }
            this.clientSetupSmtpAddressTextBox.Text = emailAddress;
            this.clientSetupSmtpPortTextBox.Text = emailPort;
            this.clientSetupUseSslCheckBox.Checked = sslEnabled;
        }

        /// <summary>
        /// The Submit button carries DialogResult.OK, which WinForms applies to the form before
        /// raising Click. Setting None first therefore keeps the dialog open on every early return
        /// unless a later branch sets OK again.
        /// </summary>
        private void ClientSetupOK_Click(object sender, EventArgs e)
        {
            this.clientIdNum = 0;
            DialogResult = DialogResult.None;
            string tempPassword = clientSetupAdminPasswordTextBox.Text.Trim();
            string tempName = clientSetupAdminUserNameTextBox.Text.Trim();

            if (String.IsNullOrWhiteSpace(tempName))
            {
                MessageBox.Show("Administrator Username is required");
                return;
            }

            if (String.IsNullOrWhiteSpace(tempPassword))
            {
                MessageBox.Show("Administrator Password is required");
                return;
            }

            // The box takes at most 4 characters, parsed as hex. "1A" becomes 26 and passes, while
            // empty text, non-hex text or "0000" fails; the box is then reset to "0000" and a
            // range message is shown.
            if (!(UInt16.TryParse(clientSetupCustomerIdTextBox.Text, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out this.clientIdNum) && !String.IsNullOrWhiteSpace(clientSetupCustomerIdTextBox.Text) && this.clientIdNum >= 0x0001 && this.clientIdNum <= 0xffff))
            {
                clientSetupCustomerIdTextBox.Text = "0000";
                MessageBox.Show(string.Format("Customer Id needs to be in range of {0:X} to {1:X}", 0x0001, 0xffff));
                return;
            }
            else if (newDeviceDialog == false)
            {
                // The ID is accepted only if it equals lookingForId or no ID is expected. For
                // example, lookingForId 0x12 accepts "12" but rejects "13" with a mismatch
                // message, and the dialog stays open. Only username, password and URL are copied
                // in this branch.
                if (lookingForId == clientIdNum || lookingForId == 0)
                {
                    if (lookingForId == 0)
                    {
                        lookingForId = clientIdNum;
                    }
                    adminKey = clientSetupAdminPasswordTextBox.Text.Trim();
                    adminName = clientSetupAdminUserNameTextBox.Text.Trim();

                    serverUrl = clientSetupServerUrlTextBox.Text.Trim();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Credentials do not match device.  Enter valid credentials or factory default button to set up as a new device.");
                }
                return;
            }
            // New-device mode copies every field, trimmed, including the SMTP settings, with no ID
            // comparison.
            adminKey = clientSetupAdminPasswordTextBox.Text.Trim();
            adminName = clientSetupAdminUserNameTextBox.Text.Trim();
            serverUrl = clientSetupServerUrlTextBox.Text.Trim();

            emailServerAddress = clientSetupSmtpAddressTextBox.Text.Trim();
            smtpPassword = clientSetupSmtpPasswordTextBox.Text.Trim();
            smtpUsername = clientSetupSmtpUsernameTextBox.Text.Trim();
            useSsl = clientSetupUseSslCheckBox.Checked;

            // Ensure proper parsing of email port
            if (short.TryParse(clientSetupSmtpPortTextBox.Text, out short tempPort))
            {
                this.emailServerPort = tempPort;
            }

            // The accepted ID is recorded so the caller can read it back from lookingForId.
            lookingForId = this.clientIdNum;
            DialogResult = DialogResult.OK;


        }

        /// <summary>
        /// Also reached by Escape, since this is the form's CancelButton. The button's own Cancel
        /// result is overwritten with Ignore, keeping Exit distinct from a reset.
        /// </summary>
        private void clientSetupExitButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        /// <summary>
        /// Only a Yes to the confirmation closes the dialog, returning Cancel, the result used for
        /// this path alone. No leaves the dialog open.
        /// </summary>
        private void resetAccountSettingsButton_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("This operation will permanently erase account settings on the device." + Environment.NewLine +
                "This may cause communication loss." + Environment.NewLine +
                "Do you want to proceed?", "Reset Account Settings to Defaults?", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Enter submits through AcceptButton and Escape exits through
        /// CancelButton. The admin password is masked with '*' and limited to 20 characters, and
        /// the customer ID box takes 4 characters. Positions here are the full-height layout that
        /// the constructor compacts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(appSetup));
            this.clientSetupAdminPasswordTextBox = new System.Windows.Forms.TextBox();
            this.clientSetupCustomerIdTextBox = new System.Windows.Forms.TextBox();
            this.clientSetupServerUrlTextBox = new System.Windows.Forms.TextBox();
            this.clientSetupServerUrlLabel = new System.Windows.Forms.Label();
            this.clientSetupCustomerIdLabel = new System.Windows.Forms.Label();
            this.clientSetupAdminPasswordLabel = new System.Windows.Forms.Label();
            this.clientSetupAdminUserNameTextBox = new System.Windows.Forms.TextBox();
            this.clientSetupAdminUserNameLabel = new System.Windows.Forms.Label();
            this.clientSetupExitButton = new System.Windows.Forms.Button();
            this.clientSetupOK = new System.Windows.Forms.Button();
            this.custoermIdHelpLabel = new System.Windows.Forms.Label();
            this.clientSetupSmtpPortTextBox = new System.Windows.Forms.TextBox();
            this.clientSetupSmtpAddressLabel = new System.Windows.Forms.Label();
            this.clientSetupSmtpPortLabel = new System.Windows.Forms.Label();
            this.clientSetupSmtpAddressTextBox = new System.Windows.Forms.TextBox();
            this.setupInfoLabel = new System.Windows.Forms.Label();
            this.resetAccountSettingsButton = new System.Windows.Forms.Button();
            this.setupOptionalUrlLabel = new System.Windows.Forms.Label();
            this.clientSetupSmtpUsernameTextBox = new System.Windows.Forms.TextBox();
            this.clientSetupSmtpPasswordTextBox = new System.Windows.Forms.TextBox();
            this.clientSetupSmtpUsernameLabel = new System.Windows.Forms.Label();
            this.clientSetupSmtpPasswordLabel = new System.Windows.Forms.Label();
            this.clientSetupUseSslCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // clientSetupAdminPasswordTextBox
            // 
            this.clientSetupAdminPasswordTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupAdminPasswordTextBox.Location = new System.Drawing.Point(291, 53);
            this.clientSetupAdminPasswordTextBox.MaxLength = 20;
            this.clientSetupAdminPasswordTextBox.Name = "clientSetupAdminPasswordTextBox";
            this.clientSetupAdminPasswordTextBox.PasswordChar = '*';
            this.clientSetupAdminPasswordTextBox.Size = new System.Drawing.Size(211, 20);
            this.clientSetupAdminPasswordTextBox.TabIndex = 10;
            // 
            // clientSetupCustomerIdTextBox
            // 
            this.clientSetupCustomerIdTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupCustomerIdTextBox.Location = new System.Drawing.Point(291, 93);
            this.clientSetupCustomerIdTextBox.MaxLength = 4;
            this.clientSetupCustomerIdTextBox.Name = "clientSetupCustomerIdTextBox";
            this.clientSetupCustomerIdTextBox.Size = new System.Drawing.Size(62, 20);
            this.clientSetupCustomerIdTextBox.TabIndex = 11;
            // 
            // clientSetupServerUrlTextBox
            // 
            this.clientSetupServerUrlTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupServerUrlTextBox.Location = new System.Drawing.Point(244, 437);
            this.clientSetupServerUrlTextBox.MaxLength = 70;
            this.clientSetupServerUrlTextBox.Name = "clientSetupServerUrlTextBox";
            this.clientSetupServerUrlTextBox.Size = new System.Drawing.Size(310, 20);
            this.clientSetupServerUrlTextBox.TabIndex = 12;
            // 
            // clientSetupServerUrlLabel
            // 
            this.clientSetupServerUrlLabel.AutoSize = true;
            this.clientSetupServerUrlLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientSetupServerUrlLabel.Location = new System.Drawing.Point(139, 437);
            this.clientSetupServerUrlLabel.Name = "clientSetupServerUrlLabel";
            this.clientSetupServerUrlLabel.Size = new System.Drawing.Size(87, 19);
            this.clientSetupServerUrlLabel.TabIndex = 16;
            this.clientSetupServerUrlLabel.Text = "Server URL:";
            // 
            // clientSetupCustomerIdLabel
            // 
            this.clientSetupCustomerIdLabel.AutoSize = true;
            this.clientSetupCustomerIdLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientSetupCustomerIdLabel.Location = new System.Drawing.Point(191, 93);
            this.clientSetupCustomerIdLabel.Name = "clientSetupCustomerIdLabel";
            this.clientSetupCustomerIdLabel.Size = new System.Drawing.Size(96, 19);
            this.clientSetupCustomerIdLabel.TabIndex = 15;
            this.clientSetupCustomerIdLabel.Text = "Customer ID:";
            // 
            // clientSetupAdminPasswordLabel
            // 
            this.clientSetupAdminPasswordLabel.AutoSize = true;
            this.clientSetupAdminPasswordLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientSetupAdminPasswordLabel.Location = new System.Drawing.Point(109, 53);
            this.clientSetupAdminPasswordLabel.Name = "clientSetupAdminPasswordLabel";
            this.clientSetupAdminPasswordLabel.Size = new System.Drawing.Size(178, 19);
            this.clientSetupAdminPasswordLabel.TabIndex = 14;
            this.clientSetupAdminPasswordLabel.Text = "Administrator Password:";
            // 
            // clientSetupAdminUserNameTextBox
            // 
            this.clientSetupAdminUserNameTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupAdminUserNameTextBox.Location = new System.Drawing.Point(291, 13);
            this.clientSetupAdminUserNameTextBox.MaxLength = 30;
            this.clientSetupAdminUserNameTextBox.Name = "clientSetupAdminUserNameTextBox";
            this.clientSetupAdminUserNameTextBox.Size = new System.Drawing.Size(211, 20);
            this.clientSetupAdminUserNameTextBox.TabIndex = 9;
            // 
            // clientSetupAdminUserNameLabel
            // 
            this.clientSetupAdminUserNameLabel.AutoSize = true;
            this.clientSetupAdminUserNameLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientSetupAdminUserNameLabel.Location = new System.Drawing.Point(106, 13);
            this.clientSetupAdminUserNameLabel.Name = "clientSetupAdminUserNameLabel";
            this.clientSetupAdminUserNameLabel.Size = new System.Drawing.Size(181, 19);
            this.clientSetupAdminUserNameLabel.TabIndex = 13;
            this.clientSetupAdminUserNameLabel.Text = "Administrator Username:";
            // 
            // clientSetupExitButton
            // 
            this.clientSetupExitButton.CausesValidation = false;
            this.clientSetupExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.clientSetupExitButton.Location = new System.Drawing.Point(40, 306);
            this.clientSetupExitButton.Name = "clientSetupExitButton";
            this.clientSetupExitButton.Size = new System.Drawing.Size(75, 23);
            this.clientSetupExitButton.TabIndex = 17;
            this.clientSetupExitButton.Text = "Exit";
            this.clientSetupExitButton.UseVisualStyleBackColor = true;
            this.clientSetupExitButton.Click += new System.EventHandler(this.clientSetupExitButton_Click);
            // 
            // clientSetupOK
            // 
            this.clientSetupOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.clientSetupOK.Location = new System.Drawing.Point(478, 306);
            this.clientSetupOK.Name = "clientSetupOK";
            this.clientSetupOK.Size = new System.Drawing.Size(75, 23);
            this.clientSetupOK.TabIndex = 18;
            this.clientSetupOK.Text = "Submit";
            this.clientSetupOK.UseVisualStyleBackColor = true;
            this.clientSetupOK.Click += new System.EventHandler(this.ClientSetupOK_Click);
            // 
            // custoermIdHelpLabel
            // 
            this.custoermIdHelpLabel.AutoSize = true;
            this.custoermIdHelpLabel.Location = new System.Drawing.Point(363, 95);
            this.custoermIdHelpLabel.Name = "custoermIdHelpLabel";
            this.custoermIdHelpLabel.Size = new System.Drawing.Size(219, 13);
            this.custoermIdHelpLabel.TabIndex = 19;
            this.custoermIdHelpLabel.Text = "(Enter a 4 digit hexadecimal number, ie 0001)";
            // 
            // clientSetupSmtpPortTextBox
            // 
            this.clientSetupSmtpPortTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupSmtpPortTextBox.Location = new System.Drawing.Point(291, 173);
            this.clientSetupSmtpPortTextBox.Name = "clientSetupSmtpPortTextBox";
            this.clientSetupSmtpPortTextBox.Size = new System.Drawing.Size(100, 20);
            this.clientSetupSmtpPortTextBox.TabIndex = 70;
            // 
            // clientSetupSmtpAddressLabel
            // 
            this.clientSetupSmtpAddressLabel.AutoSize = true;
            this.clientSetupSmtpAddressLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.clientSetupSmtpAddressLabel.Location = new System.Drawing.Point(39, 135);
            this.clientSetupSmtpAddressLabel.Name = "clientSetupSmtpAddressLabel";
            this.clientSetupSmtpAddressLabel.Size = new System.Drawing.Size(250, 19);
            this.clientSetupSmtpAddressLabel.TabIndex = 68;
            this.clientSetupSmtpAddressLabel.Text = "SMTP Server (e.g. smtp.gmail.com):";
            // 
            // clientSetupSmtpPortLabel
            // 
            this.clientSetupSmtpPortLabel.AutoSize = true;
            this.clientSetupSmtpPortLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.clientSetupSmtpPortLabel.Location = new System.Drawing.Point(135, 173);
            this.clientSetupSmtpPortLabel.Name = "clientSetupSmtpPortLabel";
            this.clientSetupSmtpPortLabel.Size = new System.Drawing.Size(152, 19);
            this.clientSetupSmtpPortLabel.TabIndex = 69;
            this.clientSetupSmtpPortLabel.Text = "SMTP Port (e.g. 587):";
            // 
            // clientSetupSmtpAddressTextBox
            // 
            this.clientSetupSmtpAddressTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupSmtpAddressTextBox.Location = new System.Drawing.Point(291, 133);
            this.clientSetupSmtpAddressTextBox.Name = "clientSetupSmtpAddressTextBox";
            this.clientSetupSmtpAddressTextBox.Size = new System.Drawing.Size(211, 20);
            this.clientSetupSmtpAddressTextBox.TabIndex = 67;
            // 
            // setupInfoLabel
            // 
            this.setupInfoLabel.Location = new System.Drawing.Point(41, 499);
            this.setupInfoLabel.Name = "setupInfoLabel";
            this.setupInfoLabel.Size = new System.Drawing.Size(513, 30);
            this.setupInfoLabel.TabIndex = 71;
            this.setupInfoLabel.Text = "New customer ID can be obtained at portal.example or contact your I.T. department for DX Assistant installation to obtain customer ID.";
            // 
            // resetAccountSettingsButton
            // 
            this.resetAccountSettingsButton.Location = new System.Drawing.Point(216, 306);
            this.resetAccountSettingsButton.Name = "resetAccountSettingsButton";
            this.resetAccountSettingsButton.Size = new System.Drawing.Size(160, 23);
            this.resetAccountSettingsButton.TabIndex = 72;
            this.resetAccountSettingsButton.Text = "Reset Account Settings";
            this.resetAccountSettingsButton.UseVisualStyleBackColor = true;
            this.resetAccountSettingsButton.Click += new System.EventHandler(this.resetAccountSettingsButton_Click);
            // 
            // setupOptionalUrlLabel
            // 
            this.setupOptionalUrlLabel.AutoSize = true;
            this.setupOptionalUrlLabel.Location = new System.Drawing.Point(244, 461);
            this.setupOptionalUrlLabel.Name = "setupOptionalUrlLabel";
            this.setupOptionalUrlLabel.Size = new System.Drawing.Size(293, 13);
            this.setupOptionalUrlLabel.TabIndex = 73;
            this.setupOptionalUrlLabel.Text = "Optional: only for use when using device with DX Dashboard";
            // 
            // clientSetupSmtpUsernameTextBox
            // 
            this.clientSetupSmtpUsernameTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupSmtpUsernameTextBox.Location = new System.Drawing.Point(291, 203);
            this.clientSetupSmtpUsernameTextBox.Name = "clientSetupSmtpUsernameTextBox";
            this.clientSetupSmtpUsernameTextBox.Size = new System.Drawing.Size(211, 20);
            this.clientSetupSmtpUsernameTextBox.TabIndex = 74;
            // 
            // clientSetupSmtpPasswordTextBox
            // 
            this.clientSetupSmtpPasswordTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.clientSetupSmtpPasswordTextBox.Location = new System.Drawing.Point(291, 233);
            this.clientSetupSmtpPasswordTextBox.Name = "clientSetupSmtpPasswordTextBox";
            this.clientSetupSmtpPasswordTextBox.Size = new System.Drawing.Size(211, 20);
            this.clientSetupSmtpPasswordTextBox.TabIndex = 75;
            this.clientSetupSmtpPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // clientSetupSmtpUsernameLabel
            // 
            this.clientSetupSmtpUsernameLabel.AutoSize = true;
            this.clientSetupSmtpUsernameLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.clientSetupSmtpUsernameLabel.Location = new System.Drawing.Point(163, 203);
            this.clientSetupSmtpUsernameLabel.Name = "clientSetupSmtpUsernameLabel";
            this.clientSetupSmtpUsernameLabel.Size = new System.Drawing.Size(124, 19);
            this.clientSetupSmtpUsernameLabel.TabIndex = 76;
            this.clientSetupSmtpUsernameLabel.Text = "SMTP Username:";
            // 
            // clientSetupSmtpPasswordLabel
            // 
            this.clientSetupSmtpPasswordLabel.AutoSize = true;
            this.clientSetupSmtpPasswordLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.clientSetupSmtpPasswordLabel.Location = new System.Drawing.Point(166, 233);
            this.clientSetupSmtpPasswordLabel.Name = "clientSetupSmtpPasswordLabel";
            this.clientSetupSmtpPasswordLabel.Size = new System.Drawing.Size(121, 19);
            this.clientSetupSmtpPasswordLabel.TabIndex = 77;
            this.clientSetupSmtpPasswordLabel.Text = "SMTP Password:";
            // 
            // clientSetupUseSslCheckBox
            // 
            this.clientSetupUseSslCheckBox.AutoSize = true;
            this.clientSetupUseSslCheckBox.Location = new System.Drawing.Point(291, 270);
            this.clientSetupUseSslCheckBox.Name = "clientSetupUseSslCheckBox";
            this.clientSetupUseSslCheckBox.Size = new System.Drawing.Size(198, 17);
            this.clientSetupUseSslCheckBox.TabIndex = 78;
            this.clientSetupUseSslCheckBox.Text = "Use SSL to connect (recommended)";
            this.clientSetupUseSslCheckBox.UseVisualStyleBackColor = true;
            // 
            // appSetup
            // 
            this.AcceptButton = this.clientSetupOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.clientSetupExitButton;
            this.ClientSize = new System.Drawing.Size(631, 326);
            this.ControlBox = false;
            this.Controls.Add(this.clientSetupUseSslCheckBox);
            this.Controls.Add(this.clientSetupSmtpPasswordLabel);
            this.Controls.Add(this.clientSetupSmtpUsernameLabel);
            this.Controls.Add(this.clientSetupSmtpPasswordTextBox);
            this.Controls.Add(this.clientSetupSmtpUsernameTextBox);
            this.Controls.Add(this.setupOptionalUrlLabel);
            this.Controls.Add(this.resetAccountSettingsButton);
            this.Controls.Add(this.setupInfoLabel);
            this.Controls.Add(this.clientSetupSmtpPortTextBox);
            this.Controls.Add(this.clientSetupSmtpAddressLabel);
            this.Controls.Add(this.clientSetupSmtpPortLabel);
            this.Controls.Add(this.clientSetupSmtpAddressTextBox);
            this.Controls.Add(this.custoermIdHelpLabel);
            this.Controls.Add(this.clientSetupOK);
            this.Controls.Add(this.clientSetupExitButton);
            this.Controls.Add(this.clientSetupAdminPasswordTextBox);
            this.Controls.Add(this.clientSetupCustomerIdTextBox);
            this.Controls.Add(this.clientSetupServerUrlTextBox);
            this.Controls.Add(this.clientSetupServerUrlLabel);
            this.Controls.Add(this.clientSetupCustomerIdLabel);
            this.Controls.Add(this.clientSetupAdminPasswordLabel);
            this.Controls.Add(this.clientSetupAdminUserNameTextBox);
            this.Controls.Add(this.clientSetupAdminUserNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "appSetup";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Client Setup";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
