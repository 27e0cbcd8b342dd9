/*
 * Shows a small always-on-top dialog with three buttons whose captions the caller supplies, and
 * records which one was pressed. Each click handler stores a DialogResult in the public result
 * field (Yes for start, No for repeat, Cancel for exit) and then closes the form. The caller shows
 * the form, waits for it to close, and then reads result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RensaTor
{
    public class calibrationPrompt : Form
    {

        /// <summary>
        /// Set only by the button handlers. If the form closes any other way, it keeps its default
        /// value, DialogResult.None, so callers read this field for the choice.
        /// </summary>
        public DialogResult result;

        /// <summary>
        /// The captions replace the placeholder texts that InitializeComponent sets, so they must
        /// be assigned after that call.
        /// </summary>
        public calibrationPrompt(string startMessage, string repeatMessage, string cancelMessage)
        {
            InitializeComponent();
            this.Hide();
            this.calibrationStartButton.Text = startMessage;
            this.calibrationRepeatButton.Text = repeatMessage;
            this.calibrationExitButton.Text = cancelMessage;
        }



        private void calibrationStartButton_Click(object sender, EventArgs e)
        {
            this.result = DialogResult.Yes;
            Close();
        }

        private void calibrationRepeatButton_Click(object sender, EventArgs e)
        {
            this.result = DialogResult.No;
            Close();
        }

        private void calibrationExitButton_Click(object sender, EventArgs e)
        {
            this.result = DialogResult.Cancel;
            Close();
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
        private Button calibrationStartButton;
        private Button calibrationRepeatButton;
        private Button calibrationExitButton;
        private void InitializeComponent()
        {
            this.calibrationStartButton = new System.Windows.Forms.Button();
            this.calibrationRepeatButton = new System.Windows.Forms.Button();
            this.calibrationExitButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // calibrationStartButton
            // 
            this.calibrationStartButton.Location = new System.Drawing.Point(29, 12);
            this.calibrationStartButton.Name = "calibrationStartButton";
            this.calibrationStartButton.Size = new System.Drawing.Size(439, 45);
            this.calibrationStartButton.TabIndex = 0;
            this.calibrationStartButton.Text = "button1";
            this.calibrationStartButton.UseVisualStyleBackColor = true;
            this.calibrationStartButton.Click += new System.EventHandler(this.calibrationStartButton_Click);
            // 
            // calibrationRepeatButton
            // 
            this.calibrationRepeatButton.Location = new System.Drawing.Point(29, 74);
            this.calibrationRepeatButton.Name = "calibrationRepeatButton";
            this.calibrationRepeatButton.Size = new System.Drawing.Size(439, 45);
            this.calibrationRepeatButton.TabIndex = 1;
            this.calibrationRepeatButton.Text = "button2";
            this.calibrationRepeatButton.UseVisualStyleBackColor = true;
            this.calibrationRepeatButton.Click += new System.EventHandler(this.calibrationRepeatButton_Click);
            // 
            // calibrationExitButton
            // 
            this.calibrationExitButton.Location = new System.Drawing.Point(29, 134);
            this.calibrationExitButton.Name = "calibrationExitButton";
            this.calibrationExitButton.Size = new System.Drawing.Size(439, 45);
            this.calibrationExitButton.TabIndex = 2;
            this.calibrationExitButton.Text = "button3";
            this.calibrationExitButton.UseVisualStyleBackColor = true;
            this.calibrationExitButton.Click += new System.EventHandler(this.calibrationExitButton_Click);
            // 
            // calibrationPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(499, 201);
            this.ControlBox = false;
            this.Controls.Add(this.calibrationExitButton);
            this.Controls.Add(this.calibrationRepeatButton);
            this.Controls.Add(this.calibrationStartButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "calibrationPrompt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Calibration";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
    }
}
