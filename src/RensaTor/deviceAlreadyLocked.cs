/*
 * Asks the user how to handle a connected device that is locked to another account. Each button
 * handler stores one of the three integer constants in userChoice and sets the form's
 * DialogResult, which closes a modal dialog. The two account actions set OK and the remove choice
 * sets Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RensaTor
{
    public class deviceAlreadyLocked : Form
    {
        public deviceAlreadyLocked()
        {
            this.InitializeComponent();
            this.Hide();
        }



        /// <summary>
        /// These are the codes stored in userChoice. The field's default of 0 means no button was
        /// pressed.
        /// </summary>
        public const int switchDeviceToCurrentAccount = 1;
        public const int relogin = 2;
        public const int removeDevice = 3;
        public int userChoice;

        private void dxSetupToolRemoveButton_Click(object sender, EventArgs e)
        {
            // Cancel reports removeDevice.
            this.userChoice = removeDevice;
            base.DialogResult = DialogResult.Cancel;
        }

        private void dxSetupToolSwitchButton_Click(object sender, EventArgs e)
        {
            this.userChoice = switchDeviceToCurrentAccount;
            // Switch and relogin both return OK, so callers must read userChoice to tell them
            // apart.
            base.DialogResult = DialogResult.OK;
        }


        private void dxSetupToolReLogin_Click(object sender, EventArgs e)
        {
            this.userChoice = relogin;
            base.DialogResult = DialogResult.OK;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;
        private Label DXSetupToolLockedLabel;
        private Button dxSetupToolReLogin;
        private Button dxSetupToolSwitchButton;
        private Button dxSetupToolRemoveButton;
        private void InitializeComponent()
        {
            this.DXSetupToolLockedLabel = new System.Windows.Forms.Label();
            this.dxSetupToolReLogin = new System.Windows.Forms.Button();
            this.dxSetupToolSwitchButton = new System.Windows.Forms.Button();
            this.dxSetupToolRemoveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DXSetupToolLockedLabel
            // 
            this.DXSetupToolLockedLabel.AutoSize = true;
            this.DXSetupToolLockedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DXSetupToolLockedLabel.Location = new System.Drawing.Point(35, 20);
            this.DXSetupToolLockedLabel.Name = "DXSetupToolLockedLabel";
            this.DXSetupToolLockedLabel.Size = new System.Drawing.Size(371, 20);
            this.DXSetupToolLockedLabel.TabIndex = 0;
            this.DXSetupToolLockedLabel.Text = "The connected device is locked to another account.";
            // 
            // dxSetupToolReLogin
            // 
            this.dxSetupToolReLogin.Location = new System.Drawing.Point(39, 57);
            this.dxSetupToolReLogin.Name = "dxSetupToolReLogin";
            this.dxSetupToolReLogin.Size = new System.Drawing.Size(180, 23);
            this.dxSetupToolReLogin.TabIndex = 3;
            this.dxSetupToolReLogin.Text = "Login to Account on Device";
            this.dxSetupToolReLogin.UseVisualStyleBackColor = true;
            this.dxSetupToolReLogin.Click += new System.EventHandler(this.dxSetupToolReLogin_Click);
            // 
            // dxSetupToolSwitchButton
            // 
            this.dxSetupToolSwitchButton.Location = new System.Drawing.Point(249, 57);
            this.dxSetupToolSwitchButton.Name = "dxSetupToolSwitchButton";
            this.dxSetupToolSwitchButton.Size = new System.Drawing.Size(180, 23);
            this.dxSetupToolSwitchButton.TabIndex = 4;
            this.dxSetupToolSwitchButton.Text = "Switch Device To Current Account";
            this.dxSetupToolSwitchButton.UseVisualStyleBackColor = true;
            this.dxSetupToolSwitchButton.Click += new System.EventHandler(this.dxSetupToolSwitchButton_Click);
            // 
            // dxSetupToolRemoveButton
            // 
            this.dxSetupToolRemoveButton.Location = new System.Drawing.Point(449, 57);
            this.dxSetupToolRemoveButton.Name = "dxSetupToolRemoveButton";
            this.dxSetupToolRemoveButton.Size = new System.Drawing.Size(180, 23);
            this.dxSetupToolRemoveButton.TabIndex = 5;
            this.dxSetupToolRemoveButton.Text = "Cancel";
            this.dxSetupToolRemoveButton.UseVisualStyleBackColor = true;
            this.dxSetupToolRemoveButton.Click += new System.EventHandler(this.dxSetupToolRemoveButton_Click);
            // 
            // deviceAlreadyLocked
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 111);
            this.ControlBox = false;
            this.Controls.Add(this.dxSetupToolRemoveButton);
            this.Controls.Add(this.dxSetupToolSwitchButton);
            this.Controls.Add(this.dxSetupToolReLogin);
            this.Controls.Add(this.DXSetupToolLockedLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "deviceAlreadyLocked";
            this.Text = "The connected device is locked to another account";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
