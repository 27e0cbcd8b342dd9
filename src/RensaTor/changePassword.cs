/*
 * Builds a modal password dialog entirely in code. The caller sets the stored password with
 * setOldPassword before showing the form, then reads newPassword after an OK result. The OK click
 * checks the inputs and shows a red message on failure, leaving the form open. Cancel closes the
 * form directly through its DialogResult. newPassword stays an empty array unless the checks pass.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RensaTor
{
    /// <summary>
    /// Asks for the current admin password and a new one typed twice. OK is returned only when
    /// the current one matches and the two new ones agree; newPassword then holds the new one in
    /// ASCII.
    /// </summary>
    public class changePassword : Form
    {
        public byte[] newPassword = new byte[0];
        private string oldPassword = "";

        private TextBox oldPasswordTextBox = new TextBox();
        private TextBox newPasswordTextBox = new TextBox();
        private TextBox confirmPasswordTextBox = new TextBox();
        private Label messageLabel = new Label();

        public changePassword()
        {
            Text = "Change Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(330, 170);

            string[] labels = { "Current password", "New password", "Confirm password" };
            TextBox[] boxes = { oldPasswordTextBox, newPasswordTextBox, confirmPasswordTextBox };
            // Each row sits 30 pixels below the previous one. For row i = 2 the label is at y 75
            // and the box at y 72, so the box sits 3 pixels higher than its label text.
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), Size = new Size(120, 20) });
                boxes[i].Location = new Point(140, 12 + i * 30);
                boxes[i].Size = new Size(175, 22);
                boxes[i].UseSystemPasswordChar = true;
                Controls.Add(boxes[i]);
            }
            messageLabel.Location = new Point(12, 100);
            messageLabel.Size = new Size(303, 20);
            messageLabel.ForeColor = Color.Red;
            Controls.Add(messageLabel);

            // OK has no DialogResult, so clicking it does not close the form. Only okButton_Click
            // closes it, by setting DialogResult after the checks pass.
            Button okButton = new Button { Text = "OK", Location = new Point(159, 130), Size = new Size(75, 26) };
            okButton.Click += okButton_Click;
            Button cancelButton = new Button { Text = "Cancel", Location = new Point(240, 130), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            // Enter runs the OK checks and Escape cancels.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public void setOldPassword(string password)
        {
            // A null becomes "", so an empty Current password box then matches.
            oldPassword = password ?? "";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive string comparison.
            if (oldPasswordTextBox.Text != oldPassword)
            {
                messageLabel.Text = "The current password is not correct.";
            }
            else if (newPasswordTextBox.Text.Length == 0 || newPasswordTextBox.Text != confirmPasswordTextBox.Text)
            {
                // This message also appears when the new password is empty.
                messageLabel.Text = "The new passwords do not match.";
            }
            else
            {
                // Encoding.ASCII turns each non-ASCII character into '?'.
                newPassword = Encoding.ASCII.GetBytes(newPasswordTextBox.Text);
                // Setting DialogResult on a modal form closes it.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
