namespace RensaTor
{
    partial class RegisterUserForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterUserForm));
            this.createAdminUserLabel = new System.Windows.Forms.Label();
            this.adminNameLabel = new System.Windows.Forms.Label();
            this.adminPasswordLabel = new System.Windows.Forms.Label();
            this.adminNameTextBox = new System.Windows.Forms.TextBox();
            this.adminPasswordTextBox = new System.Windows.Forms.TextBox();
            this.serverUrlLabel = new System.Windows.Forms.Label();
            this.serverUrlTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.submitButton = new System.Windows.Forms.Button();
            this.registrationProgressPanel = new System.Windows.Forms.Panel();
            this.registrationProgressLabel = new System.Windows.Forms.Label();
            this.registrationPictureBox = new System.Windows.Forms.PictureBox();
            this.uploadHttpsDataWorker = new System.ComponentModel.BackgroundWorker();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.successTimer = new System.Windows.Forms.Timer(this.components);
            this.uploadDatabaseEmptyDataWorker = new System.ComponentModel.BackgroundWorker();
            this.urlInfoLabel = new System.Windows.Forms.Label();
            this.usingDxAssistantCheckBox = new System.Windows.Forms.CheckBox();
            this.registrationProgressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registrationPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // createAdminUserLabel
            // 
            this.createAdminUserLabel.AutoSize = true;
            this.createAdminUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.createAdminUserLabel.Location = new System.Drawing.Point(8, 9);
            this.createAdminUserLabel.Name = "createAdminUserLabel";
            this.createAdminUserLabel.Size = new System.Drawing.Size(320, 20);
            this.createAdminUserLabel.TabIndex = 0;
            this.createAdminUserLabel.Text = "Administrator Username and Password";
            // 
            // adminNameLabel
            // 
            this.adminNameLabel.AutoSize = true;
            this.adminNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adminNameLabel.Location = new System.Drawing.Point(65, 50);
            this.adminNameLabel.Name = "adminNameLabel";
            this.adminNameLabel.Size = new System.Drawing.Size(155, 16);
            this.adminNameLabel.TabIndex = 1;
            this.adminNameLabel.Text = "Administrator Username:";
            // 
            // adminPasswordLabel
            // 
            this.adminPasswordLabel.AutoSize = true;
            this.adminPasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adminPasswordLabel.Location = new System.Drawing.Point(68, 80);
            this.adminPasswordLabel.Name = "adminPasswordLabel";
            this.adminPasswordLabel.Size = new System.Drawing.Size(152, 16);
            this.adminPasswordLabel.TabIndex = 2;
            this.adminPasswordLabel.Text = "Administrator Password:";
            // 
            // adminNameTextBox
            // 
            this.adminNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adminNameTextBox.Location = new System.Drawing.Point(225, 47);
            this.adminNameTextBox.MaxLength = 30;
            this.adminNameTextBox.Name = "adminNameTextBox";
            this.adminNameTextBox.Size = new System.Drawing.Size(270, 22);
            this.adminNameTextBox.TabIndex = 4;
            this.adminNameTextBox.Enter += new System.EventHandler(this.allTextBox_Enter);
            // 
            // adminPasswordTextBox
            // 
            this.adminPasswordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adminPasswordTextBox.Location = new System.Drawing.Point(225, 77);
            this.adminPasswordTextBox.MaxLength = 30;
            this.adminPasswordTextBox.Name = "adminPasswordTextBox";
            this.adminPasswordTextBox.PasswordChar = '*';
            this.adminPasswordTextBox.Size = new System.Drawing.Size(240, 22);
            this.adminPasswordTextBox.TabIndex = 5;
            this.adminPasswordTextBox.Enter += new System.EventHandler(this.allTextBox_Enter);
            // 
            // serverUrlLabel
            // 
            this.serverUrlLabel.AutoSize = true;
            this.serverUrlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverUrlLabel.Location = new System.Drawing.Point(139, 133);
            this.serverUrlLabel.Name = "serverUrlLabel";
            this.serverUrlLabel.Size = new System.Drawing.Size(81, 16);
            this.serverUrlLabel.TabIndex = 7;
            this.serverUrlLabel.Text = "Server URL:";
            // 
            // serverUrlTextBox
            // 
            this.serverUrlTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverUrlTextBox.Location = new System.Drawing.Point(225, 130);
            this.serverUrlTextBox.MaxLength = 70;
            this.serverUrlTextBox.Name = "serverUrlTextBox";
            this.serverUrlTextBox.Size = new System.Drawing.Size(380, 22);
            this.serverUrlTextBox.TabIndex = 8;
            this.serverUrlTextBox.Enter += new System.EventHandler(this.allTextBox_Enter);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(16, 202);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(71, 25);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // submitButton
            // 
            this.submitButton.Location = new System.Drawing.Point(539, 202);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(71, 25);
            this.submitButton.TabIndex = 9;
            this.submitButton.Text = "Submit";
            this.submitButton.UseVisualStyleBackColor = true;
            this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
            // 
            // registrationProgressPanel
            // 
            this.registrationProgressPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.registrationProgressPanel.Controls.Add(this.registrationProgressLabel);
            this.registrationProgressPanel.Controls.Add(this.registrationPictureBox);
            this.registrationProgressPanel.Location = new System.Drawing.Point(-1, 234);
            this.registrationProgressPanel.Name = "registrationProgressPanel";
            this.registrationProgressPanel.Size = new System.Drawing.Size(628, 47);
            this.registrationProgressPanel.TabIndex = 11;
            // 
            // registrationProgressLabel
            // 
            this.registrationProgressLabel.AutoSize = true;
            this.registrationProgressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.registrationProgressLabel.Location = new System.Drawing.Point(53, 14);
            this.registrationProgressLabel.Name = "registrationProgressLabel";
            this.registrationProgressLabel.Size = new System.Drawing.Size(102, 20);
            this.registrationProgressLabel.TabIndex = 1;
            this.registrationProgressLabel.Text = "Registering...";
            this.registrationProgressLabel.Visible = false;
            // 
            // registrationPictureBox
            // 
            this.registrationPictureBox.Image = global::RensaTor.Properties.Resources.loadingCircle;
            this.registrationPictureBox.Location = new System.Drawing.Point(15, 6);
            this.registrationPictureBox.Name = "registrationPictureBox";
            this.registrationPictureBox.Size = new System.Drawing.Size(32, 32);
            this.registrationPictureBox.TabIndex = 0;
            this.registrationPictureBox.TabStop = false;
            this.registrationPictureBox.Visible = false;
            // 
            // uploadHttpsDataWorker
            // 
            this.uploadHttpsDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uploadHttpsDataWorker_DoWork);
            this.uploadHttpsDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uploadHttpsDataWorker_RunWorkerCompleted);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // successTimer
            // 
            this.successTimer.Tick += new System.EventHandler(this.successTimer_Tick);
            // 
            // uploadDatabaseEmptyDataWorker
            // 
            this.uploadDatabaseEmptyDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uploadDatabaseEmptyDataWorker_DoWork);
            this.uploadDatabaseEmptyDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uploadDatabaseEmptyDataWorker_RunWorkerCompleted);
            // 
            // urlInfoLabel
            // 
            this.urlInfoLabel.AutoSize = true;
            this.urlInfoLabel.Location = new System.Drawing.Point(222, 166);
            this.urlInfoLabel.Name = "urlInfoLabel";
            this.urlInfoLabel.Size = new System.Drawing.Size(359, 13);
            this.urlInfoLabel.TabIndex = 13;
            this.urlInfoLabel.Text = "DX-Assistant (installed at your facility): Contact your IT department for URL.";
            // 
            // usingDxAssistantCheckBox
            // 
            this.usingDxAssistantCheckBox.AutoSize = true;
            this.usingDxAssistantCheckBox.Location = new System.Drawing.Point(71, 107);
            this.usingDxAssistantCheckBox.Name = "usingDxAssistantCheckBox";
            this.usingDxAssistantCheckBox.Size = new System.Drawing.Size(116, 17);
            this.usingDxAssistantCheckBox.TabIndex = 14;
            this.usingDxAssistantCheckBox.Text = "Using DX-Assistant";
            this.usingDxAssistantCheckBox.UseVisualStyleBackColor = true;
            this.usingDxAssistantCheckBox.CheckedChanged += new System.EventHandler(this.usingDxAssistantCheckBox_CheckedChanged);
            // 
            // RegisterUserForm
            // 
            this.AcceptButton = this.submitButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(626, 284);
            this.ControlBox = false;
            this.Controls.Add(this.usingDxAssistantCheckBox);
            this.Controls.Add(this.urlInfoLabel);
            this.Controls.Add(this.registrationProgressPanel);
            this.Controls.Add(this.submitButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.serverUrlTextBox);
            this.Controls.Add(this.serverUrlLabel);
            this.Controls.Add(this.adminPasswordTextBox);
            this.Controls.Add(this.adminNameTextBox);
            this.Controls.Add(this.adminPasswordLabel);
            this.Controls.Add(this.adminNameLabel);
            this.Controls.Add(this.createAdminUserLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegisterUserForm";
            this.Text = "DX Registration";
            this.registrationProgressPanel.ResumeLayout(false);
            this.registrationProgressPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registrationPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label createAdminUserLabel;
        private System.Windows.Forms.Label adminNameLabel;
        private System.Windows.Forms.Label adminPasswordLabel;
        private System.Windows.Forms.TextBox adminNameTextBox;
        private System.Windows.Forms.TextBox adminPasswordTextBox;
        private System.Windows.Forms.Label serverUrlLabel;
        private System.Windows.Forms.TextBox serverUrlTextBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button submitButton;
        private System.Windows.Forms.Panel registrationProgressPanel;
        private System.Windows.Forms.PictureBox registrationPictureBox;
        private System.Windows.Forms.Label registrationProgressLabel;
        private System.ComponentModel.BackgroundWorker uploadHttpsDataWorker;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Timer successTimer;
        private System.ComponentModel.BackgroundWorker uploadDatabaseEmptyDataWorker;
        private System.Windows.Forms.Label urlInfoLabel;
        private System.Windows.Forms.CheckBox usingDxAssistantCheckBox;
    }
}
