/*
 * Holds a hidden, topmost, frameless tool window with one details-mode list. setupPuckDoseList
 * builds the columns and hooks column clicks, so that clicking the dose column raises doseChange
 * for a listener. setDoseHeaderColumnText later resets that column's caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace RensaTor
{
    public delegate void deviceListWindowListHeaderEventHandler(Object sender, EventArgs e);
    public class deviceListWindow : Form
    {
        private System.ComponentModel.IContainer components = null;
        public ListView deviceListView;
		public event deviceListWindowListHeaderEventHandler doseChange;

		/// <summary>
		/// Kept as a field so that setDoseHeaderColumnText can rename the same column object that
		/// setupPuckDoseList inserted.
		/// </summary>
		private ColumnHeader doseHeader = new ColumnHeader();

        public deviceListWindow()
        {
            InitializeComponent();
            // The window starts hidden, and whoever creates it must show it.
            Hide();
        }

        private void InitializeComponent()
        {
            this.deviceListView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            //
            // deviceListView
            //
            this.deviceListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceListView.FullRowSelect = true;
            this.deviceListView.Location = new System.Drawing.Point(0, 0);
            this.deviceListView.MultiSelect = false;
            this.deviceListView.Name = "deviceListView";
            this.deviceListView.Size = new System.Drawing.Size(256, 394);
            this.deviceListView.TabIndex = 0;
            this.deviceListView.UseCompatibleStateImageBehavior = false;
            this.deviceListView.View = System.Windows.Forms.View.Details;
            //
            // deviceListWindow
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(256, 394);
            this.ControlBox = false;
            this.Controls.Add(this.deviceListView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "deviceListWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Device List";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// The values follow the order in which setupPuckDoseList adds columns: 0 Device, 1 dose, 2
		/// Total.
		/// </summary>
		private enum columnHeaders : int
		{
			deviceid,
			doseRate,
			totalDose
		}

		private void deviceListView_ColumnClick(object o, ColumnClickEventArgs e)
		{
			// Only a click on column index 1, the dose header, raises doseChange.
			if (e.Column == (int)(columnHeaders.doseRate))
			{
				Console.WriteLine("header hit\n");
				if(doseChange != null){doseChange(this,EventArgs.Empty);}
			}
		}

		/// <summary>
		/// Clicks raise doseChange only after this has run, because the ColumnClick handler is
		/// attached here. A width of -2 sizes each column to its header text.
		/// </summary>
		public void setupPuckDoseList(String dose)
		{
			deviceListView.Items.Clear();
			deviceListView.Columns.Add("Device", -2, HorizontalAlignment.Left);
			doseHeader.Text = (dose);
			doseHeader.TextAlign = HorizontalAlignment.Right;
			doseHeader.Width = -2;
			deviceListView.Columns.Add(doseHeader);
			deviceListView.ColumnClick += new ColumnClickEventHandler(deviceListView_ColumnClick);
			deviceListView.Columns.Add("Total", -2, HorizontalAlignment.Left);
		}

		public void setDoseHeaderColumnText()
		{
			doseHeader.Text = "Dose";
		}
    }
}
