using System;
using System.Drawing;
using System.Windows.Forms;

namespace VPDugsControl
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// One device on the home map: a round status marker (image) with the device's name and
    /// reading in a label (info) below it. The owner adds both controls to the map.
    /// </summary>
    public class DugsControl
    {
        /// <summary>
        /// A parked control sits at (-x - parkOffset, -y - parkOffset), well beyond -5000 on both
        /// axes, so it is off the map and flipDeviceLocation brings it back to (x, y).
        /// </summary>
        private const int parkOffset = 10000;

        // Marker colours by status 0..9, grouped the way DugsDevice names the alarms: none, Low,
        // Medium, High, Very High.
        private static readonly Color[] alarmColors = new Color[] {
            Color.LimeGreen, Color.Yellow, Color.Yellow, Color.Orange, Color.Orange,
            Color.Red, Color.Red, Color.DarkRed, Color.DarkRed, Color.DarkRed };

        public Control image;
        public Label info;
        /// <summary>
        /// While set, the marker can be dragged with the left mouse button; the label follows it.
        /// </summary>
        public bool dragEnabled = false;

        private int status = -2;
        private bool dragging = false;
        private Point dragStart;

        //-----------------------------------------------------------------------------------------------------------
        public DugsControl(int x, int y, int size, Color textColor, bool hideText)
        {
            this.image = new PictureBox();
            this.image.BackColor = Color.Transparent;
            this.image.Size = new Size(size, size);
            this.image.Cursor = Cursors.Hand;
            this.image.Paint += new PaintEventHandler(this.image_Paint);
            this.image.MouseDown += new MouseEventHandler(this.image_MouseDown);
            this.image.MouseMove += new MouseEventHandler(this.image_MouseMove);
            this.image.MouseUp += new MouseEventHandler(this.image_MouseUp);
            this.image.LocationChanged += new EventHandler(this.image_LocationChanged);

            // The label gets a font of its own, because DugsDevice.remove disposes it.
            this.info = new Label();
            this.info.AutoSize = true;
            this.info.BackColor = Color.Transparent;
            this.info.ForeColor = textColor;
            this.info.Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            this.info.TextAlign = ContentAlignment.TopCenter;
            this.info.Visible = !hideText;

            this.image.Location = new Point(x, y);
            this.placeInfo();
        }

        //-----------------------------------------------------------------------------------------------------------
        public void setLabelInfo(string name, string doseText)
        {
            this.info.Text = string.IsNullOrEmpty(doseText) ? name : name + Environment.NewLine + doseText;
            this.placeInfo();
        }

        //-----------------------------------------------------------------------------------------------------------
        public void setStatus(int newStatus)
        {
            // -2 never heard from, -1 inactive, 0 no alarm, 1..9 alarm level.
            this.status = newStatus;
            this.image.Invalidate();
        }

        //-----------------------------------------------------------------------------------------------------------
        public void flipDeviceLocation()
        {
            // The same flip parks a control on the map and brings a parked one back.
            this.image.Location = new Point(-this.image.Left - parkOffset, -this.image.Top - parkOffset);
        }

        //-----------------------------------------------------------------------------------------------------------
        private void placeInfo()
        {
            // Centred just below the marker.
            this.info.Location = new Point(this.image.Left + (this.image.Width - this.info.Width) / 2, this.image.Bottom + 2);
        }

        //-----------------------------------------------------------------------------------------------------------
        private void image_LocationChanged(object sender, EventArgs e)
        {
            this.placeInfo();
        }

        //-----------------------------------------------------------------------------------------------------------
        private void image_Paint(object sender, PaintEventArgs e)
        {
            Color fill;
            if (this.status >= 0 && this.status < alarmColors.Length)
            {
                fill = alarmColors[this.status];
            }
            else
            {
                fill = Color.Gray;
            }

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(1, 1, this.image.Width - 3, this.image.Height - 3);
            using (SolidBrush brush = new SolidBrush(fill))
            {
                e.Graphics.FillEllipse(brush, r);
            }
            e.Graphics.DrawEllipse(Pens.Black, r);
        }

        //-----------------------------------------------------------------------------------------------------------
        private void image_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.dragEnabled && e.Button == MouseButtons.Left)
            {
                this.dragging = true;
                this.dragStart = e.Location;
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        private void image_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                // e is relative to the marker, so the offset from the grab point is how far it moved.
                this.image.Location = new Point(this.image.Left + e.X - this.dragStart.X, this.image.Top + e.Y - this.dragStart.Y);
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        private void image_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }
    }
}
