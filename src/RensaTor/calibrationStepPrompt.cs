/*
 * Shows a Yes/No prompt with a caller-supplied title and message. The answer is stored in the
 * public result field when a button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RensaTor {
    public class calibrationStepPrompt : Form {

        /// <summary>
        /// Stays at DialogResult.None until Yes or No is clicked, and is set just before the form
        /// closes.
        /// </summary>
        public DialogResult result;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button calibrationStepNoButton;
        private System.Windows.Forms.Button calibrationStepYesButton;
        private System.Windows.Forms.Label calibrationStepPromptLabel;

        public calibrationStepPrompt(string title, string message) {
            InitializeComponent();
            this.Hide();
            this.Text = title;
            this.calibrationStepPromptLabel.Text = message;
        }

        private void calibrationStepPromptYesButton_Click(object sender, EventArgs e) {
            result = DialogResult.Yes;
            this.Close();
        }

        private void calibrationStepPromptNoButton_Click(object sender, EventArgs e) {
            result = DialogResult.No;
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers Yes through AcceptButton and Escape triggers No through CancelButton, so
        /// the keys also set result.
        /// </summary>
        private void InitializeComponent() {
            this.calibrationStepNoButton = new System.Windows.Forms.Button();
            this.calibrationStepYesButton = new System.Windows.Forms.Button();
            this.calibrationStepPromptLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // calibrationStepNoButton
            // 
            this.calibrationStepNoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.calibrationStepNoButton.Location = new System.Drawing.Point(434, 97);
            this.calibrationStepNoButton.Name = "calibrationStepNoButton";
            this.calibrationStepNoButton.Size = new System.Drawing.Size(75, 23);
            this.calibrationStepNoButton.TabIndex = 2;
            this.calibrationStepNoButton.Text = "No";
            this.calibrationStepNoButton.UseVisualStyleBackColor = true;
            this.calibrationStepNoButton.Click += new System.EventHandler(this.calibrationStepPromptNoButton_Click);
            // 
            // calibrationStepYesButton
            // 
            this.calibrationStepYesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.calibrationStepYesButton.Location = new System.Drawing.Point(28, 97);
            this.calibrationStepYesButton.Name = "calibrationStepYesButton";
            this.calibrationStepYesButton.Size = new System.Drawing.Size(75, 23);
            this.calibrationStepYesButton.TabIndex = 1;
            this.calibrationStepYesButton.Text = "Yes";
            this.calibrationStepYesButton.UseVisualStyleBackColor = true;
            this.calibrationStepYesButton.Click += new System.EventHandler(this.calibrationStepPromptYesButton_Click);
            // 
            // calibrationStepPromptLabel
            // 
            this.calibrationStepPromptLabel.AutoSize = true;
            this.calibrationStepPromptLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrationStepPromptLabel.Location = new System.Drawing.Point(24, 18);
            this.calibrationStepPromptLabel.Name = "calibrationStepPromptLabel";
            this.calibrationStepPromptLabel.Size = new System.Drawing.Size(44, 19);
            this.calibrationStepPromptLabel.TabIndex = 32;
            this.calibrationStepPromptLabel.Text = "none";
            // 
            // calibrationStepPrompt
            // 
            this.AcceptButton = this.calibrationStepYesButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.calibrationStepNoButton;
            this.ClientSize = new System.Drawing.Size(541, 139);
            this.ControlBox = false;
            this.Controls.Add(this.calibrationStepNoButton);
            this.Controls.Add(this.calibrationStepYesButton);
            this.Controls.Add(this.calibrationStepPromptLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "calibrationStepPrompt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "calibrationStepPrompt";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
