using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace RensaTor
{
	/// <summary>
	/// MAIN FORM
	/// </summary>
	public partial class rensaTor : System.Windows.Forms.Form
	{
		
        #region "this is the rest of the form ... didn't need to rearrange the form ... just view object browser later"
         #region "rearranged form"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor. this is the rest of the form ... didn't need to rearrange the form ... just view object browser later
        /// </summary> 
        private void InitializeCalibrateAndStatus()
		{
			// Builds the Calibrate tab, the status strip along the bottom of the form and the form
			// itself, then ends layout suspension and ISupportInitialize for every container on
			// the form. GetObject keys must match resource names exactly. If a key is not found,
			// GetObject returns null and the cast leaves the image or icon null without any error.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rensaTor));

            // A control added earlier sits in front of one added later. This puts
            // listViewCalculateCalibration in front of devicesToCalibrateCheckedListBox, which
            // occupies nearly the same rectangle.
            tabPageCalculateCalibration.Controls.Add(this.labelSoakDurrationToExpire);
            tabPageCalculateCalibration.Controls.Add(this.labelCalculateCalibrationDevices);
            tabPageCalculateCalibration.Controls.Add(this.listViewCalculateCalibration);
            tabPageCalculateCalibration.Controls.Add(this.progressBarCalculateCalibration);
            tabPageCalculateCalibration.Controls.Add(this.labelCalulateCalibrateUpgrade);
            tabPageCalculateCalibration.Controls.Add(this.devicesToCalibrateCheckedListBox);
            tabPageCalculateCalibration.Controls.Add(this.mustBeUsbToUpgradeCheckBox);
            tabPageCalculateCalibration.Location = new System.Drawing.Point(4, 24);
            tabPageCalculateCalibration.Name = "tabPageCalculateCalibration";
            tabPageCalculateCalibration.Size = new System.Drawing.Size(875, 475);
            tabPageCalculateCalibration.TabIndex = 13;
            tabPageCalculateCalibration.Text = "Calibrate";
            // Enter is a focus event. It fires when focus moves into this page or one of its
            // children, which is not the same as the TabControl changing its selected page.
            tabPageCalculateCalibration.Enter += new System.EventHandler(this.tabPageCalculateCalibration_Enter);
            // 
            // buttonRestartCalibration
            // 
            this.buttonRestartCalibration.Location = new System.Drawing.Point(185, 446);
            this.buttonRestartCalibration.Name = "buttonRestartCalibration";
            this.buttonRestartCalibration.Size = new System.Drawing.Size(208, 23);
            this.buttonRestartCalibration.TabIndex = 90;
            this.buttonRestartCalibration.Text = "Restart Current Calibration Point";
            this.buttonRestartCalibration.UseVisualStyleBackColor = true;
            this.buttonRestartCalibration.Click += new System.EventHandler(this.buttonRestartCalibration_Click);
            // 
            // calibrateStatus
            // 
            this.calibrateStatus.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right;
            // AutoSize sizes the label to its text, so the placeholder text here sets the starting
            // width of 160 px until the label text is replaced.
            this.calibrateStatus.AutoSize = true;
            this.calibrateStatus.Location = new System.Drawing.Point(182, 13);
            this.calibrateStatus.Name = "calibrateStatus";
            this.calibrateStatus.Size = new System.Drawing.Size(160, 17);
            this.calibrateStatus.TabIndex = 89;
            this.calibrateStatus.Text = "current field strength label";
            this.calibrateStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // calibrationPointInfoLabel
            // 
            this.calibrationPointInfoLabel.AutoSize = true;
            // At (25, 403) this label sits on nearly the same spot as
            // labelCalulateCalibrateUpgrade at (22, 401). The text ends in a trailing space.
            this.calibrationPointInfoLabel.Location = new System.Drawing.Point(25, 403);
            this.calibrationPointInfoLabel.Name = "calibrationPointInfoLabel";
            this.calibrationPointInfoLabel.Size = new System.Drawing.Size(87, 17);
            this.calibrationPointInfoLabel.TabIndex = 87;
            this.calibrationPointInfoLabel.Text = "Need at least ";
            // 
            // radDXERRadioButton
            // 
            this.radDXERRadioButton.AutoSize = true;
            this.radDXERRadioButton.Location = new System.Drawing.Point(259, 11);
            this.radDXERRadioButton.Name = "radDXERRadioButton";
            this.radDXERRadioButton.Size = new System.Drawing.Size(87, 21);
            this.radDXERRadioButton.TabIndex = 86;
            this.radDXERRadioButton.Text = "Rad-DX-ER";
            this.radDXERRadioButton.UseVisualStyleBackColor = true;
            // The three device-type radio buttons raise CheckedChanged both when they become
            // checked and when they become unchecked. Selecting one therefore runs the handler of
            // the button it replaces as well.
            this.radDXERRadioButton.CheckedChanged += new System.EventHandler(this.radDXERRadioButton_CheckedChanged);
            // 
            // buttonExitCalibration
            // 
            this.buttonExitCalibration.Location = new System.Drawing.Point(25, 446);
            this.buttonExitCalibration.Name = "buttonExitCalibration";
            this.buttonExitCalibration.Size = new System.Drawing.Size(155, 23);
            this.buttonExitCalibration.TabIndex = 85;
            this.buttonExitCalibration.Text = "Abort Calibration";
            this.buttonExitCalibration.UseVisualStyleBackColor = true;
            this.buttonExitCalibration.Click += new System.EventHandler(this.buttonExitCalibration_Click);
            // 
            // miniDXRadioButton
            // 
            this.miniDXRadioButton.AutoSize = true;
            this.miniDXRadioButton.Location = new System.Drawing.Point(389, 12);
            this.miniDXRadioButton.Name = "miniDXRadioButton";
            this.miniDXRadioButton.Size = new System.Drawing.Size(71, 21);
            this.miniDXRadioButton.TabIndex = 84;
            this.miniDXRadioButton.Text = "mini-DX";
            this.miniDXRadioButton.UseVisualStyleBackColor = true;
            this.miniDXRadioButton.CheckedChanged += new System.EventHandler(this.miniDXRadioButton_CheckedChanged);
            // 
            // radDXRadioButton
            // 
            this.radDXRadioButton.AutoSize = true;
            // Checked is set before the CheckedChanged handler is attached further down. The
            // change made during setup therefore never reaches radDXRadioButton_CheckedChanged,
            // and any state that handler sets must get a starting value some other way.
            this.radDXRadioButton.Checked = true;
            this.radDXRadioButton.Location = new System.Drawing.Point(162, 11);
            this.radDXRadioButton.Name = "radDXRadioButton";
            this.radDXRadioButton.Size = new System.Drawing.Size(69, 21);
            this.radDXRadioButton.TabIndex = 83;
            this.radDXRadioButton.TabStop = true;
            this.radDXRadioButton.Text = "Rad-DX";
            this.radDXRadioButton.UseVisualStyleBackColor = true;
            this.radDXRadioButton.CheckedChanged += new System.EventHandler(this.radDXRadioButton_CheckedChanged);
            // 
            // calibratePointGroupBox
            // 
            this.calibratePointGroupBox.Controls.Add(this.calibrateClearSetAllButton);
            this.calibratePointGroupBox.Controls.Add(this.buttonFactoryTestPoints);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt10StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt9StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt8StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt7StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt6StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt5StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt4StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt3StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt2StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt1StatusLabel);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt10CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt9CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt8CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt7CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt6CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt5CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt4CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt3CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt2CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibratePt1CheckBox);
            this.calibratePointGroupBox.Controls.Add(this.calibrateUSvHrRadioButton);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt10NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibratemRemHrRadioButton);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt9NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt8NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.numericUpDownCalculateCalibration);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt7NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt1NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt6NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt2NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt5NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt3NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.calibrationPt4NumericUpDown);
            this.calibratePointGroupBox.Controls.Add(this.labelSoakDurration);
            this.calibratePointGroupBox.Location = new System.Drawing.Point(543, 5);
            this.calibratePointGroupBox.Name = "calibratePointGroupBox";
            this.calibratePointGroupBox.Size = new System.Drawing.Size(309, 395);
            this.calibratePointGroupBox.TabIndex = 80;
            this.calibratePointGroupBox.TabStop = false;
            this.calibratePointGroupBox.Text = "Radiation";
            // 
            // calibrateClearSetAllButton
            // 
            this.calibrateClearSetAllButton.Location = new System.Drawing.Point(11, 362);
            this.calibrateClearSetAllButton.Name = "calibrateClearSetAllButton";
            this.calibrateClearSetAllButton.Size = new System.Drawing.Size(75, 23);
            this.calibrateClearSetAllButton.TabIndex = 104;
            this.calibrateClearSetAllButton.Text = "Set All";
            this.calibrateClearSetAllButton.UseVisualStyleBackColor = true;
            this.calibrateClearSetAllButton.Click += new System.EventHandler(this.calibrateClearSetAllButton_Click);
            // 
            // buttonFactoryTestPoints
            // 
            this.buttonFactoryTestPoints.Location = new System.Drawing.Point(126, 362);
            this.buttonFactoryTestPoints.Name = "buttonFactoryTestPoints";
            this.buttonFactoryTestPoints.Size = new System.Drawing.Size(168, 23);
            this.buttonFactoryTestPoints.TabIndex = 103;
            this.buttonFactoryTestPoints.Text = "Factory Test Points";
            this.buttonFactoryTestPoints.UseVisualStyleBackColor = true;
            this.buttonFactoryTestPoints.Click += new System.EventHandler(this.buttonFactoryTestPoints_Click);
            // 
            // calibrationPt10StatusLabel
            // 
            this.calibrationPt10StatusLabel.AutoSize = true;
            // Each calibration point is one row of check box (x 16), value box (x 148 or 149) and
            // status label (x 235) at the same y. Rows run from Pt1 at about y 72 down to Pt10 at
            // about y 331, roughly 29 px apart.
            this.calibrationPt10StatusLabel.Location = new System.Drawing.Point(235, 333);
            this.calibrationPt10StatusLabel.Name = "calibrationPt10StatusLabel";
            this.calibrationPt10StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt10StatusLabel.TabIndex = 102;
            this.calibrationPt10StatusLabel.Text = "status";
            // 
            // calibrationPt9StatusLabel
            // 
            this.calibrationPt9StatusLabel.AutoSize = true;
            this.calibrationPt9StatusLabel.Location = new System.Drawing.Point(235, 304);
            this.calibrationPt9StatusLabel.Name = "calibrationPt9StatusLabel";
            this.calibrationPt9StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt9StatusLabel.TabIndex = 101;
            this.calibrationPt9StatusLabel.Text = "status";
            // 
            // calibrationPt8StatusLabel
            // 
            this.calibrationPt8StatusLabel.AutoSize = true;
            this.calibrationPt8StatusLabel.Location = new System.Drawing.Point(235, 275);
            this.calibrationPt8StatusLabel.Name = "calibrationPt8StatusLabel";
            this.calibrationPt8StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt8StatusLabel.TabIndex = 100;
            this.calibrationPt8StatusLabel.Text = "status";
            // 
            // calibrationPt7StatusLabel
            // 
            this.calibrationPt7StatusLabel.AutoSize = true;
            this.calibrationPt7StatusLabel.Location = new System.Drawing.Point(235, 245);
            this.calibrationPt7StatusLabel.Name = "calibrationPt7StatusLabel";
            this.calibrationPt7StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt7StatusLabel.TabIndex = 99;
            this.calibrationPt7StatusLabel.Text = "status";
            // 
            // calibrationPt6StatusLabel
            // 
            this.calibrationPt6StatusLabel.AutoSize = true;
            this.calibrationPt6StatusLabel.Location = new System.Drawing.Point(235, 217);
            this.calibrationPt6StatusLabel.Name = "calibrationPt6StatusLabel";
            this.calibrationPt6StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt6StatusLabel.TabIndex = 98;
            this.calibrationPt6StatusLabel.Text = "status";
            // 
            // calibrationPt5StatusLabel
            // 
            this.calibrationPt5StatusLabel.AutoSize = true;
            this.calibrationPt5StatusLabel.Location = new System.Drawing.Point(235, 188);
            this.calibrationPt5StatusLabel.Name = "calibrationPt5StatusLabel";
            this.calibrationPt5StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt5StatusLabel.TabIndex = 97;
            this.calibrationPt5StatusLabel.Text = "status";
            // 
            // calibrationPt4StatusLabel
            // 
            this.calibrationPt4StatusLabel.AutoSize = true;
            this.calibrationPt4StatusLabel.Location = new System.Drawing.Point(235, 159);
            this.calibrationPt4StatusLabel.Name = "calibrationPt4StatusLabel";
            this.calibrationPt4StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt4StatusLabel.TabIndex = 96;
            this.calibrationPt4StatusLabel.Text = "status";
            // 
            // calibrationPt3StatusLabel
            // 
            this.calibrationPt3StatusLabel.AutoSize = true;
            this.calibrationPt3StatusLabel.Location = new System.Drawing.Point(235, 130);
            this.calibrationPt3StatusLabel.Name = "calibrationPt3StatusLabel";
            this.calibrationPt3StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt3StatusLabel.TabIndex = 95;
            this.calibrationPt3StatusLabel.Text = "status";
            // 
            // calibrationPt2StatusLabel
            // 
            this.calibrationPt2StatusLabel.AutoSize = true;
            this.calibrationPt2StatusLabel.Location = new System.Drawing.Point(235, 102);
            this.calibrationPt2StatusLabel.Name = "calibrationPt2StatusLabel";
            this.calibrationPt2StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt2StatusLabel.TabIndex = 94;
            this.calibrationPt2StatusLabel.Text = "status";
            // 
            // calibrationPt1StatusLabel
            // 
            this.calibrationPt1StatusLabel.AutoSize = true;
            this.calibrationPt1StatusLabel.Location = new System.Drawing.Point(235, 72);
            this.calibrationPt1StatusLabel.Name = "calibrationPt1StatusLabel";
            this.calibrationPt1StatusLabel.Size = new System.Drawing.Size(44, 17);
            this.calibrationPt1StatusLabel.TabIndex = 93;
            this.calibrationPt1StatusLabel.Text = "status";
            // 
            // calibratePt10CheckBox
            // 
            this.calibratePt10CheckBox.AutoSize = true;
            this.calibratePt10CheckBox.Location = new System.Drawing.Point(16, 331);
            this.calibratePt10CheckBox.Name = "calibratePt10CheckBox";
            this.calibratePt10CheckBox.Size = new System.Drawing.Size(124, 21);
            this.calibratePt10CheckBox.TabIndex = 92;
            this.calibratePt10CheckBox.Text = "Calibration Pt 10:";
            this.calibratePt10CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt9CheckBox
            // 
            this.calibratePt9CheckBox.AutoSize = true;
            this.calibratePt9CheckBox.Location = new System.Drawing.Point(16, 302);
            this.calibratePt9CheckBox.Name = "calibratePt9CheckBox";
            this.calibratePt9CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt9CheckBox.TabIndex = 91;
            this.calibratePt9CheckBox.Text = "Calibration Pt 9:";
            this.calibratePt9CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt8CheckBox
            // 
            this.calibratePt8CheckBox.AutoSize = true;
            this.calibratePt8CheckBox.Location = new System.Drawing.Point(16, 273);
            this.calibratePt8CheckBox.Name = "calibratePt8CheckBox";
            this.calibratePt8CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt8CheckBox.TabIndex = 90;
            this.calibratePt8CheckBox.Text = "Calibration Pt 8:";
            this.calibratePt8CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt7CheckBox
            // 
            this.calibratePt7CheckBox.AutoSize = true;
            this.calibratePt7CheckBox.Location = new System.Drawing.Point(16, 243);
            this.calibratePt7CheckBox.Name = "calibratePt7CheckBox";
            this.calibratePt7CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt7CheckBox.TabIndex = 89;
            this.calibratePt7CheckBox.Text = "Calibration Pt 7:";
            this.calibratePt7CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt6CheckBox
            // 
            this.calibratePt6CheckBox.AutoSize = true;
            this.calibratePt6CheckBox.Location = new System.Drawing.Point(16, 217);
            this.calibratePt6CheckBox.Name = "calibratePt6CheckBox";
            this.calibratePt6CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt6CheckBox.TabIndex = 88;
            this.calibratePt6CheckBox.Text = "Calibration Pt 6:";
            this.calibratePt6CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt5CheckBox
            // 
            this.calibratePt5CheckBox.AutoSize = true;
            this.calibratePt5CheckBox.Location = new System.Drawing.Point(16, 186);
            this.calibratePt5CheckBox.Name = "calibratePt5CheckBox";
            this.calibratePt5CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt5CheckBox.TabIndex = 87;
            this.calibratePt5CheckBox.Text = "Calibration Pt 5:";
            this.calibratePt5CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt4CheckBox
            // 
            this.calibratePt4CheckBox.AutoSize = true;
            this.calibratePt4CheckBox.Location = new System.Drawing.Point(16, 157);
            this.calibratePt4CheckBox.Name = "calibratePt4CheckBox";
            this.calibratePt4CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt4CheckBox.TabIndex = 86;
            this.calibratePt4CheckBox.Text = "Calibration Pt 4:";
            this.calibratePt4CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt3CheckBox
            // 
            this.calibratePt3CheckBox.AutoSize = true;
            this.calibratePt3CheckBox.Location = new System.Drawing.Point(16, 128);
            this.calibratePt3CheckBox.Name = "calibratePt3CheckBox";
            this.calibratePt3CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt3CheckBox.TabIndex = 85;
            this.calibratePt3CheckBox.Text = "Calibration Pt 3:";
            this.calibratePt3CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt2CheckBox
            // 
            this.calibratePt2CheckBox.AutoSize = true;
            this.calibratePt2CheckBox.Location = new System.Drawing.Point(16, 100);
            this.calibratePt2CheckBox.Name = "calibratePt2CheckBox";
            this.calibratePt2CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt2CheckBox.TabIndex = 84;
            this.calibratePt2CheckBox.Text = "Calibration Pt 2:";
            this.calibratePt2CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibratePt1CheckBox
            // 
            this.calibratePt1CheckBox.AutoSize = true;
            this.calibratePt1CheckBox.Location = new System.Drawing.Point(16, 73);
            this.calibratePt1CheckBox.Name = "calibratePt1CheckBox";
            this.calibratePt1CheckBox.Size = new System.Drawing.Size(117, 21);
            this.calibratePt1CheckBox.TabIndex = 83;
            this.calibratePt1CheckBox.Text = "Calibration Pt 1:";
            this.calibratePt1CheckBox.UseVisualStyleBackColor = true;
            // 
            // calibrateUSvHrRadioButton
            // 
            this.calibrateUSvHrRadioButton.AutoSize = true;
            this.calibrateUSvHrRadioButton.Location = new System.Drawing.Point(15, 17);
            this.calibrateUSvHrRadioButton.Name = "calibrateUSvHrRadioButton";
            this.calibrateUSvHrRadioButton.Size = new System.Drawing.Size(67, 21);
            this.calibrateUSvHrRadioButton.TabIndex = 64;
            this.calibrateUSvHrRadioButton.Text = "uSv/Hr";
            this.calibrateUSvHrRadioButton.UseVisualStyleBackColor = true;
            // Switching units raises CheckedChanged on both unit radio buttons: once on the button
            // being unchecked and once on the button being checked.
            this.calibrateUSvHrRadioButton.CheckedChanged += new System.EventHandler(this.calibrateUSvHrRadioButton_CheckedChanged);
            // 
            // calibrationPt10NumericUpDown
            // 
            this.calibrationPt10NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt10NumericUpDown.Location = new System.Drawing.Point(148, 331);
            // All ten point boxes share the same range, from 0.001 to 1000000. The Maximum bits
            // {1000000, 0, 0, 0} have scale 0, so the value is exactly 1000000.
            this.calibrationPt10NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // The last int of the decimal bits holds the scale in bits 16 to 23. 196608 is 3 <<
            // 16, so {1, 0, 0, 196608} is 1 / 10^3 = 0.001. That matches DecimalPlaces = 3, so the
            // smallest value a user can enter is also the smallest one displayed.
            this.calibrationPt10NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt10NumericUpDown.Name = "calibrationPt10NumericUpDown";
            this.calibrationPt10NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt10NumericUpDown.TabIndex = 79;
            this.calibrationPt10NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Default point values, from Pt1 to Pt10, are 0.100, 1, 5, 10, 20, 25, 40, 50, 80 and
            // 100, ascending down the rows.
            this.calibrationPt10NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // calibratemRemHrRadioButton
            // 
            this.calibratemRemHrRadioButton.AutoSize = true;
            // As with radDXRadioButton, Checked is set before the handler is attached, so mRem/Hr
            // starts selected without calibratemRemHrRadioButton_CheckedChanged running.
            this.calibratemRemHrRadioButton.Checked = true;
            this.calibratemRemHrRadioButton.Location = new System.Drawing.Point(88, 16);
            this.calibratemRemHrRadioButton.Name = "calibratemRemHrRadioButton";
            this.calibratemRemHrRadioButton.Size = new System.Drawing.Size(83, 21);
            this.calibratemRemHrRadioButton.TabIndex = 65;
            this.calibratemRemHrRadioButton.TabStop = true;
            this.calibratemRemHrRadioButton.Text = "mRem/Hr";
            this.calibratemRemHrRadioButton.UseVisualStyleBackColor = true;
            this.calibratemRemHrRadioButton.CheckedChanged += new System.EventHandler(this.calibratemRemHrRadioButton_CheckedChanged);
            // 
            // calibrationPt9NumericUpDown
            // 
            this.calibrationPt9NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt9NumericUpDown.Location = new System.Drawing.Point(148, 302);
            this.calibrationPt9NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt9NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt9NumericUpDown.Name = "calibrationPt9NumericUpDown";
            this.calibrationPt9NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt9NumericUpDown.TabIndex = 78;
            this.calibrationPt9NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt9NumericUpDown.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // calibrationPt8NumericUpDown
            // 
            this.calibrationPt8NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt8NumericUpDown.Location = new System.Drawing.Point(148, 273);
            this.calibrationPt8NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt8NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt8NumericUpDown.Name = "calibrationPt8NumericUpDown";
            this.calibrationPt8NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt8NumericUpDown.TabIndex = 77;
            this.calibrationPt8NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt8NumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // numericUpDownCalculateCalibration
            // 
            this.numericUpDownCalculateCalibration.Location = new System.Drawing.Point(199, 38);
            // Whole minutes only, since DecimalPlaces is left at 0, in the range 2 to 30. The
            // default of 2 equals the minimum, so the box cannot be stepped down from its starting
            // value.
            this.numericUpDownCalculateCalibration.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownCalculateCalibration.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownCalculateCalibration.Name = "numericUpDownCalculateCalibration";
            this.numericUpDownCalculateCalibration.Size = new System.Drawing.Size(45, 24);
            this.numericUpDownCalculateCalibration.TabIndex = 60;
            // While the control is between BeginInit and EndInit, NumericUpDown holds off checking
            // Value against Minimum and Maximum. That is why the order of Minimum, Maximum and
            // Value assignments here does not throw.
            this.numericUpDownCalculateCalibration.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // calibrationPt7NumericUpDown
            // 
            this.calibrationPt7NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt7NumericUpDown.Location = new System.Drawing.Point(148, 244);
            this.calibrationPt7NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt7NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt7NumericUpDown.Name = "calibrationPt7NumericUpDown";
            this.calibrationPt7NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt7NumericUpDown.TabIndex = 76;
            this.calibrationPt7NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt7NumericUpDown.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // calibrationPt1NumericUpDown
            // 
            this.calibrationPt1NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt1NumericUpDown.Location = new System.Drawing.Point(149, 70);
            this.calibrationPt1NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt1NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt1NumericUpDown.Name = "calibrationPt1NumericUpDown";
            this.calibrationPt1NumericUpDown.Size = new System.Drawing.Size(78, 24);
            // Tab order runs through TabIndex 60 (duration), 63 (Pt1 value), 64 and 65 (units),
            // then 71 to 79 (Pt2 to Pt10 values), then 83 to 92 (check boxes). Tab therefore
            // visits all ten values before any check box.
            this.calibrationPt1NumericUpDown.TabIndex = 63;
            this.calibrationPt1NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // With scale 3, the bits {100, 0, 0, 196608} are 100 / 10^3 = 0.100. This is the only
            // default that needs the scale; the other points use whole numbers with scale 0.
            this.calibrationPt1NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            196608});
            // 
            // calibrationPt6NumericUpDown
            // 
            this.calibrationPt6NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt6NumericUpDown.Location = new System.Drawing.Point(148, 215);
            this.calibrationPt6NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt6NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt6NumericUpDown.Name = "calibrationPt6NumericUpDown";
            this.calibrationPt6NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt6NumericUpDown.TabIndex = 75;
            this.calibrationPt6NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt6NumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // calibrationPt2NumericUpDown
            // 
            this.calibrationPt2NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt2NumericUpDown.Location = new System.Drawing.Point(149, 99);
            this.calibrationPt2NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt2NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt2NumericUpDown.Name = "calibrationPt2NumericUpDown";
            this.calibrationPt2NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt2NumericUpDown.TabIndex = 71;
            this.calibrationPt2NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt2NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // calibrationPt5NumericUpDown
            // 
            this.calibrationPt5NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt5NumericUpDown.Location = new System.Drawing.Point(149, 186);
            this.calibrationPt5NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt5NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt5NumericUpDown.Name = "calibrationPt5NumericUpDown";
            this.calibrationPt5NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt5NumericUpDown.TabIndex = 74;
            this.calibrationPt5NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt5NumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // calibrationPt3NumericUpDown
            // 
            this.calibrationPt3NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt3NumericUpDown.Location = new System.Drawing.Point(149, 128);
            this.calibrationPt3NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt3NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt3NumericUpDown.Name = "calibrationPt3NumericUpDown";
            this.calibrationPt3NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt3NumericUpDown.TabIndex = 72;
            this.calibrationPt3NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt3NumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // calibrationPt4NumericUpDown
            // 
            this.calibrationPt4NumericUpDown.DecimalPlaces = 3;
            this.calibrationPt4NumericUpDown.Location = new System.Drawing.Point(149, 157);
            this.calibrationPt4NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.calibrationPt4NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.calibrationPt4NumericUpDown.Name = "calibrationPt4NumericUpDown";
            this.calibrationPt4NumericUpDown.Size = new System.Drawing.Size(78, 24);
            this.calibrationPt4NumericUpDown.TabIndex = 73;
            this.calibrationPt4NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.calibrationPt4NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelSoakDurration
            // 
            this.labelSoakDurration.AutoSize = true;
            // This label sits at y 43 and the duration box at y 38, so together they read as one
            // row at the top of the group box.
            this.labelSoakDurration.Location = new System.Drawing.Point(12, 43);
            this.labelSoakDurration.Name = "labelSoakDurration";
            this.labelSoakDurration.Size = new System.Drawing.Size(179, 17);
            this.labelSoakDurration.TabIndex = 61;
            this.labelSoakDurration.Text = "Exposure Duration in minutes:";
            // 
            // buttonFactoryCalibration
            // 
            this.buttonFactoryCalibration.Location = new System.Drawing.Point(504, 446);
            this.buttonFactoryCalibration.Name = "buttonFactoryCalibration";
            this.buttonFactoryCalibration.Size = new System.Drawing.Size(155, 23);
            this.buttonFactoryCalibration.TabIndex = 70;
            this.buttonFactoryCalibration.Text = "Factory Calibration";
            this.buttonFactoryCalibration.UseVisualStyleBackColor = true;
            this.buttonFactoryCalibration.Click += new System.EventHandler(this.buttonFactoryCalibration_Click);
            // 
            // buttonCallibration
            // 
            this.buttonCallibration.Location = new System.Drawing.Point(697, 446);
            this.buttonCallibration.Name = "buttonCallibration";
            this.buttonCallibration.Size = new System.Drawing.Size(155, 23);
            this.buttonCallibration.TabIndex = 69;
            this.buttonCallibration.Text = "Start Calibration";
            this.buttonCallibration.UseVisualStyleBackColor = true;
            this.buttonCallibration.Click += new System.EventHandler(this.buttonCalibration_Click);
            // 
            // labelCalculateCalibrationDoNotUnplug
            // 
            this.labelCalculateCalibrationDoNotUnplug.AutoSize = true;
            this.labelCalculateCalibrationDoNotUnplug.Location = new System.Drawing.Point(345, 447);
            this.labelCalculateCalibrationDoNotUnplug.Name = "labelCalculateCalibrationDoNotUnplug";
            this.labelCalculateCalibrationDoNotUnplug.Size = new System.Drawing.Size(209, 17);
            this.labelCalculateCalibrationDoNotUnplug.TabIndex = 59;
            this.labelCalculateCalibrationDoNotUnplug.Text = "Do not unplug or power off devices.";
            // Starts hidden. Nothing in this setup shows it, so it appears only when code
            // elsewhere sets Visible.
            this.labelCalculateCalibrationDoNotUnplug.Visible = false;
            // 
            // labelSoakDurrationToExpire
            // 
            this.labelSoakDurrationToExpire.AutoSize = true;
            // At (25, 425) this label falls inside the progress bar's rectangle, which spans (24,
            // 421) to (852, 444).
            this.labelSoakDurrationToExpire.Location = new System.Drawing.Point(25, 425);
            this.labelSoakDurrationToExpire.Name = "labelSoakDurrationToExpire";
            this.labelSoakDurrationToExpire.Size = new System.Drawing.Size(194, 17);
            this.labelSoakDurrationToExpire.TabIndex = 56;
            this.labelSoakDurrationToExpire.Text = "Time remaining for current soak:";
            // 
            // labelCalculateCalibrationDevices
            // 
            this.labelCalculateCalibrationDevices.AutoSize = true;
            this.labelCalculateCalibrationDevices.Location = new System.Drawing.Point(24, 13);
            this.labelCalculateCalibrationDevices.Name = "labelCalculateCalibrationDevices";
            this.labelCalculateCalibrationDevices.Size = new System.Drawing.Size(125, 17);
            this.labelCalculateCalibrationDevices.TabIndex = 31;
            this.labelCalculateCalibrationDevices.Text = "Devices to calibrate:";
            // 
            // listViewCalculateCalibration
            // 
            this.listViewCalculateCalibration.GridLines = true;
            // Nonclickable headers do not respond to clicks, so the list cannot be re-sorted from
            // its column headers.
            this.listViewCalculateCalibration.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewCalculateCalibration.Location = new System.Drawing.Point(23, 38);
            this.listViewCalculateCalibration.Name = "listViewCalculateCalibration";
            // With scrolling off, rows below the 362 px height of the list cannot be reached at
            // all.
            this.listViewCalculateCalibration.Scrollable = false;
            this.listViewCalculateCalibration.Size = new System.Drawing.Size(514, 362);
            this.listViewCalculateCalibration.TabIndex = 55;
            this.listViewCalculateCalibration.UseCompatibleStateImageBehavior = false;
            this.listViewCalculateCalibration.View = System.Windows.Forms.View.Details;
            // Starts hidden. Its rectangle (23, 38, 514 x 362) nearly matches the checked list box
            // (25, 35, 512 x 365), so when both are visible this list covers the other.
            this.listViewCalculateCalibration.Visible = false;
            // 
            // progressBarCalculateCalibration
            // 
            this.progressBarCalculateCalibration.Location = new System.Drawing.Point(24, 421);
            this.progressBarCalculateCalibration.Name = "progressBarCalculateCalibration";
            this.progressBarCalculateCalibration.Size = new System.Drawing.Size(828, 23);
            this.progressBarCalculateCalibration.TabIndex = 57;
            // 
            // labelCalulateCalibrateUpgrade
            // 
            this.labelCalulateCalibrateUpgrade.AutoSize = true;
            this.labelCalulateCalibrateUpgrade.Location = new System.Drawing.Point(22, 401);
            this.labelCalulateCalibrateUpgrade.Name = "labelCalulateCalibrateUpgrade";
            this.labelCalulateCalibrateUpgrade.Size = new System.Drawing.Size(72, 17);
            this.labelCalulateCalibrateUpgrade.TabIndex = 58;
            this.labelCalulateCalibrateUpgrade.Text = "Updating...";
            // 
            // devicesToCalibrateCheckedListBox
            // 
            this.devicesToCalibrateCheckedListBox.CheckOnClick = true;
            this.devicesToCalibrateCheckedListBox.FormattingEnabled = true;
            this.devicesToCalibrateCheckedListBox.Location = new System.Drawing.Point(25, 35);
            this.devicesToCalibrateCheckedListBox.Name = "devicesToCalibrateCheckedListBox";
            this.devicesToCalibrateCheckedListBox.Size = new System.Drawing.Size(512, 365);
            this.devicesToCalibrateCheckedListBox.TabIndex = 29;
            // SelectedIndexChanged fires only when the selected row changes. Clicking the
            // already-selected row again toggles its check without raising this event.
            this.devicesToCalibrateCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.devicesToCalibrateCheckedListBox_SelectedIndexChanged);
            // 
            // mustBeUsbToUpgradeCheckBox
            // 
            this.mustBeUsbToUpgradeCheckBox.AutoSize = true;
            // At (25, 447) this check box shares its spot with buttonExitCalibration at (25, 446).
            this.mustBeUsbToUpgradeCheckBox.Location = new System.Drawing.Point(25, 447);
            this.mustBeUsbToUpgradeCheckBox.Name = "mustBeUsbToUpgradeCheckBox";
            this.mustBeUsbToUpgradeCheckBox.Size = new System.Drawing.Size(212, 21);
            this.mustBeUsbToUpgradeCheckBox.TabIndex = 88;
            this.mustBeUsbToUpgradeCheckBox.Text = "Force usb connection for update.";
            this.mustBeUsbToUpgradeCheckBox.UseVisualStyleBackColor = true;
            // 
            // alarmLevelLabel
            // 
            this.alarmLevelLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // Top | Right anchoring keeps the label a fixed distance from the form's right edge.
            // With the fixed border set on the form below, that edge does not move at runtime.
            this.alarmLevelLabel.AutoSize = true;
            // Transparent lets the form's background image show through, and the white text is
            // drawn on top of that image.
            this.alarmLevelLabel.BackColor = System.Drawing.Color.Transparent;
            this.alarmLevelLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.alarmLevelLabel.ForeColor = System.Drawing.Color.White;
            this.alarmLevelLabel.Location = new System.Drawing.Point(328, 616);
            this.alarmLevelLabel.Name = "alarmLevelLabel";
            this.alarmLevelLabel.Size = new System.Drawing.Size(54, 19);
            this.alarmLevelLabel.TabIndex = 7;
            this.alarmLevelLabel.Text = "Alarm:";
            this.alarmLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // batteryLevelLabel
            // 
            this.batteryLevelLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.batteryLevelLabel.AutoSize = true;
            this.batteryLevelLabel.BackColor = System.Drawing.Color.Transparent;
            this.batteryLevelLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.batteryLevelLabel.ForeColor = System.Drawing.Color.White;
            this.batteryLevelLabel.Location = new System.Drawing.Point(328, 635);
            this.batteryLevelLabel.Name = "batteryLevelLabel";
            this.batteryLevelLabel.Size = new System.Drawing.Size(91, 19);
            this.batteryLevelLabel.TabIndex = 6;
            this.batteryLevelLabel.Text = "Battery Life:";
            this.batteryLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // remoteServerSubmitButton
            // 
            this.remoteServerSubmitButton.Location = new System.Drawing.Point(0, 0);
            this.remoteServerSubmitButton.Name = "remoteServerSubmitButton";
            this.remoteServerSubmitButton.Size = new System.Drawing.Size(75, 23);
            this.remoteServerSubmitButton.TabIndex = 0;
            // 
            // remoteServerTabPage
            // 
            this.remoteServerTabPage.BackColor = System.Drawing.Color.Silver;
            this.remoteServerTabPage.BorderStyle = BorderStyle.Fixed3D;
            this.remoteServerTabPage.Controls.Add(this.remoteServerSubmitButton);
            this.remoteServerTabPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.remoteServerTabPage.Location = new System.Drawing.Point(4, 23);
            this.remoteServerTabPage.Name = "remoteServerTabPage";
            this.remoteServerTabPage.Padding = new Padding(3);
            this.remoteServerTabPage.Size = new System.Drawing.Size(774, 484);
            this.remoteServerTabPage.TabIndex = 1;
            this.remoteServerTabPage.Text = "Remote Server";
            // 
            // selectUpdateFileDialog
            // 
            this.selectUpdateFileDialog.DefaultExt = "tgz";
            // DefaultExt is appended when the user types a file name without an extension, for
            // example "update" becomes "update.tgz". RestoreDirectory puts the process's current
            // directory back after the dialog closes, so relative paths used elsewhere do not
            // change with the user's browsing.
            this.selectUpdateFileDialog.RestoreDirectory = true;
            // 
            // iconToggleTimer
            // 
            this.iconToggleTimer.Enabled = true;
            // Enabled is set in the designer, so the timer starts ticking as soon as the form is
            // created, every 500 ms, which is twice a second.
            this.iconToggleTimer.Interval = 500;
            this.iconToggleTimer.Tick += new System.EventHandler(this.iconToggleTimer_Tick);
            // 
            // deviceIdPanelNameLabel
            // 
            this.deviceIdPanelNameLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.deviceIdPanelNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceIdPanelNameLabel.AutoEllipsis = true;
            this.deviceIdPanelNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceIdPanelNameLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.deviceIdPanelNameLabel.ForeColor = System.Drawing.Color.White;
            this.deviceIdPanelNameLabel.Location = new System.Drawing.Point(81, 635);
            // With AutoSize off and MaximumSize equal to Size, the label stays 215 px wide (x 81
            // to 296), and AutoEllipsis cuts long names with "..." instead of running into
            // batteryLevelLabel at x 328.
            this.deviceIdPanelNameLabel.MaximumSize = new System.Drawing.Size(215, 19);
            this.deviceIdPanelNameLabel.Name = "deviceIdPanelNameLabel";
            this.deviceIdPanelNameLabel.Size = new System.Drawing.Size(215, 19);
            this.deviceIdPanelNameLabel.TabIndex = 11;
            this.deviceIdPanelNameLabel.Text = "Device Name:";
            this.deviceIdPanelNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // doseRateLabel
            // 
            this.doseRateLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.doseRateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.doseRateLabel.AutoSize = true;
            this.doseRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.doseRateLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.doseRateLabel.ForeColor = System.Drawing.Color.White;
            this.doseRateLabel.Location = new System.Drawing.Point(168, 655);
            this.doseRateLabel.Name = "doseRateLabel";
            this.doseRateLabel.Size = new System.Drawing.Size(57, 19);
            this.doseRateLabel.TabIndex = 14;
            // The run of spaces gives the auto-sized label a nonzero width before any value is
            // written, so the Click handler has an area to hit from the start.
            this.doseRateLabel.Text = "            ";
            this.doseRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.doseRateLabel.Click += new System.EventHandler(this.doseRateLabel_Click);
            // 
            // deviceIdPanelStatusLabel
            // 
            this.deviceIdPanelStatusLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.deviceIdPanelStatusLabel.AutoEllipsis = true;
            this.deviceIdPanelStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceIdPanelStatusLabel.Font = new System.Drawing.Font("Calibri", 9.5F, System.Drawing.FontStyle.Bold);
            this.deviceIdPanelStatusLabel.ForeColor = System.Drawing.Color.White;
            this.deviceIdPanelStatusLabel.Location = new System.Drawing.Point(460, 657);
            this.deviceIdPanelStatusLabel.Name = "deviceIdPanelStatusLabel";
            this.deviceIdPanelStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.deviceIdPanelStatusLabel.Size = new System.Drawing.Size(250, 19);
            this.deviceIdPanelStatusLabel.TabIndex = 15;
            // Right-aligned in a fixed 250 px box, so text always ends at x 710 whatever its
            // length.
            this.deviceIdPanelStatusLabel.Text = "            ";
            this.deviceIdPanelStatusLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Starts hidden. It is not anchored, unlike the other status labels.
            this.deviceIdPanelStatusLabel.Visible = false;
            // 
            // deviceIdPanelIdLabel
            // 
            this.deviceIdPanelIdLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.deviceIdPanelIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceIdPanelIdLabel.AutoSize = true;
            this.deviceIdPanelIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceIdPanelIdLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.deviceIdPanelIdLabel.ForeColor = System.Drawing.Color.White;
            this.deviceIdPanelIdLabel.Location = new System.Drawing.Point(81, 616);
            this.deviceIdPanelIdLabel.Name = "deviceIdPanelIdLabel";
            this.deviceIdPanelIdLabel.Size = new System.Drawing.Size(76, 19);
            this.deviceIdPanelIdLabel.TabIndex = 14;
            this.deviceIdPanelIdLabel.Text = "Device ID:";
            this.deviceIdPanelIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // savePuckLocationsButton
            // 
            this.savePuckLocationsButton.BackColor = System.Drawing.Color.White;
            this.savePuckLocationsButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.savePuckLocationsButton.ForeColor = System.Drawing.Color.Black;
            this.savePuckLocationsButton.Location = new System.Drawing.Point(587, 616);
            this.savePuckLocationsButton.Name = "savePuckLocationsButton";
            this.savePuckLocationsButton.Size = new System.Drawing.Size(125, 21);
            this.savePuckLocationsButton.TabIndex = 16;
            this.savePuckLocationsButton.Text = "Edit Device Locations";
            // UseVisualStyleBackColor must be false for the white BackColor to show. When it is
            // true, the visual style draws the button face and BackColor is ignored.
            this.savePuckLocationsButton.UseVisualStyleBackColor = false;
            this.savePuckLocationsButton.Click += new System.EventHandler(this.statusPanel_savePuckLocationsButton_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            // panel1 hosts mainTabControl. At 887 x 507 it fits the calibration page (875 x 475 at
            // offset 4, 24): 4 + 875 = 879 is less than 887, and 24 + 475 = 499 is less than 507.
            this.panel1.Controls.Add(this.mainTabControl);
            this.panel1.Location = new System.Drawing.Point(67, 92);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(887, 507);
            this.panel1.TabIndex = 16;
            // 
            // showDosesButtonPictureBox
            // 
            this.showDosesButtonPictureBox.BackColor = System.Drawing.Color.Transparent;
            // The resource key "showDosesButtonPictureBox.Image" is tied to the control name.
            // Renaming the control without renaming the resource makes GetObject return null.
            this.showDosesButtonPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("showDosesButtonPictureBox.Image")));
            this.showDosesButtonPictureBox.Location = new System.Drawing.Point(763, 62);
            this.showDosesButtonPictureBox.Name = "showDosesButtonPictureBox";
            this.showDosesButtonPictureBox.Size = new System.Drawing.Size(100, 32);
            this.showDosesButtonPictureBox.TabIndex = 17;
            // A PictureBox used as a button takes no keyboard focus with TabStop off, so this
            // action is reachable by mouse only.
            this.showDosesButtonPictureBox.TabStop = false;
            this.showDosesButtonPictureBox.Click += new System.EventHandler(this.statusPanel_showPuckDosesButton_Click);
            // 
            // doseRateInfoLabel
            // 
            this.doseRateInfoLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.doseRateInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.doseRateInfoLabel.AutoSize = true;
            this.doseRateInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.doseRateInfoLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.doseRateInfoLabel.ForeColor = System.Drawing.Color.White;
            this.doseRateInfoLabel.Location = new System.Drawing.Point(81, 654);
            this.doseRateInfoLabel.Name = "doseRateInfoLabel";
            this.doseRateInfoLabel.Size = new System.Drawing.Size(81, 19);
            this.doseRateInfoLabel.TabIndex = 36;
            this.doseRateInfoLabel.Text = "Dose Rate:";
            this.doseRateInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // commStatusEthernetPictureBox
            // 
            this.commStatusEthernetPictureBox.BackColor = System.Drawing.Color.Transparent;
            // The icons are 20 px wide and placed 22 px apart (x 335, 357, 379, 401), leaving a 2
            // px gap between each. No image is set here.
            this.commStatusEthernetPictureBox.Location = new System.Drawing.Point(335, 654);
            this.commStatusEthernetPictureBox.Name = "commStatusEthernetPictureBox";
            this.commStatusEthernetPictureBox.Size = new System.Drawing.Size(20, 20);
            this.commStatusEthernetPictureBox.TabIndex = 37;
            this.commStatusEthernetPictureBox.TabStop = false;
            // 
            // commStatusWifiPictureBox
            // 
            this.commStatusWifiPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.commStatusWifiPictureBox.Location = new System.Drawing.Point(357, 654);
            this.commStatusWifiPictureBox.Name = "commStatusWifiPictureBox";
            this.commStatusWifiPictureBox.Size = new System.Drawing.Size(20, 20);
            this.commStatusWifiPictureBox.TabIndex = 38;
            this.commStatusWifiPictureBox.TabStop = false;
            // 
            // commStatusUsbPictureBox
            // 
            this.commStatusUsbPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.commStatusUsbPictureBox.Location = new System.Drawing.Point(379, 654);
            this.commStatusUsbPictureBox.Name = "commStatusUsbPictureBox";
            this.commStatusUsbPictureBox.Size = new System.Drawing.Size(20, 20);
            this.commStatusUsbPictureBox.TabIndex = 39;
            this.commStatusUsbPictureBox.TabStop = false;
            // 
            // commStatusMeshPictureBox
            // 
            this.commStatusMeshPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.commStatusMeshPictureBox.Location = new System.Drawing.Point(401, 654);
            this.commStatusMeshPictureBox.Name = "commStatusMeshPictureBox";
            this.commStatusMeshPictureBox.Size = new System.Drawing.Size(20, 20);
            this.commStatusMeshPictureBox.TabIndex = 40;
            this.commStatusMeshPictureBox.TabStop = false;
            // 
            // dashboardUrlLink
            // 
            this.dashboardUrlLink.AutoSize = true;
            this.dashboardUrlLink.BackColor = System.Drawing.Color.Transparent;
            this.dashboardUrlLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dashboardUrlLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
            // LinkArea(16, 9) makes only characters 16 to 24 of the text clickable. "View Devices
            // on " is 16 characters long, so the link covers "Dashboard".
            this.dashboardUrlLink.LinkArea = new System.Windows.Forms.LinkArea(16, 9);
            this.dashboardUrlLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
            this.dashboardUrlLink.Location = new System.Drawing.Point(366, 7);
            this.dashboardUrlLink.Name = "dashboardUrlLink";
            this.dashboardUrlLink.Size = new System.Drawing.Size(279, 30);
            this.dashboardUrlLink.TabIndex = 41;
            this.dashboardUrlLink.TabStop = true;
            this.dashboardUrlLink.Text = "View Devices on Dashboard";
            this.dashboardUrlLink.UseCompatibleTextRendering = true;
            // Starts hidden, and is shown only when code elsewhere sets Visible.
            this.dashboardUrlLink.Visible = false;
            this.dashboardUrlLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
            this.dashboardUrlLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.dashboardUrlLink_LinkClicked);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            // With SynchronizingObject set to the form, watcher events are marshalled to the UI
            // thread, so their handlers can update controls directly.
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // gpsLabel
            // 
            this.gpsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gpsLabel.AutoSize = true;
            this.gpsLabel.BackColor = System.Drawing.Color.Transparent;
            this.gpsLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.gpsLabel.ForeColor = System.Drawing.Color.White;
            this.gpsLabel.Location = new System.Drawing.Point(491, 637);
            this.gpsLabel.Name = "gpsLabel";
            this.gpsLabel.Size = new System.Drawing.Size(40, 19);
            this.gpsLabel.TabIndex = 42;
            this.gpsLabel.Text = "GPS:";
            this.gpsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Starts hidden, while gpsValueLabel beside it stays visible. Its text is empty until
            // code sets it.
            this.gpsLabel.Visible = false;
            // 
            // discoverButton
            // 
            this.discoverButton.Location = new System.Drawing.Point(231, 616);
            this.discoverButton.Name = "discoverButton";
            this.discoverButton.Size = new System.Drawing.Size(94, 21);
            this.discoverButton.TabIndex = 0;
            this.discoverButton.Text = "Mesh Discover";
            this.discoverButton.UseVisualStyleBackColor = true;
            this.discoverButton.Click += new System.EventHandler(this.discoverButton_Click);
            // 
            // loginBackgroundWorker
            // 
            this.loginBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loginBackgroundWorker_DoWork);
            // DoWork runs on a thread-pool thread and must not touch controls. RunWorkerCompleted
            // is raised back on the thread that called RunWorkerAsync, which is the UI thread when
            // started from form code.
            this.loginBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loginBackgroundWorker_RunWorkerCompleted);
            // 
            // downloadLogPictureBox
            // 
            this.downloadLogPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.downloadLogPictureBox.Location = new System.Drawing.Point(305, 653);
            this.downloadLogPictureBox.Name = "downloadLogPictureBox";
            this.downloadLogPictureBox.Size = new System.Drawing.Size(20, 20);
            this.downloadLogPictureBox.TabIndex = 44;
            this.downloadLogPictureBox.TabStop = false;
            // 
            // gpsValueLabel
            // 
            this.gpsValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.gpsValueLabel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.gpsValueLabel.ForeColor = System.Drawing.Color.White;
            this.gpsValueLabel.Location = new System.Drawing.Point(537, 638);
            this.gpsValueLabel.Name = "gpsValueLabel";
            this.gpsValueLabel.Size = new System.Drawing.Size(173, 18);
            this.gpsValueLabel.TabIndex = 45;
            this.gpsValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alarmConfirmButton
            // 
            this.alarmConfirmButton.Location = new System.Drawing.Point(496, 616);
            this.alarmConfirmButton.Name = "alarmConfirmButton";
            this.alarmConfirmButton.Size = new System.Drawing.Size(84, 21);
            this.alarmConfirmButton.TabIndex = 46;
            this.alarmConfirmButton.Text = "Acknowledge";
            this.alarmConfirmButton.UseVisualStyleBackColor = true;
            // Starts hidden. It sits between discoverButton (x 231 to 325) and
            // savePuckLocationsButton at x 587.
            this.alarmConfirmButton.Visible = false;
            this.alarmConfirmButton.Click += new System.EventHandler(this.alarmConfirmButton_Click);
            // 
            // rensaTor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Silver;
            // "$this" is the resource prefix for the form itself rather than for a child control.
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            // With a fixed border and no maximize box, the client area stays 1014 x 732, so the
            // absolute positions above (up to about y 674) stay inside it.
            this.ClientSize = new System.Drawing.Size(1014, 732);
            // Controls added first sit in front. alarmConfirmButton is frontmost, panel1 is behind
            // all the status-strip controls added before it, and deviceIdPanelStatusLabel is at
            // the back.
            this.Controls.Add(this.alarmConfirmButton);
            this.Controls.Add(this.gpsValueLabel);
            this.Controls.Add(this.downloadLogPictureBox);
            this.Controls.Add(this.discoverButton);
            this.Controls.Add(this.gpsLabel);
            this.Controls.Add(this.dashboardUrlLink);
            this.Controls.Add(this.commStatusMeshPictureBox);
            this.Controls.Add(this.commStatusUsbPictureBox);
            this.Controls.Add(this.commStatusWifiPictureBox);
            this.Controls.Add(this.commStatusEthernetPictureBox);
            this.Controls.Add(this.batteryLevelLabel);
            this.Controls.Add(this.doseRateInfoLabel);
            this.Controls.Add(this.deviceIdPanelNameLabel);
            this.Controls.Add(this.doseRateLabel);
            this.Controls.Add(this.deviceIdPanelIdLabel);
            this.Controls.Add(this.alarmLevelLabel);
            this.Controls.Add(this.showDosesButtonPictureBox);
            this.Controls.Add(this.savePuckLocationsButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.deviceIdPanelStatusLabel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // Fixed3D removes resize handles, so the Top | Right anchors on the status labels
            // never move anything at runtime.
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "rensaTor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DX View";
            // FormClosing can cancel the close, which FormClosed cannot.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.rensaTor_FormClosing);
            // ResumeLayout(false) turns layout back on without running it. Each following
            // PerformLayout then lays out that container once, with all of its properties already
            // set. Containers are resumed from the inside out so each parent lays out children
            // that are already in place.
            mainTabControl.ResumeLayout(false);
            homePage.ResumeLayout(false);
            graphPage.ResumeLayout(false);
            graphPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doseRateChart)).EndInit();
            historyPage.ResumeLayout(false);
            historyPage.PerformLayout();
            this.historyPointPanel.ResumeLayout(false);
            this.historyPointPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historyChart)).EndInit();
            settingsPage.ResumeLayout(false);
            this.deviceConfigurationTabControl.ResumeLayout(false);
            this.alertsConfigTabPage.ResumeLayout(false);
            this.radiationAlarmsPropertiesConfigGroupBox.ResumeLayout(false);
            this.radiationAlarmsPropertiesConfigGroupBox.PerformLayout();
            this.displayAlertsConfigGroupBox.ResumeLayout(false);
            this.displayAlertsConfigGroupBox.PerformLayout();
            this.confirmAlarmGroupBox.ResumeLayout(false);
            this.confirmAlarmGroupBox.PerformLayout();
            this.vibrateGroupBox.ResumeLayout(false);
            this.vibrateGroupBox.PerformLayout();
            this.alarmGroupBox.ResumeLayout(false);
            this.alarmGroupBox.PerformLayout();
            this.touchScreenGroupBox.ResumeLayout(false);
            this.touchScreenGroupBox.PerformLayout();
            this.communicationsConfigTabPage.ResumeLayout(false);
            this.communicationsConfigTabPage.PerformLayout();
            this.meshGroupBox.ResumeLayout(false);
            this.meshGroupBox.PerformLayout();
            this.meshPowerSaveGroupBox.ResumeLayout(false);
            this.meshPowerSaveGroupBox.PerformLayout();
            this.meshEncryptionGroupBox.ResumeLayout(false);
            this.meshEncryptionGroupBox.PerformLayout();
            this.wifiGroupBox.ResumeLayout(false);
            this.wifiGroupBox.PerformLayout();
            this.wifiEncryptionGroupBox.ResumeLayout(false);
            this.wifiEncryptionGroupBox.PerformLayout();
            this.wifiSecurityGroupBox.ResumeLayout(false);
            this.wifiSecurityGroupBox.PerformLayout();
            this.wifiDhcpGroupBox.ResumeLayout(false);
            this.wifiDhcpGroupBox.PerformLayout();
            this.ethernetGroupBox.ResumeLayout(false);
            this.ethernetGroupBox.PerformLayout();
            this.ethernetDhcpGroupBox.ResumeLayout(false);
            this.ethernetDhcpGroupBox.PerformLayout();
            this.firmwareUpdateConfigTabPage.ResumeLayout(false);
            this.firmwareUpdateConfigTabPage.PerformLayout();
            this.proxyTabPage.ResumeLayout(false);
            this.proxyTabPage.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            setupPage.ResumeLayout(false);
            this.applicationTabControl.ResumeLayout(false);
            this.appTabPage.ResumeLayout(false);
            this.emailServerGroupBox.ResumeLayout(false);
            this.emailServerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailIntervalNumericUpDown)).EndInit();
            this.displaySettingsGroupBox.ResumeLayout(false);
            this.displaySettingsGroupBox.PerformLayout();
            this.remoteServerGroupBox.ResumeLayout(false);
            this.remoteServerGroupBox.PerformLayout();
            this.deviceDefaultsTabPage.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            AboutPage.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            downloadDataTabPage.ResumeLayout(false);
            downloadDataTabPage.PerformLayout();
            portalTab.ResumeLayout(false);
            portalTab.PerformLayout();
            this.portalBatteryValuePanel.ResumeLayout(false);
            this.portalDateTimePanel.ResumeLayout(false);
            this.portalMessagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.portalD4PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalD2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalD6PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalD3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalD1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalD5PictureBox)).EndInit();
            upgradeTabPage.ResumeLayout(false);
            upgradeTabPage.PerformLayout();
            // Between here and the first call after it, the calibration page and its group box are
            // laid out. The EndInit calls that follow also let each point's NumericUpDown check
            // its Value against its range for the first time.
            tabPageCalculateCalibration.ResumeLayout(false);
            tabPageCalculateCalibration.PerformLayout();
            this.calibratePointGroupBox.ResumeLayout(false);
            this.calibratePointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt10NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt9NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt8NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCalculateCalibration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt7NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt6NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt5NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calibrationPt4NumericUpDown)).EndInit();
            // The remote server page holds only the placeholder button at (0, 0).
            remoteServerTabPage.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showDosesButtonPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commStatusEthernetPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commStatusWifiPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commStatusUsbPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commStatusMeshPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadLogPictureBox)).EndInit();
            // The form's own layout runs last, once every child container has been resumed and
            // laid out, so the form is arranged in a single pass.
            this.ResumeLayout(false);
            this.PerformLayout();
		}
#endregion
#endregion
	}
}
