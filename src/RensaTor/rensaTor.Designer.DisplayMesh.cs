/*
 * Sets up the WinForms controls for a device Display panel (device name, serial number, units,
 * graph window, LCD items, alarms, time zone) and for a Communications tab with a mesh section and
 * a Wi-Fi section. A single method writes layout, defaults and event wiring onto control fields of
 * the partial form class. It never constructs those controls, so every field it touches must
 * already hold an instance when it runs, or the first property access throws
 * NullReferenceException. Nesting is built with Controls.Add, which also decides which radio
 * buttons are mutually exclusive. Handlers defined elsewhere in the form are attached to Leave,
 * KeyPress, Paint, Click and CheckedChanged events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RensaTor
{
    public partial class rensaTor : Form
    {
        #region Function Definitions

        /// <summary>
        /// Runs straight through with no branches, and each block writes the properties of one
        /// control. Order matters in two places. A Checked default set before its CheckedChanged
        /// subscription does not call the handler. A group box height is read from a form member at
        /// the moment its line runs. Calling the method a second time would subscribe every handler
        /// again, so each wired event would then run its handler twice.
        /// </summary>
        private void InitializeDisplayAndMesh()
        {
            // Only size, tab index, caption and the visual-style flag are set here for this radio
            // button. Its caption is the same string as item index 1 of radiationUnitsComboBox,
            // whose list is Counts/Sec at 0, uSv/Hr at 1 and mRem/Hr at 2.
            this.uSvHrDeviceRadioButton.Size = new System.Drawing.Size(67, 21);
            this.uSvHrDeviceRadioButton.TabIndex = 0;
            this.uSvHrDeviceRadioButton.Text = "uSv/Hr";
            this.uSvHrDeviceRadioButton.UseVisualStyleBackColor = true;


            //
            // alarm4TextBox
            //
            this.alarm4TextBox.BackColor = Color.Gainsboro;
            // The four alarm boxes share x=113 and step down 26 pixels: y=68, 94, 120 and 146 for
            // alarm1 to alarm4. Each box is 24 pixels high, so there is a 2-pixel gap before the
            // next one. Another level placed in the same rhythm would go at y=172.
            this.alarm4TextBox.Location = new System.Drawing.Point(113, 146);
            // MaxLength limits typing and pasting to eight characters: "0.000125" fits exactly,
            // but "0.0000125" is cut off. Text assigned from code is not limited by MaxLength, so
            // a value written back programmatically can be longer.
            this.alarm4TextBox.MaxLength = 8;
            this.alarm4TextBox.Name = "alarm4TextBox";
            this.alarm4TextBox.Size = new System.Drawing.Size(64, 24);
            // Tab indexes 2, 3, 5 and 7 for alarm1 to alarm4 match their top-to-bottom order, so
            // Tab moves from Low to Very High. Any sibling holding index 4 or 6 in the same
            // container is visited between them.
            this.alarm4TextBox.TabIndex = 7;
            // Defaults rise from alarm1 to alarm4 as .025, .05, .1 and .15, so 0.025 < 0.05 < 0.1
            // < 0.15. Each is written with a period and no leading zero, and any code reading
            // these strings sees that exact form.
            this.alarm4TextBox.Text = ".15";
            // All four alarm boxes attach the same alarmTextBox_Leave method. The sender argument
            // is therefore what tells it which box lost focus. Leave fires only when focus moves
            // off the box, not when Text is assigned from code, such as the default set just
            // above.
            this.alarm4TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            //
            // alarm3TextBox
            //
            this.alarm3TextBox.BackColor = Color.Gainsboro;
            this.alarm3TextBox.Location = new System.Drawing.Point(113, 120);
            this.alarm3TextBox.MaxLength = 8;
            this.alarm3TextBox.Name = "alarm3TextBox";
            this.alarm3TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm3TextBox.TabIndex = 5;
            this.alarm3TextBox.Text = ".1";
            this.alarm3TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            //
            // alarm2TextBox
            //
            this.alarm2TextBox.BackColor = Color.Gainsboro;
            this.alarm2TextBox.Location = new System.Drawing.Point(113, 94);
            this.alarm2TextBox.MaxLength = 8;
            this.alarm2TextBox.Name = "alarm2TextBox";
            this.alarm2TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm2TextBox.TabIndex = 3;
            this.alarm2TextBox.Text = ".05";
            this.alarm2TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            //
            // alarm1TextBox
            //
            this.alarm1TextBox.BackColor = Color.Gainsboro;
            this.alarm1TextBox.Location = new System.Drawing.Point(113, 68);
            this.alarm1TextBox.MaxLength = 8;
            this.alarm1TextBox.Name = "alarm1TextBox";
            this.alarm1TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm1TextBox.TabIndex = 2;
            this.alarm1TextBox.Text = ".025";
            this.alarm1TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            //
            // alarm4Label
            //
            this.alarm4Label.AutoSize = true;
            // The alarm labels all use 9-point bold Calibri. That differs from the 9.75-point
            // regular font used by the radio buttons in this panel.
            this.alarm4Label.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // Label x positions line the right edges up near the boxes. Alarm1 ends at 32+63=95,
            // alarm2 at 11+84=95 and alarm3 at 29+66=95, while this one ends at 7+91=98. The boxes
            // start at x=113.
            this.alarm4Label.Location = new System.Drawing.Point(7, 151);
            this.alarm4Label.Name = "alarm4Label";
            // AutoSize is true, so this Size is replaced by the measured size of the text. Editing
            // Text or Font moves the right edge while Location keeps the left edge fixed. Keeping
            // the right-aligned look then means recomputing x.
            this.alarm4Label.Size = new System.Drawing.Size(91, 14);
            this.alarm4Label.TabIndex = 11;
            this.alarm4Label.Text = "Alarm Very High:";
            //
            // alarm3Label
            //
            this.alarm3Label.AutoSize = true;
            this.alarm3Label.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // Label y values sit 4 or 5 pixels below the matching box tops: 72 vs 68, 98 vs 94,
            // 125 vs 120 and 151 vs 146. That roughly centres the 14-pixel label inside the
            // 24-pixel box height.
            this.alarm3Label.Location = new System.Drawing.Point(29, 125);
            this.alarm3Label.Name = "alarm3Label";
            this.alarm3Label.Size = new System.Drawing.Size(66, 14);
            this.alarm3Label.TabIndex = 10;
            this.alarm3Label.Text = "Alarm High:";
            //
            // alarm2Label
            //
            this.alarm2Label.AutoSize = true;
            this.alarm2Label.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.alarm2Label.Location = new System.Drawing.Point(11, 98);
            this.alarm2Label.Name = "alarm2Label";
            this.alarm2Label.Size = new System.Drawing.Size(84, 14);
            this.alarm2Label.TabIndex = 9;
            this.alarm2Label.Text = "Alarm Medium:";
            //
            // alarm1Label
            //
            this.alarm1Label.AutoSize = true;
            this.alarm1Label.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.alarm1Label.Location = new System.Drawing.Point(32, 72);
            this.alarm1Label.Name = "alarm1Label";
            this.alarm1Label.Size = new System.Drawing.Size(63, 14);
            this.alarm1Label.TabIndex = 8;
            this.alarm1Label.Text = "Alarm Low:";
            //
            // displayAlertsConfigGroupBox
            //
            this.displayAlertsConfigGroupBox.BackColor = System.Drawing.Color.LightGray;
            // Adding a child here makes its Location relative to this group box. It also makes the
            // group box the scope inside which radio buttons exclude each other. Each
            // Enable/Disable pair is wrapped in its own inner group box, so picking Disable under
            // Audio Alarm leaves Vibrate, Touch Screen and Acknowledge Alarm unchanged.
            this.displayAlertsConfigGroupBox.Controls.Add(this.confirmAlarmGroupBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.serialNumberLabel);
            this.displayAlertsConfigGroupBox.Controls.Add(this.serialNumberTextBox);
            // The lock checkbox is added before clockLcdCheckBox, and later in this method both
            // get the origin (30, 167). WinForms draws earlier entries of a Controls collection in
            // front, so where they overlap and both are visible, the lock checkbox is drawn over
            // the clock checkbox.
            this.displayAlertsConfigGroupBox.Controls.Add(this.deviceConfigurationLockCheckBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.vibrateGroupBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.deviceConfigDstCheckBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.alarmGroupBox);
            // touchScreenGroupBox is added after vibrateGroupBox, and both are later given the
            // same rectangle at (351, 67), 185x42. Neither is hidden in this method. With both
            // visible, Vibrate is drawn in front because it comes earlier in the Controls order.
            this.displayAlertsConfigGroupBox.Controls.Add(this.touchScreenGroupBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.calibrationLcdCheckBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.timeZoneComboBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.timeZoneLabel);
            this.displayAlertsConfigGroupBox.Controls.Add(this.graphLcdCheckBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.doseRateLcdCheckBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.clockLcdCheckBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.lcdDisplayLabel);
            this.displayAlertsConfigGroupBox.Controls.Add(this.graphSampleWindowComboBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.graphSampleWindowLabel);
            this.displayAlertsConfigGroupBox.Controls.Add(this.radiationUnitsComboBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.deviceNameConfigTextBox);
            this.displayAlertsConfigGroupBox.Controls.Add(this.radiationUnitsLabel);
            this.displayAlertsConfigGroupBox.Controls.Add(this.deviceNameConfigLlabel);
            // Every child coordinate in this block is measured from this group box's top-left
            // corner. For example, the bottom checkbox row at y=167, 21 pixels high, ends at 188,
            // inside the 195-pixel height set just below.
            this.displayAlertsConfigGroupBox.Location = new System.Drawing.Point(6, 6);
            this.displayAlertsConfigGroupBox.Name = "displayAlertsConfigGroupBox";

            this.displayAlertsConfigGroupBox.Size = new System.Drawing.Size(772, 195);
            this.displayAlertsConfigGroupBox.TabIndex = 0;
            // With TabStop false, the group box itself never takes focus. Tab passes straight into
            // its children in TabIndex order: Device Name at 1, Radiation Units at 3, Graph Sample
            // Window at 5, and on up to Acknowledge Alarm at 20.
            this.displayAlertsConfigGroupBox.TabStop = false;
            this.displayAlertsConfigGroupBox.Text = "Display";
            //
            // confirmAlarmGroupBox
            //
            this.confirmAlarmGroupBox.Controls.Add(this.disableConfirmAlarmRadioButton);
            this.confirmAlarmGroupBox.Controls.Add(this.enableConfirmAlarmRadioButton);
            // At x=554 with width 185, this box ends at 739, inside the parent's 772 width. Audio
            // Alarm, at x=351 with the same width, ends at 536, which leaves an 18-pixel gap
            // between the two rows of alarm options.
            this.confirmAlarmGroupBox.Location = new System.Drawing.Point(554, 12);
            this.confirmAlarmGroupBox.Name = "confirmAlarmGroupBox";
            this.confirmAlarmGroupBox.Size = new System.Drawing.Size(185, 43);
            this.confirmAlarmGroupBox.TabIndex = 20;
            this.confirmAlarmGroupBox.TabStop = false;
            this.confirmAlarmGroupBox.Text = "Acknowledge Alarm";
            //
            // disableConfirmAlarmRadioButton
            //
            this.disableConfirmAlarmRadioButton.AutoSize = true;
            this.disableConfirmAlarmRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.disableConfirmAlarmRadioButton.Location = new System.Drawing.Point(21, 18);
            this.disableConfirmAlarmRadioButton.Name = "disableConfirmAlarmRadioButton";
            this.disableConfirmAlarmRadioButton.Size = new System.Drawing.Size(67, 19);
            this.disableConfirmAlarmRadioButton.TabIndex = 0;
            this.disableConfirmAlarmRadioButton.Text = "Disable";
            this.disableConfirmAlarmRadioButton.UseVisualStyleBackColor = true;
            //
            // enableConfirmAlarmRadioButton
            //
            this.enableConfirmAlarmRadioButton.AutoSize = true;
            // Enable starts checked, and because both buttons live in confirmAlarmGroupBox,
            // Disable is left unchecked automatically. No CheckedChanged handler is attached to
            // either button in this method, so this default calls no code here.
            this.enableConfirmAlarmRadioButton.Checked = true;
            this.enableConfirmAlarmRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.enableConfirmAlarmRadioButton.Location = new System.Drawing.Point(95, 18);
            this.enableConfirmAlarmRadioButton.Name = "enableConfirmAlarmRadioButton";
            this.enableConfirmAlarmRadioButton.Size = new System.Drawing.Size(62, 19);
            this.enableConfirmAlarmRadioButton.TabIndex = 1;
            // The checked button of a pair carries TabStop true. Tab lands on the currently
            // checked button, and the arrow keys then move the choice between Enable and Disable
            // within the group.
            this.enableConfirmAlarmRadioButton.TabStop = true;
            this.enableConfirmAlarmRadioButton.Text = "Enable";
            this.enableConfirmAlarmRadioButton.UseVisualStyleBackColor = true;
            //
            // serialNumberLabel
            //
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // Input labels in this panel right-align at x=161: 43+118 here, 84+77 for Device Name,
            // 75+86 for Radiation Units and 37+124 for Graph Sample Window. The matching inputs
            // start at x=168 or 169, seven or eight pixels to the right.
            this.serialNumberLabel.Location = new System.Drawing.Point(43, 52);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(118, 14);
            this.serialNumberLabel.TabIndex = 19;
            this.serialNumberLabel.Text = "Device Serial Number:";
            //
            // serialNumberTextBox
            //
            this.serialNumberTextBox.BackColor = Color.Gainsboro;
            this.serialNumberTextBox.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberTextBox.Location = new System.Drawing.Point(169, 47);
            // Typing and pasting are limited to six characters. The KeyPress handler attached
            // below sees each character typed at the keyboard. Text inserted through the
            // context-menu Paste command raises no KeyPress at all.
            this.serialNumberTextBox.MaxLength = 6;
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.Size = new System.Drawing.Size(121, 22);
            // Tab index 18 puts the serial box late in this panel's keyboard order even though it
            // sits on the second row. Tab goes from Device Name through the combo boxes, the alarm
            // and touch-screen boxes and the time zone before reaching it.
            this.serialNumberTextBox.TabIndex = 18;
            // The handler is subscribed with a method group instead of an explicit new
            // KeyPressEventHandler, and both compile to the same delegate. If the handler sets
            // Handled on its KeyPressEventArgs, that character is not inserted.
            this.serialNumberTextBox.KeyPress += serialNumberTextBox_KeyPress;
            //
            // deviceConfigurationLockCheckBox
            // 
            this.deviceConfigurationLockCheckBox.AutoSize = true;
            // The origin (30, 167) is the same as clockLcdCheckBox's. The 175-pixel width reaches
            // x=205, across Clock (30–87), Dose Rate (94–180) and the start of Graph (183–245).
            // What shows there depends on the Visible settings of these controls and on their
            // z-order.
            this.deviceConfigurationLockCheckBox.Location = new System.Drawing.Point(30, 167);
            this.deviceConfigurationLockCheckBox.Name = "deviceConfigurationLockCheckBox";
            this.deviceConfigurationLockCheckBox.Size = new System.Drawing.Size(175, 21);
            this.deviceConfigurationLockCheckBox.TabIndex = 17;
            this.deviceConfigurationLockCheckBox.Text = "Device Configuration Lock";
            this.deviceConfigurationLockCheckBox.UseVisualStyleBackColor = true;
            //
            // vibrateGroupBox
            //
            this.vibrateGroupBox.Controls.Add(this.vibrateDisableRadioButton);
            this.vibrateGroupBox.Controls.Add(this.VibrateEnableRadioButton);
            this.vibrateGroupBox.Location = new System.Drawing.Point(351, 67);
            this.vibrateGroupBox.Name = "vibrateGroupBox";
            this.vibrateGroupBox.Size = new System.Drawing.Size(185, 42);
            this.vibrateGroupBox.TabIndex = 16;
            this.vibrateGroupBox.TabStop = false;
            this.vibrateGroupBox.Text = "Vibrate";
            //
            // vibrateDisableRadioButton
            //
            this.vibrateDisableRadioButton.AutoSize = true;
            this.vibrateDisableRadioButton.BackColor = System.Drawing.Color.LightGray;
            this.vibrateDisableRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.vibrateDisableRadioButton.Location = new System.Drawing.Point(24, 17);
            this.vibrateDisableRadioButton.Name = "vibrateDisableRadioButton";
            this.vibrateDisableRadioButton.Size = new System.Drawing.Size(67, 19);
            this.vibrateDisableRadioButton.TabIndex = 0;
            this.vibrateDisableRadioButton.Text = "Disable";
            // With UseVisualStyleBackColor false, the LightGray BackColor set above is painted in
            // place of the theme background, matching the LightGray parent group. The Enable
            // button beside it keeps the theme background.
            this.vibrateDisableRadioButton.UseVisualStyleBackColor = false;
            //
            // VibrateEnableRadioButton
            //
            this.VibrateEnableRadioButton.AutoSize = true;
            // Vibrate starts enabled, and its Disable sibling in vibrateGroupBox is left
            // unchecked. No event handler is attached to this pair in this method.
            this.VibrateEnableRadioButton.Checked = true;
            this.VibrateEnableRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VibrateEnableRadioButton.Location = new System.Drawing.Point(98, 17);
            this.VibrateEnableRadioButton.Name = "VibrateEnableRadioButton";
            this.VibrateEnableRadioButton.Size = new System.Drawing.Size(62, 19);
            this.VibrateEnableRadioButton.TabIndex = 1;
            this.VibrateEnableRadioButton.TabStop = true;
            this.VibrateEnableRadioButton.Text = "Enable";
            this.VibrateEnableRadioButton.UseVisualStyleBackColor = true;
            //
            // deviceConfigDstCheckBox
            //
            this.deviceConfigDstCheckBox.AutoSize = true;
            // x=577 plus width 122 ends at 699. That is the same right edge as timeZoneComboBox
            // (351+348), so the Daylight Savings checkbox lines up with the right end of the time
            // zone list above it.
            this.deviceConfigDstCheckBox.Location = new System.Drawing.Point(577, 167);
            this.deviceConfigDstCheckBox.Name = "deviceConfigDstCheckBox";
            this.deviceConfigDstCheckBox.Size = new System.Drawing.Size(122, 21);
            this.deviceConfigDstCheckBox.TabIndex = 15;
            this.deviceConfigDstCheckBox.Text = "Daylight Savings";
            this.deviceConfigDstCheckBox.UseVisualStyleBackColor = true;
            //
            // alarmGroupBox
            //
            this.alarmGroupBox.Controls.Add(this.disableAlarmVolumeRadioButton);
            this.alarmGroupBox.Controls.Add(this.enableAlarmVolumeRadioButton);
            // Audio Alarm covers y 11–54, and the Vibrate/Touch Screen slot starts at 67, 13
            // pixels lower. That slot ends at 109, just above the time zone label at 118.
            this.alarmGroupBox.Location = new System.Drawing.Point(351, 11);
            this.alarmGroupBox.Name = "alarmGroupBox";
            this.alarmGroupBox.Size = new System.Drawing.Size(185, 43);
            this.alarmGroupBox.TabIndex = 11;
            this.alarmGroupBox.TabStop = false;
            this.alarmGroupBox.Text = "Audio Alarm";
            //
            // disableAlarmVolumeRadioButton
            //
            this.disableAlarmVolumeRadioButton.AutoSize = true;
            this.disableAlarmVolumeRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.disableAlarmVolumeRadioButton.Location = new System.Drawing.Point(21, 18);
            this.disableAlarmVolumeRadioButton.Name = "disableAlarmVolumeRadioButton";
            this.disableAlarmVolumeRadioButton.Size = new System.Drawing.Size(67, 19);
            this.disableAlarmVolumeRadioButton.TabIndex = 0;
            this.disableAlarmVolumeRadioButton.Text = "Disable";
            this.disableAlarmVolumeRadioButton.UseVisualStyleBackColor = true;
            //
            // enableAlarmVolumeRadioButton
            //
            this.enableAlarmVolumeRadioButton.AutoSize = true;
            // The audio alarm starts enabled. Like the other pairs in this panel, the choice is
            // scoped to its own group box, so it is independent of every other Enable/Disable
            // pair.
            this.enableAlarmVolumeRadioButton.Checked = true;
            this.enableAlarmVolumeRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.enableAlarmVolumeRadioButton.Location = new System.Drawing.Point(95, 18);
            this.enableAlarmVolumeRadioButton.Name = "enableAlarmVolumeRadioButton";
            this.enableAlarmVolumeRadioButton.Size = new System.Drawing.Size(62, 19);
            this.enableAlarmVolumeRadioButton.TabIndex = 1;
            this.enableAlarmVolumeRadioButton.TabStop = true;
            this.enableAlarmVolumeRadioButton.Text = "Enable";
            this.enableAlarmVolumeRadioButton.UseVisualStyleBackColor = true;
            // 
            // touchScreenGroupBox
            //
            this.touchScreenGroupBox.Controls.Add(this.disableTouchScreenRadioButton);
            this.touchScreenGroupBox.Controls.Add(this.enableTouchScreenRadioButton);
            // This is the same location as vibrateGroupBox. Moving or resizing only one of the two
            // uncovers part of the other, so the pair must be adjusted together to keep the
            // current stacking.
            this.touchScreenGroupBox.Location = new System.Drawing.Point(351, 67);
            this.touchScreenGroupBox.Name = "touchScreenGroupBox";
            this.touchScreenGroupBox.Size = new System.Drawing.Size(185, 42);
            this.touchScreenGroupBox.TabIndex = 12;
            this.touchScreenGroupBox.TabStop = false;
            this.touchScreenGroupBox.Text = "Touch Screen";
            //
            // disableTouchScreenRadioButton
            //
            this.disableTouchScreenRadioButton.AutoSize = true;
            this.disableTouchScreenRadioButton.BackColor = System.Drawing.Color.LightGray;
            this.disableTouchScreenRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.disableTouchScreenRadioButton.Location = new System.Drawing.Point(24, 17);
            this.disableTouchScreenRadioButton.Name = "disableTouchScreenRadioButton";
            this.disableTouchScreenRadioButton.Size = new System.Drawing.Size(67, 19);
            this.disableTouchScreenRadioButton.TabIndex = 0;
            this.disableTouchScreenRadioButton.Text = "Disable";
            // Same pairing as the vibrate Disable button: without visual-style background, the
            // explicit LightGray BackColor set above is painted.
            this.disableTouchScreenRadioButton.UseVisualStyleBackColor = false;
            //
            // enableTouchScreenRadioButton
            //
            this.enableTouchScreenRadioButton.AutoSize = true;
            this.enableTouchScreenRadioButton.Checked = true;
            this.enableTouchScreenRadioButton.Font = new System.Drawing.Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.enableTouchScreenRadioButton.Location = new System.Drawing.Point(98, 17);
            this.enableTouchScreenRadioButton.Name = "enableTouchScreenRadioButton";
            this.enableTouchScreenRadioButton.Size = new System.Drawing.Size(62, 19);
            this.enableTouchScreenRadioButton.TabIndex = 1;
            this.enableTouchScreenRadioButton.TabStop = true;
            this.enableTouchScreenRadioButton.Text = "Enable";
            this.enableTouchScreenRadioButton.UseVisualStyleBackColor = true;
            // 
            // calibrationLcdCheckBox
            //
            this.calibrationLcdCheckBox.AutoSize = true;
            // x=250 follows Graph, which ends at 183+62=245. The checkbox starts hidden and has
            // TabStop false, so neither mouse nor keyboard reaches it until Visible is set true.
            this.calibrationLcdCheckBox.Location = new System.Drawing.Point(250, 167);
            this.calibrationLcdCheckBox.Name = "calibrationLcdCheckBox";
            this.calibrationLcdCheckBox.Size = new System.Drawing.Size(88, 21);
            this.calibrationLcdCheckBox.TabIndex = 10;
            this.calibrationLcdCheckBox.TabStop = false;
            this.calibrationLcdCheckBox.Text = "Calibration";
            this.calibrationLcdCheckBox.UseVisualStyleBackColor = true;
            this.calibrationLcdCheckBox.Visible = false;
            //
            // timeZoneComboBox
            //
            this.timeZoneComboBox.BackColor = System.Drawing.Color.Gainsboro;
            // DisplayMember and ValueMember name a member called "0", but the items are plain
            // strings with no such property. The list is filled through Items, not a DataSource,
            // so each entry shows its own string text.
            this.timeZoneComboBox.DisplayMember = "0";
            // DropDownList makes the text read-only, so the user can only pick a listed entry.
            // Until code sets SelectedIndex, the selection is -1 and the text is empty, which a
            // reader of the selection has to tell apart from a real choice.
            this.timeZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeZoneComboBox.FormattingEnabled = true;
            // Thirty entries run from GMT-12 to GMT+12, at indexes 0 to 29. Half-hour zones are
            // mixed in, so the index is not the hour offset plus 12: index 9 is -3:30, index 13 is
            // plain GMT, index 17 is +3:30 and index 19 is +4:30. Mapping a selection to an offset
            // has to go by position in this exact list, and inserting an entry shifts every later
            // index.
            this.timeZoneComboBox.Items.AddRange(new object[] {
            "(GMT - 12:00) Eniwetok, Kwajalein",
            "(GMT - 11:00) Midway Island, Samoa",
            "(GMT - 10:00) Hawaii",
            "(GMT - 9:00) Alaska",
            "(GMT - 8:00) Pacific Time (US & Canada)",
            "(GMT - 7:00) Mountain Time (US & Canada)",
            "(GMT - 6:00) Central Time (US & Canada), Mexico City",
            "(GMT - 5:00) Eastern Time (US & Canada), Bogota, Lima",
            "(GMT - 4:00) Atlantic Time (Canada), Caracas, La Paz",
            "(GMT - 3:30) Newfoundland",
            "(GMT - 3:00) Brazil, Buenos Aires, GeorgeTown",
            "(GMT - 2:00) Mid-Atlantic",
            "(GMT - 1:00) Azores, Cape Verdi Islands",
            "(GMT) Western Europe Time, London, Lisbon, Casablanca",
            "(GMT + 1:00) Brussels, Copenhagen, Madrid, Paris",
            "(GMT + 2:00) Kaliningrad, South Africa",
            "(GMT + 3:00) Baghdad, Riyadh, Moscow, St. Petersburg",
            "(GMT + 3:30) Tehran",
            "(GMT + 4:00) Abu Dhabi, Muscat, Baku, Tbilisi",
            "(GMT + 4:30) Kabul",
            "(GMT + 5:00) Ekaterinburg, Islamabad, Karachi, Tashkent",
            "(GMT + 5:30) Bombay, Calcutta, Madras, New Delhi",
            "(GMT + 6:00) Almaty, Dhaka, Colombo",
            "(GMT + 7:00) Bangkok, Hanoi, Jakarta",
            "(GMT + 8:00) Beijing, Perth, Singapore, Hong Kong",
            "(GMT + 9:00) Tokyo, Seoul, Osaka, Sapporo, Yakutsk",
            "(GMT + 9:30) Adelaide, Darwin",
            "(GMT + 10:00) Eastern Australia, Guam, Vladivostok",
            "(GMT + 11:00) Magadan, Solomon Islands, New Caledonia",
            "(GMT + 12:00) Auckland, Wellington, Fiji, Kamchatka"});
            this.timeZoneComboBox.Location = new System.Drawing.Point(351, 135);
            this.timeZoneComboBox.Name = "timeZoneComboBox";
            this.timeZoneComboBox.Size = new System.Drawing.Size(348, 23);
            this.timeZoneComboBox.TabIndex = 14;
            this.timeZoneComboBox.ValueMember = "0";
            //
            // timeZoneLabel
            //
            this.timeZoneLabel.AutoSize = true;
            this.timeZoneLabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // The label at y=118 is 14 pixels tall and ends at 132, three pixels above the list at
            // y=135. It starts at x=348, three pixels left of the list's x=351.
            this.timeZoneLabel.Location = new System.Drawing.Point(348, 118);
            this.timeZoneLabel.Name = "timeZoneLabel";
            this.timeZoneLabel.Size = new System.Drawing.Size(62, 14);
            this.timeZoneLabel.TabIndex = 13;
            this.timeZoneLabel.Text = "Time Zone:";
            //
            // graphLcdCheckBox
            //
            this.graphLcdCheckBox.AutoSize = true;
            this.graphLcdCheckBox.Checked = true;
            // Checked and CheckState describe the same state. For a two-state checkbox, setting
            // one updates the other, so if this default is edited they must be kept in agreement.
            this.graphLcdCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.graphLcdCheckBox.Location = new System.Drawing.Point(183, 167);
            this.graphLcdCheckBox.Name = "graphLcdCheckBox";
            this.graphLcdCheckBox.Size = new System.Drawing.Size(62, 21);
            this.graphLcdCheckBox.TabIndex = 9;
            // Clock, Dose Rate, Graph and Calibration all have TabStop false, so Tab skips the
            // whole LCD row and these boxes are reached by mouse. Their tab indexes 7 to 10 still
            // set their order if TabStop is turned on.
            this.graphLcdCheckBox.TabStop = false;
            this.graphLcdCheckBox.Text = "Graph";
            this.graphLcdCheckBox.UseVisualStyleBackColor = true;
            //
            // doseRateLcdCheckBox
            //
            this.doseRateLcdCheckBox.AutoSize = true;
            // Dose Rate and Graph start checked, while Clock and Calibration start unchecked.
            this.doseRateLcdCheckBox.Checked = true;
            this.doseRateLcdCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.doseRateLcdCheckBox.Location = new System.Drawing.Point(94, 167);
            this.doseRateLcdCheckBox.Name = "doseRateLcdCheckBox";
            this.doseRateLcdCheckBox.Size = new System.Drawing.Size(86, 21);
            this.doseRateLcdCheckBox.TabIndex = 8;
            this.doseRateLcdCheckBox.TabStop = false;
            this.doseRateLcdCheckBox.Text = "Dose Rate";
            this.doseRateLcdCheckBox.UseVisualStyleBackColor = true;
            //
            // clockLcdCheckBox
            //
            this.clockLcdCheckBox.AutoSize = true;
            this.clockLcdCheckBox.Location = new System.Drawing.Point(30, 167);
            this.clockLcdCheckBox.Name = "clockLcdCheckBox";
            this.clockLcdCheckBox.Size = new System.Drawing.Size(57, 21);
            this.clockLcdCheckBox.TabIndex = 7;
            this.clockLcdCheckBox.TabStop = false;
            this.clockLcdCheckBox.Text = "Clock";
            this.clockLcdCheckBox.UseVisualStyleBackColor = true;
            //
            // lcdDisplayLabel
            //
            this.lcdDisplayLabel.AutoSize = true;
            this.lcdDisplayLabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lcdDisplayLabel.Location = new System.Drawing.Point(27, 144);
            this.lcdDisplayLabel.Name = "lcdDisplayLabel";
            this.lcdDisplayLabel.Size = new System.Drawing.Size(69, 14);
            this.lcdDisplayLabel.TabIndex = 6;
            this.lcdDisplayLabel.Text = "LCD Display:";
            //
            // graphSampleWindowComboBox
            //
            this.graphSampleWindowComboBox.BackColor = System.Drawing.Color.Gainsboro;
            this.graphSampleWindowComboBox.DisplayMember = "0";
            this.graphSampleWindowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.graphSampleWindowComboBox.FormattingEnabled = true;
            // Three entries sit at indexes 0, 1 and 2 for 1, 6 and 30 minutes. The index is not
            // proportional to the minutes (index 2 means 30, not 3), so turning a selection into a
            // duration needs a lookup by position or parsing of the leading number.
            this.graphSampleWindowComboBox.Items.AddRange(new object[] {
            "1 Minute",
            "6 Minutes",
            "30 Minutes"});
            this.graphSampleWindowComboBox.Location = new System.Drawing.Point(168, 112);
            this.graphSampleWindowComboBox.Name = "graphSampleWindowComboBox";
            this.graphSampleWindowComboBox.Size = new System.Drawing.Size(121, 23);
            this.graphSampleWindowComboBox.TabIndex = 5;
            this.graphSampleWindowComboBox.ValueMember = "0";
            //
            // graphSampleWindowLabel
            //
            this.graphSampleWindowLabel.AutoSize = true;
            this.graphSampleWindowLabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.graphSampleWindowLabel.Location = new System.Drawing.Point(37, 117);
            this.graphSampleWindowLabel.Name = "graphSampleWindowLabel";
            this.graphSampleWindowLabel.Size = new System.Drawing.Size(124, 14);
            this.graphSampleWindowLabel.TabIndex = 4;
            this.graphSampleWindowLabel.Text = "Graph Sample WIndow:";
            //
            // radiationUnitsComboBox
            //
            this.radiationUnitsComboBox.BackColor = System.Drawing.Color.Gainsboro;
            this.radiationUnitsComboBox.DisplayMember = "0";
            this.radiationUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radiationUnitsComboBox.FormattingEnabled = true;
            // Index 0 is Counts/Sec, 1 is uSv/Hr and 2 is mRem/Hr. MaxDropDownItems of 3 sizes the
            // open list to show all three without a scrollbar, so a fourth entry would bring a
            // scrollbar back unless that number is raised too.
            this.radiationUnitsComboBox.Items.AddRange(new object[] {
            "Counts/Sec",
            "uSv/Hr",
            "mRem/Hr"});
            this.radiationUnitsComboBox.Location = new System.Drawing.Point(168, 79);
            this.radiationUnitsComboBox.MaxDropDownItems = 3;
            this.radiationUnitsComboBox.Name = "radiationUnitsComboBox";
            this.radiationUnitsComboBox.Size = new System.Drawing.Size(121, 23);
            this.radiationUnitsComboBox.TabIndex = 3;
            this.radiationUnitsComboBox.ValueMember = "0";
            //
            // deviceNameConfigTextBox
            //
            this.deviceNameConfigTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.deviceNameConfigTextBox.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.deviceNameConfigTextBox.Location = new System.Drawing.Point(169, 15);
            // The device name is limited to 20 typed or pasted characters. Like the serial box,
            // this does not cap text assigned from code.
            this.deviceNameConfigTextBox.MaxLength = 20;
            this.deviceNameConfigTextBox.Name = "deviceNameConfigTextBox";
            this.deviceNameConfigTextBox.Size = new System.Drawing.Size(121, 22);
            this.deviceNameConfigTextBox.TabIndex = 1;
            //
            // radiationUnitsLabel
            //
            this.radiationUnitsLabel.AutoSize = true;
            this.radiationUnitsLabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.radiationUnitsLabel.Location = new System.Drawing.Point(75, 84);
            this.radiationUnitsLabel.Name = "radiationUnitsLabel";
            this.radiationUnitsLabel.Size = new System.Drawing.Size(86, 14);
            this.radiationUnitsLabel.TabIndex = 2;
            this.radiationUnitsLabel.Text = "Radiation Units:";
            //
            // deviceNameConfigLlabel
            //
            this.deviceNameConfigLlabel.AutoSize = true;
            this.deviceNameConfigLlabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.deviceNameConfigLlabel.Location = new System.Drawing.Point(84, 21);
            this.deviceNameConfigLlabel.Name = "deviceNameConfigLlabel";
            this.deviceNameConfigLlabel.Size = new System.Drawing.Size(77, 14);
            this.deviceNameConfigLlabel.TabIndex = 0;
            this.deviceNameConfigLlabel.Text = "Device Name:";
            //
            // communicationsConfigTabPage
            //
            this.communicationsConfigTabPage.BackColor = System.Drawing.Color.Silver;
            // A fixed single border frames the page. The mesh group, Wi-Fi group, Ethernet group
            // and no-device label added below all position themselves inside it.
            this.communicationsConfigTabPage.BorderStyle = BorderStyle.FixedSingle;
            this.communicationsConfigTabPage.Controls.Add(this.meshGroupBox);
            this.communicationsConfigTabPage.Controls.Add(this.wifiGroupBox);
            this.communicationsConfigTabPage.Controls.Add(this.ethernetGroupBox);
            this.communicationsConfigTabPage.Controls.Add(this.deviceSettings_noDeviceLabel);
            this.communicationsConfigTabPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.communicationsConfigTabPage.Location = new System.Drawing.Point(4, 22);
            this.communicationsConfigTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.communicationsConfigTabPage.Name = "communicationsConfigTabPage";
            this.communicationsConfigTabPage.Padding = new System.Windows.Forms.Padding(3);
            // The page is 867x449. The mesh group at x=6 and the Wi-Fi group at x=309 are each 248
            // wide and 435 tall from y=4, so both end at y=439, inside the page, with a 55-pixel
            // gap between x=254 and x=309.
            this.communicationsConfigTabPage.Size = new System.Drawing.Size(867, 449);
            this.communicationsConfigTabPage.TabIndex = 1;
            this.communicationsConfigTabPage.Text = "Communications";
            // Leave fires when focus moves from a control on this page to one outside it, such as
            // when another tab is selected. Focus changes that stay among this page's own controls
            // do not raise it.
            this.communicationsConfigTabPage.Leave += new System.EventHandler(this.communicationsConfigTabPage_Leave);
            //
            // meshGroupBox
            //
            this.meshGroupBox.BackColor = System.Drawing.Color.LightGray;
            // The mesh Enabled/Disabled pair sits directly in this group, while the power-save and
            // encryption pairs each sit in their own inner group box. That makes three independent
            // radio groups. The key-update checkbox, the channel list and Submit are also direct
            // children.
            this.meshGroupBox.Controls.Add(this.meshKeyUpdateCheckBox);
            this.meshGroupBox.Controls.Add(this.meshEnabledRadioButton);
            this.meshGroupBox.Controls.Add(this.meshLoadDefaultsButton);
            this.meshGroupBox.Controls.Add(this.meshDisabledRadioButton);
            this.meshGroupBox.Controls.Add(this.rfSubmitButton);
            this.meshGroupBox.Controls.Add(this.meshPowerSaveGroupBox);
            this.meshGroupBox.Controls.Add(this.meshEncryptionGroupBox);
            this.meshGroupBox.Controls.Add(this.meshChannelComboBox);
            this.meshGroupBox.Controls.Add(this.meshChannelLabel);
            this.meshGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.meshGroupBox.Location = new System.Drawing.Point(6, 4);
            this.meshGroupBox.Name = "meshGroupBox";
            this.meshGroupBox.Size = new System.Drawing.Size(248, 435);
            this.meshGroupBox.TabIndex = 2;
            this.meshGroupBox.TabStop = false;
            this.meshGroupBox.Text = "SensorNet";
            // meshGroupBox_Paint runs on every repaint of this group box, for example after it is
            // uncovered or invalidated. Whatever it does is repeated many times, inside the UI
            // thread's paint pass.
            this.meshGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.meshGroupBox_Paint);
            //
            // meshKeyUpdateCheckBox
            // 
            this.meshKeyUpdateCheckBox.AutoSize = true;
            this.meshKeyUpdateCheckBox.Checked = true;
            this.meshKeyUpdateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            // At (17, 140), Update Mesh Key sits between the channel row near y=98 and the
            // encryption box top at y=203. It starts checked.
            this.meshKeyUpdateCheckBox.Location = new System.Drawing.Point(17, 140);
            this.meshKeyUpdateCheckBox.Name = "meshKeyUpdateCheckBox";
            this.meshKeyUpdateCheckBox.Size = new System.Drawing.Size(129, 21);
            this.meshKeyUpdateCheckBox.TabIndex = 8;
            this.meshKeyUpdateCheckBox.Text = "Update Mesh Key";
            this.meshKeyUpdateCheckBox.UseVisualStyleBackColor = true;
            //
            // meshEnabledRadioButton
            //
            this.meshEnabledRadioButton.AutoSize = true;
            // Mesh starts enabled. Checked is set before the CheckedChanged subscription a few
            // lines below, so this default does not call meshDisabledRadioButton_CheckedChanged
            // during setup. Moving the subscription above this assignment would make it run here.
            this.meshEnabledRadioButton.Checked = true;
            this.meshEnabledRadioButton.Location = new System.Drawing.Point(14, 42);
            this.meshEnabledRadioButton.Name = "meshEnabledRadioButton";
            this.meshEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.meshEnabledRadioButton.TabIndex = 1;
            this.meshEnabledRadioButton.TabStop = true;
            this.meshEnabledRadioButton.Text = "Enabled";
            this.meshEnabledRadioButton.UseVisualStyleBackColor = true;
            // The Enabled and Disabled buttons are both wired to the same
            // meshDisabledRadioButton_CheckedChanged method. One switch unchecks one button and
            // checks the other, raising CheckedChanged on each. The handler therefore runs twice
            // per switch, with a different sender each time.
            this.meshEnabledRadioButton.CheckedChanged += new System.EventHandler(this.meshDisabledRadioButton_CheckedChanged);
            //
            // meshLoadDefaultsButton
            //
            this.meshLoadDefaultsButton.Location = new System.Drawing.Point(146, 34);
            this.meshLoadDefaultsButton.Name = "meshLoadDefaultsButton";
            this.meshLoadDefaultsButton.Size = new System.Drawing.Size(95, 23);
            this.meshLoadDefaultsButton.TabIndex = 2;
            this.meshLoadDefaultsButton.Text = "Load Defaults";
            this.meshLoadDefaultsButton.UseVisualStyleBackColor = true;
            this.meshLoadDefaultsButton.Visible = false;
            // Click is wired even though the button starts hidden. A hidden button receives no
            // user clicks, so meshLoadDefaultsButton_Click is reachable from the mouse only once
            // Visible is set true.
            this.meshLoadDefaultsButton.Click += new System.EventHandler(this.meshLoadDefaultsButton_Click);
            //
            // meshDisabledRadioButton
            //
            this.meshDisabledRadioButton.AutoSize = true;
            this.meshDisabledRadioButton.Location = new System.Drawing.Point(14, 18);
            this.meshDisabledRadioButton.Name = "meshDisabledRadioButton";
            this.meshDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.meshDisabledRadioButton.TabIndex = 0;
            this.meshDisabledRadioButton.Text = "Disabled";
            this.meshDisabledRadioButton.UseVisualStyleBackColor = true;
            this.meshDisabledRadioButton.CheckedChanged += new System.EventHandler(this.meshDisabledRadioButton_CheckedChanged);
            //
            // rfSubmitButton
            //
            this.rfSubmitButton.Location = new System.Drawing.Point(166, 410);
            this.rfSubmitButton.Name = "rfSubmitButton";
            this.rfSubmitButton.Size = new System.Drawing.Size(75, 23);
            this.rfSubmitButton.TabIndex = 7;
            this.rfSubmitButton.Text = "Submit";
            this.rfSubmitButton.UseVisualStyleBackColor = true;
            // Mesh settings are submitted through rfSubmitButton_Click. The Wi-Fi section has its
            // own Submit wired to a separate method, so each section's Submit is handled on its
            // own.
            this.rfSubmitButton.Click += new System.EventHandler(this.rfSubmitButton_Click);
            //
            // meshPowerSaveGroupBox
            //
            this.meshPowerSaveGroupBox.Controls.Add(this.meshPowerSaveDisabledRadioButton);
            this.meshPowerSaveGroupBox.Controls.Add(this.meshPowerSaveEnabledRadioButton);
            // The power-save box spans y 340–394 inside the mesh group, and Submit sits below it
            // at y=410. The box starts hidden, with Disabled preselected inside it.
            this.meshPowerSaveGroupBox.Location = new System.Drawing.Point(6, 340);
            this.meshPowerSaveGroupBox.Name = "meshPowerSaveGroupBox";
            this.meshPowerSaveGroupBox.Size = new System.Drawing.Size(235, 54);
            this.meshPowerSaveGroupBox.TabIndex = 5;
            this.meshPowerSaveGroupBox.TabStop = false;
            this.meshPowerSaveGroupBox.Text = "Power Save";
            this.meshPowerSaveGroupBox.Visible = false;
            //
            // meshPowerSaveDisabledRadioButton
            //
            this.meshPowerSaveDisabledRadioButton.AutoSize = true;
            this.meshPowerSaveDisabledRadioButton.Checked = true;
            this.meshPowerSaveDisabledRadioButton.Location = new System.Drawing.Point(41, 21);
            this.meshPowerSaveDisabledRadioButton.Name = "meshPowerSaveDisabledRadioButton";
            this.meshPowerSaveDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.meshPowerSaveDisabledRadioButton.TabIndex = 0;
            this.meshPowerSaveDisabledRadioButton.TabStop = true;
            this.meshPowerSaveDisabledRadioButton.Text = "Disabled";
            this.meshPowerSaveDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // meshPowerSaveEnabledRadioButton
            //
            this.meshPowerSaveEnabledRadioButton.AutoSize = true;
            this.meshPowerSaveEnabledRadioButton.Location = new System.Drawing.Point(122, 21);
            this.meshPowerSaveEnabledRadioButton.Name = "meshPowerSaveEnabledRadioButton";
            this.meshPowerSaveEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.meshPowerSaveEnabledRadioButton.TabIndex = 1;
            this.meshPowerSaveEnabledRadioButton.Text = "Enabled";
            this.meshPowerSaveEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // meshEncryptionGroupBox
            //
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey15TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey14TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey13TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey12TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey11TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey10TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey9TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey8TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey7TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey6TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey5TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey4TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey3TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey2TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey1TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKey0TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey15TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey14TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey13TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey12TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey11TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey10TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey9TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey8TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey7TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey6TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey5TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey4TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey3TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey2TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey1TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKey0TextBox);
            this.meshEncryptionGroupBox.Controls.Add(this.meshSecondaryKeyLabel);
            this.meshEncryptionGroupBox.Controls.Add(this.meshPrimaryKeyLabel);
            this.meshEncryptionGroupBox.Controls.Add(this.meshEncryptionDisabledRadioButton);
            this.meshEncryptionGroupBox.Controls.Add(this.meshEncryptionEnabledRadioButton);
            // The top is at y=203 inside the mesh group. The power-save box starts at 340 and
            // Submit at 410, so a height above 137 reaches the power-save area and a height above
            // 207 reaches Submit's row.
            this.meshEncryptionGroupBox.Location = new System.Drawing.Point(6, 203);
            this.meshEncryptionGroupBox.Name = "meshEncryptionGroupBox";
            // The height comes from meshEncryptionGroupBoxEnabled, read when this line runs, and
            // it must be an int to fit the Size constructor. Later changes to that member take
            // effect only when Size or Height is assigned again. The secondary key row inside ends
            // at 129+24=153, so a smaller height cuts it off.
            this.meshEncryptionGroupBox.Size = new System.Drawing.Size(235, meshEncryptionGroupBoxEnabled);
            this.meshEncryptionGroupBox.TabIndex = 6;
            this.meshEncryptionGroupBox.TabStop = false;
            this.meshEncryptionGroupBox.Text = "Encryption";
            // The encryption section starts hidden. Neither its radio pair nor its 32
            // single-character key boxes can be reached until it is shown.
            this.meshEncryptionGroupBox.Visible = false;
            //
            // meshSecondaryKey15TextBox
            //
            this.meshSecondaryKey15TextBox.BackColor = System.Drawing.Color.Gainsboro;
            // Secondary key boxes run along y=129 and primary key boxes along y=70, from index 0
            // at x=8 to index 15 at x=202. The x step is 12 to 14 pixels while each box is 14
            // wide, so neighbours overlap by up to 2 pixels: box 0 spans 8–22 and box 1 starts at
            // 20.
            this.meshSecondaryKey15TextBox.Location = new System.Drawing.Point(202, 129);
            // Each box holds one typed character, so a full key spans the sixteen boxes of its
            // row, read left to right from index 0 to 15.
            this.meshSecondaryKey15TextBox.MaxLength = 1;
            this.meshSecondaryKey15TextBox.Name = "meshSecondaryKey15TextBox";
            this.meshSecondaryKey15TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey15TextBox.TabIndex = 35;
            // Tab indexes run 3–18 for primary boxes 0–15 and 20–35 for secondary boxes 0–15.
            // Every box has TabStop false, though, so Tab skips them and each box is reached by
            // clicking. The indexes only matter if TabStop is turned on.
            this.meshSecondaryKey15TextBox.TabStop = false;
            this.meshSecondaryKey15TextBox.Text = "0";
            //
            // meshSecondaryKey14TextBox
            //
            this.meshSecondaryKey14TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey14TextBox.Location = new System.Drawing.Point(188, 129);
            this.meshSecondaryKey14TextBox.MaxLength = 1;
            this.meshSecondaryKey14TextBox.Name = "meshSecondaryKey14TextBox";
            this.meshSecondaryKey14TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey14TextBox.TabIndex = 34;
            this.meshSecondaryKey14TextBox.TabStop = false;
            this.meshSecondaryKey14TextBox.Text = "0";
            //
            // meshSecondaryKey13TextBox
            //
            this.meshSecondaryKey13TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey13TextBox.Location = new System.Drawing.Point(175, 129);
            this.meshSecondaryKey13TextBox.MaxLength = 1;
            this.meshSecondaryKey13TextBox.Name = "meshSecondaryKey13TextBox";
            this.meshSecondaryKey13TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey13TextBox.TabIndex = 33;
            this.meshSecondaryKey13TextBox.TabStop = false;
            this.meshSecondaryKey13TextBox.Text = "0";
            //
            // meshSecondaryKey12TextBox
            //
            this.meshSecondaryKey12TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey12TextBox.Location = new System.Drawing.Point(162, 129);
            this.meshSecondaryKey12TextBox.MaxLength = 1;
            this.meshSecondaryKey12TextBox.Name = "meshSecondaryKey12TextBox";
            this.meshSecondaryKey12TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey12TextBox.TabIndex = 32;
            this.meshSecondaryKey12TextBox.TabStop = false;
            this.meshSecondaryKey12TextBox.Text = "0";
            //
            // meshSecondaryKey11TextBox
            //
            this.meshSecondaryKey11TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey11TextBox.Location = new System.Drawing.Point(149, 129);
            this.meshSecondaryKey11TextBox.MaxLength = 1;
            this.meshSecondaryKey11TextBox.Name = "meshSecondaryKey11TextBox";
            this.meshSecondaryKey11TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey11TextBox.TabIndex = 31;
            this.meshSecondaryKey11TextBox.TabStop = false;
            this.meshSecondaryKey11TextBox.Text = "0";
            //
            // meshSecondaryKey10TextBox
            //
            this.meshSecondaryKey10TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey10TextBox.Location = new System.Drawing.Point(136, 129);
            this.meshSecondaryKey10TextBox.MaxLength = 1;
            this.meshSecondaryKey10TextBox.Name = "meshSecondaryKey10TextBox";
            this.meshSecondaryKey10TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey10TextBox.TabIndex = 30;
            this.meshSecondaryKey10TextBox.TabStop = false;
            this.meshSecondaryKey10TextBox.Text = "0";
            //
            // meshSecondaryKey9TextBox
            //
            this.meshSecondaryKey9TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey9TextBox.Location = new System.Drawing.Point(123, 129);
            this.meshSecondaryKey9TextBox.MaxLength = 1;
            this.meshSecondaryKey9TextBox.Name = "meshSecondaryKey9TextBox";
            this.meshSecondaryKey9TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey9TextBox.TabIndex = 29;
            this.meshSecondaryKey9TextBox.TabStop = false;
            this.meshSecondaryKey9TextBox.Text = "0";
            //
            // meshSecondaryKey8TextBox
            //
            this.meshSecondaryKey8TextBox.BackColor = System.Drawing.Color.Gainsboro;
            // From box 7 at x=98 to box 8 at 111 the step is 13, then to box 9 at 123 it is 12.
            // Box 14 to 15 (188 to 202) steps 14. The row still ends at 202+14=216, inside the
            // group box's 235 width.
            this.meshSecondaryKey8TextBox.Location = new System.Drawing.Point(111, 129);
            this.meshSecondaryKey8TextBox.MaxLength = 1;
            this.meshSecondaryKey8TextBox.Name = "meshSecondaryKey8TextBox";
            this.meshSecondaryKey8TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey8TextBox.TabIndex = 28;
            this.meshSecondaryKey8TextBox.TabStop = false;
            this.meshSecondaryKey8TextBox.Text = "0";
            //
            // meshSecondaryKey7TextBox
            //
            this.meshSecondaryKey7TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey7TextBox.Location = new System.Drawing.Point(98, 129);
            this.meshSecondaryKey7TextBox.MaxLength = 1;
            this.meshSecondaryKey7TextBox.Name = "meshSecondaryKey7TextBox";
            this.meshSecondaryKey7TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey7TextBox.TabIndex = 27;
            this.meshSecondaryKey7TextBox.TabStop = false;
            this.meshSecondaryKey7TextBox.Text = "0";
            //
            // meshSecondaryKey6TextBox
            //
            this.meshSecondaryKey6TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey6TextBox.Location = new System.Drawing.Point(85, 129);
            this.meshSecondaryKey6TextBox.MaxLength = 1;
            this.meshSecondaryKey6TextBox.Name = "meshSecondaryKey6TextBox";
            this.meshSecondaryKey6TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey6TextBox.TabIndex = 26;
            this.meshSecondaryKey6TextBox.TabStop = false;
            this.meshSecondaryKey6TextBox.Text = "0";
            //
            // meshSecondaryKey5TextBox
            //
            this.meshSecondaryKey5TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey5TextBox.Location = new System.Drawing.Point(72, 129);
            this.meshSecondaryKey5TextBox.MaxLength = 1;
            this.meshSecondaryKey5TextBox.Name = "meshSecondaryKey5TextBox";
            this.meshSecondaryKey5TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey5TextBox.TabIndex = 25;
            this.meshSecondaryKey5TextBox.TabStop = false;
            this.meshSecondaryKey5TextBox.Text = "0";
            //
            // meshSecondaryKey4TextBox
            //
            this.meshSecondaryKey4TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey4TextBox.Location = new System.Drawing.Point(59, 129);
            this.meshSecondaryKey4TextBox.MaxLength = 1;
            this.meshSecondaryKey4TextBox.Name = "meshSecondaryKey4TextBox";
            this.meshSecondaryKey4TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey4TextBox.TabIndex = 24;
            this.meshSecondaryKey4TextBox.TabStop = false;
            this.meshSecondaryKey4TextBox.Text = "0";
            //
            // meshSecondaryKey3TextBox
            //
            this.meshSecondaryKey3TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey3TextBox.Location = new System.Drawing.Point(46, 129);
            this.meshSecondaryKey3TextBox.MaxLength = 1;
            this.meshSecondaryKey3TextBox.Name = "meshSecondaryKey3TextBox";
            this.meshSecondaryKey3TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey3TextBox.TabIndex = 23;
            this.meshSecondaryKey3TextBox.TabStop = false;
            this.meshSecondaryKey3TextBox.Text = "0";
            //
            // meshSecondaryKey2TextBox
            //
            this.meshSecondaryKey2TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey2TextBox.Location = new System.Drawing.Point(33, 129);
            this.meshSecondaryKey2TextBox.MaxLength = 1;
            this.meshSecondaryKey2TextBox.Name = "meshSecondaryKey2TextBox";
            this.meshSecondaryKey2TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey2TextBox.TabIndex = 22;
            this.meshSecondaryKey2TextBox.TabStop = false;
            this.meshSecondaryKey2TextBox.Text = "0";
            //
            // meshSecondaryKey1TextBox
            //
            this.meshSecondaryKey1TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey1TextBox.Location = new System.Drawing.Point(20, 129);
            this.meshSecondaryKey1TextBox.MaxLength = 1;
            this.meshSecondaryKey1TextBox.Name = "meshSecondaryKey1TextBox";
            this.meshSecondaryKey1TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey1TextBox.TabIndex = 21;
            this.meshSecondaryKey1TextBox.TabStop = false;
            this.meshSecondaryKey1TextBox.Text = "0";
            //
            // meshSecondaryKey0TextBox
            //
            this.meshSecondaryKey0TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshSecondaryKey0TextBox.Location = new System.Drawing.Point(8, 129);
            this.meshSecondaryKey0TextBox.MaxLength = 1;
            this.meshSecondaryKey0TextBox.Name = "meshSecondaryKey0TextBox";
            this.meshSecondaryKey0TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshSecondaryKey0TextBox.TabIndex = 20;
            this.meshSecondaryKey0TextBox.TabStop = false;
            this.meshSecondaryKey0TextBox.Text = "0";
            //
            // meshPrimaryKey15TextBox
            //
            this.meshPrimaryKey15TextBox.BackColor = System.Drawing.Color.Gainsboro;
            // The primary row at y=70 sits 22 pixels below its label at y=48 and 59 pixels above
            // the secondary row. Both rows reuse the same x positions, so box n of each key lines
            // up vertically.
            this.meshPrimaryKey15TextBox.Location = new System.Drawing.Point(202, 70);
            this.meshPrimaryKey15TextBox.MaxLength = 1;
            this.meshPrimaryKey15TextBox.Name = "meshPrimaryKey15TextBox";
            this.meshPrimaryKey15TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey15TextBox.TabIndex = 18;
            this.meshPrimaryKey15TextBox.TabStop = false;
            this.meshPrimaryKey15TextBox.Text = "0";
            //
            // meshPrimaryKey14TextBox
            //
            this.meshPrimaryKey14TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey14TextBox.Location = new System.Drawing.Point(188, 70);
            this.meshPrimaryKey14TextBox.MaxLength = 1;
            this.meshPrimaryKey14TextBox.Name = "meshPrimaryKey14TextBox";
            this.meshPrimaryKey14TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey14TextBox.TabIndex = 17;
            this.meshPrimaryKey14TextBox.TabStop = false;
            this.meshPrimaryKey14TextBox.Text = "0";
            //
            // meshPrimaryKey13TextBox
            //
            this.meshPrimaryKey13TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey13TextBox.Location = new System.Drawing.Point(175, 70);
            this.meshPrimaryKey13TextBox.MaxLength = 1;
            this.meshPrimaryKey13TextBox.Name = "meshPrimaryKey13TextBox";
            this.meshPrimaryKey13TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey13TextBox.TabIndex = 16;
            this.meshPrimaryKey13TextBox.TabStop = false;
            this.meshPrimaryKey13TextBox.Text = "0";
            //
            // meshPrimaryKey12TextBox
            //
            this.meshPrimaryKey12TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey12TextBox.Location = new System.Drawing.Point(162, 70);
            this.meshPrimaryKey12TextBox.MaxLength = 1;
            this.meshPrimaryKey12TextBox.Name = "meshPrimaryKey12TextBox";
            this.meshPrimaryKey12TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey12TextBox.TabIndex = 15;
            this.meshPrimaryKey12TextBox.TabStop = false;
            this.meshPrimaryKey12TextBox.Text = "0";
            //
            // meshPrimaryKey11TextBox
            //
            this.meshPrimaryKey11TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey11TextBox.Location = new System.Drawing.Point(149, 70);
            this.meshPrimaryKey11TextBox.MaxLength = 1;
            this.meshPrimaryKey11TextBox.Name = "meshPrimaryKey11TextBox";
            this.meshPrimaryKey11TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey11TextBox.TabIndex = 14;
            this.meshPrimaryKey11TextBox.TabStop = false;
            this.meshPrimaryKey11TextBox.Text = "0";
            //
            // meshPrimaryKey10TextBox
            //
            this.meshPrimaryKey10TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey10TextBox.Location = new System.Drawing.Point(136, 70);
            this.meshPrimaryKey10TextBox.MaxLength = 1;
            this.meshPrimaryKey10TextBox.Name = "meshPrimaryKey10TextBox";
            this.meshPrimaryKey10TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey10TextBox.TabIndex = 13;
            this.meshPrimaryKey10TextBox.TabStop = false;
            this.meshPrimaryKey10TextBox.Text = "0";
            //
            // meshPrimaryKey9TextBox
            //
            this.meshPrimaryKey9TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey9TextBox.Location = new System.Drawing.Point(123, 70);
            this.meshPrimaryKey9TextBox.MaxLength = 1;
            this.meshPrimaryKey9TextBox.Name = "meshPrimaryKey9TextBox";
            this.meshPrimaryKey9TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey9TextBox.TabIndex = 12;
            this.meshPrimaryKey9TextBox.TabStop = false;
            this.meshPrimaryKey9TextBox.Text = "0";
            //
            // meshPrimaryKey8TextBox
            //
            this.meshPrimaryKey8TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey8TextBox.Location = new System.Drawing.Point(111, 70);
            this.meshPrimaryKey8TextBox.MaxLength = 1;
            this.meshPrimaryKey8TextBox.Name = "meshPrimaryKey8TextBox";
            this.meshPrimaryKey8TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey8TextBox.TabIndex = 11;
            this.meshPrimaryKey8TextBox.TabStop = false;
            this.meshPrimaryKey8TextBox.Text = "0";
            //
            // meshPrimaryKey7TextBox
            //
            this.meshPrimaryKey7TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey7TextBox.Location = new System.Drawing.Point(98, 70);
            this.meshPrimaryKey7TextBox.MaxLength = 1;
            this.meshPrimaryKey7TextBox.Name = "meshPrimaryKey7TextBox";
            this.meshPrimaryKey7TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey7TextBox.TabIndex = 10;
            this.meshPrimaryKey7TextBox.TabStop = false;
            this.meshPrimaryKey7TextBox.Text = "0";
            //
            // meshPrimaryKey6TextBox
            //
            this.meshPrimaryKey6TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey6TextBox.Location = new System.Drawing.Point(85, 70);
            this.meshPrimaryKey6TextBox.MaxLength = 1;
            this.meshPrimaryKey6TextBox.Name = "meshPrimaryKey6TextBox";
            this.meshPrimaryKey6TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey6TextBox.TabIndex = 9;
            this.meshPrimaryKey6TextBox.TabStop = false;
            this.meshPrimaryKey6TextBox.Text = "0";
            //
            // meshPrimaryKey5TextBox
            //
            this.meshPrimaryKey5TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey5TextBox.Location = new System.Drawing.Point(72, 70);
            this.meshPrimaryKey5TextBox.MaxLength = 1;
            this.meshPrimaryKey5TextBox.Name = "meshPrimaryKey5TextBox";
            this.meshPrimaryKey5TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey5TextBox.TabIndex = 8;
            this.meshPrimaryKey5TextBox.TabStop = false;
            this.meshPrimaryKey5TextBox.Text = "0";
            //
            // meshPrimaryKey4TextBox
            //
            this.meshPrimaryKey4TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey4TextBox.Location = new System.Drawing.Point(59, 70);
            this.meshPrimaryKey4TextBox.MaxLength = 1;
            this.meshPrimaryKey4TextBox.Name = "meshPrimaryKey4TextBox";
            this.meshPrimaryKey4TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey4TextBox.TabIndex = 7;
            this.meshPrimaryKey4TextBox.TabStop = false;
            this.meshPrimaryKey4TextBox.Text = "0";
            //
            // meshPrimaryKey3TextBox
            //
            this.meshPrimaryKey3TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey3TextBox.Location = new System.Drawing.Point(46, 70);
            this.meshPrimaryKey3TextBox.MaxLength = 1;
            this.meshPrimaryKey3TextBox.Name = "meshPrimaryKey3TextBox";
            this.meshPrimaryKey3TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey3TextBox.TabIndex = 6;
            this.meshPrimaryKey3TextBox.TabStop = false;
            this.meshPrimaryKey3TextBox.Text = "0";
            //
            // meshPrimaryKey2TextBox
            //
            this.meshPrimaryKey2TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey2TextBox.Location = new System.Drawing.Point(33, 70);
            this.meshPrimaryKey2TextBox.MaxLength = 1;
            this.meshPrimaryKey2TextBox.Name = "meshPrimaryKey2TextBox";
            this.meshPrimaryKey2TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey2TextBox.TabIndex = 5;
            this.meshPrimaryKey2TextBox.TabStop = false;
            this.meshPrimaryKey2TextBox.Text = "0";
            //
            // meshPrimaryKey1TextBox
            //
            this.meshPrimaryKey1TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey1TextBox.Location = new System.Drawing.Point(20, 70);
            this.meshPrimaryKey1TextBox.MaxLength = 1;
            this.meshPrimaryKey1TextBox.Name = "meshPrimaryKey1TextBox";
            this.meshPrimaryKey1TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey1TextBox.TabIndex = 4;
            this.meshPrimaryKey1TextBox.TabStop = false;
            this.meshPrimaryKey1TextBox.Text = "0";
            //
            // meshPrimaryKey0TextBox
            //
            this.meshPrimaryKey0TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshPrimaryKey0TextBox.Location = new System.Drawing.Point(8, 70);
            this.meshPrimaryKey0TextBox.MaxLength = 1;
            this.meshPrimaryKey0TextBox.Name = "meshPrimaryKey0TextBox";
            this.meshPrimaryKey0TextBox.Size = new System.Drawing.Size(14, 24);
            this.meshPrimaryKey0TextBox.TabIndex = 3;
            this.meshPrimaryKey0TextBox.TabStop = false;
            this.meshPrimaryKey0TextBox.Text = "0";
            //
            // meshSecondaryKeyLabel
            //
            this.meshSecondaryKeyLabel.AutoSize = true;
            this.meshSecondaryKeyLabel.Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // The secondary label at y=107 is 19 pixels tall and ends at 126, three pixels above
            // the secondary boxes at y=129. The primary label and its row have the same 22-pixel
            // offset.
            this.meshSecondaryKeyLabel.Location = new System.Drawing.Point(4, 107);
            this.meshSecondaryKeyLabel.Name = "meshSecondaryKeyLabel";
            this.meshSecondaryKeyLabel.Size = new System.Drawing.Size(114, 19);
            this.meshSecondaryKeyLabel.TabIndex = 19;
            this.meshSecondaryKeyLabel.Text = "Secondary Key:";
            //
            // meshPrimaryKeyLabel
            //
            this.meshPrimaryKeyLabel.AutoSize = true;
            this.meshPrimaryKeyLabel.Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.meshPrimaryKeyLabel.Location = new System.Drawing.Point(4, 48);
            this.meshPrimaryKeyLabel.Name = "meshPrimaryKeyLabel";
            this.meshPrimaryKeyLabel.Size = new System.Drawing.Size(96, 19);
            this.meshPrimaryKeyLabel.TabIndex = 2;
            this.meshPrimaryKeyLabel.Text = "Primary Key:";
            //
            // meshEncryptionDisabledRadioButton
            //
            this.meshEncryptionDisabledRadioButton.AutoSize = true;
            // Encryption starts disabled. Checked is set before the handler is subscribed below,
            // so this default does not call the handler during setup.
            this.meshEncryptionDisabledRadioButton.Checked = true;
            this.meshEncryptionDisabledRadioButton.Location = new System.Drawing.Point(20, 19);
            this.meshEncryptionDisabledRadioButton.Name = "meshEncryptionDisabledRadioButton";
            this.meshEncryptionDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.meshEncryptionDisabledRadioButton.TabIndex = 0;
            this.meshEncryptionDisabledRadioButton.TabStop = true;
            this.meshEncryptionDisabledRadioButton.Text = "Disabled";
            this.meshEncryptionDisabledRadioButton.UseVisualStyleBackColor = true;
            // Only the Disabled button has a CheckedChanged handler. This group box contains
            // exactly two radio buttons, so every switch between them flips the Disabled button's
            // state and runs meshEncryptionDisabledRadioButton_CheckedChanged exactly once, with
            // that button as sender.
            this.meshEncryptionDisabledRadioButton.CheckedChanged += new System.EventHandler(this.meshEncryptionDisabledRadioButton_CheckedChanged);
            //
            // meshEncryptionEnabledRadioButton
            //
            this.meshEncryptionEnabledRadioButton.AutoSize = true;
            // Enabled at x=101 sits to the right of Disabled at x=20 on the same y=19 line, above
            // the primary key label at y=48.
            this.meshEncryptionEnabledRadioButton.Location = new System.Drawing.Point(101, 19);
            this.meshEncryptionEnabledRadioButton.Name = "meshEncryptionEnabledRadioButton";
            this.meshEncryptionEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.meshEncryptionEnabledRadioButton.TabIndex = 1;
            this.meshEncryptionEnabledRadioButton.Text = "Enabled";
            this.meshEncryptionEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // meshChannelComboBox
            //
            this.meshChannelComboBox.BackColor = System.Drawing.Color.Gainsboro;
            this.meshChannelComboBox.DisplayMember = "0";
            this.meshChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.meshChannelComboBox.Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.meshChannelComboBox.FormattingEnabled = true;
            // Fifteen channel strings, 11 through 25, sit at indexes 0 to 14, so the channel
            // number is index + 11: index 4 is "15" and index 14 is "25". The items are strings,
            // so getting a number means adding 11 to SelectedIndex or parsing the text.
            this.meshChannelComboBox.Items.AddRange(new object[] {
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25"});
            // The list at x=91, y=98 sits beside the Channel label at (14, 102). Its 27-pixel
            // height follows from the 12-point bold italic font, not from the 9-point size used
            // elsewhere in the group.
            this.meshChannelComboBox.Location = new System.Drawing.Point(91, 98);
            this.meshChannelComboBox.Name = "meshChannelComboBox";
            this.meshChannelComboBox.Size = new System.Drawing.Size(68, 27);
            this.meshChannelComboBox.TabIndex = 4;
            this.meshChannelComboBox.ValueMember = "0";
            //
            // meshChannelLabel
            //
            this.meshChannelLabel.AutoSize = true;
            // This Font overload leaves out the unit and character set, and its unit defaults to
            // points. The result is the same 9-point bold Calibri as the labels built with the
            // five-argument form.
            this.meshChannelLabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold);
            this.meshChannelLabel.Location = new System.Drawing.Point(14, 102);
            this.meshChannelLabel.Name = "meshChannelLabel";
            this.meshChannelLabel.Size = new System.Drawing.Size(49, 14);
            this.meshChannelLabel.TabIndex = 3;
            this.meshChannelLabel.Text = "Channel:";
            //
            // wifiGroupBox
            //
            this.wifiGroupBox.BackColor = System.Drawing.Color.LightGray;
            // The Wi-Fi Enabled/Disabled pair is a direct child here, so it forms its own radio
            // group. It is separate from radio buttons inside any nested group box, such as
            // wifiDhcpGroupBox.
            this.wifiGroupBox.Controls.Add(this.wiFiLoadDefaultsButton);
            this.wifiGroupBox.Controls.Add(this.wifiSubmitButton);
            this.wifiGroupBox.Controls.Add(this.wifiEncryptionGroupBox);
            this.wifiGroupBox.Controls.Add(this.wifiSecurityGroupBox);
            this.wifiGroupBox.Controls.Add(this.wifiSsidTextBox);
            this.wifiGroupBox.Controls.Add(this.wifiSsidLabel);
            this.wifiGroupBox.Controls.Add(this.wifiDhcpGroupBox);
            this.wifiGroupBox.Controls.Add(this.wifiEnabledRadioButton);
            this.wifiGroupBox.Controls.Add(this.wifiDisabledRadioButton);
            this.wifiGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.wifiGroupBox.Location = new System.Drawing.Point(309, 4);
            this.wifiGroupBox.Name = "wifiGroupBox";
            this.wifiGroupBox.Size = new System.Drawing.Size(248, 435);
            this.wifiGroupBox.TabIndex = 1;
            this.wifiGroupBox.TabStop = false;
            this.wifiGroupBox.Text = "Wi-fi";
            // wifiGroupBox_Paint runs on every repaint of the Wi-Fi group, the same way the mesh
            // group's Paint handler runs for that section.
            this.wifiGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.wifiGroupBox_Paint);
            //
            // wiFiLoadDefaultsButton
            //
            this.wiFiLoadDefaultsButton.Location = new System.Drawing.Point(142, 34);
            this.wiFiLoadDefaultsButton.Name = "wiFiLoadDefaultsButton";
            this.wiFiLoadDefaultsButton.Size = new System.Drawing.Size(95, 23);
            this.wiFiLoadDefaultsButton.TabIndex = 2;
            this.wiFiLoadDefaultsButton.Text = "Load Defaults";
            this.wiFiLoadDefaultsButton.UseVisualStyleBackColor = true;
            // Wi-Fi Load Defaults at x=142 sits four pixels left of the mesh one at 146. It
            // likewise starts hidden, so wiFiLoadDefaultsButton_Click gets no user clicks until it
            // is shown.
            this.wiFiLoadDefaultsButton.Visible = false;
            this.wiFiLoadDefaultsButton.Click += new System.EventHandler(this.wiFiLoadDefaultsButton_Click);
            //
            // wifiSubmitButton
            //
            this.wifiSubmitButton.Location = new System.Drawing.Point(167, 410);
            this.wifiSubmitButton.Name = "wifiSubmitButton";
            this.wifiSubmitButton.Size = new System.Drawing.Size(75, 23);
            this.wifiSubmitButton.TabIndex = 8;
            this.wifiSubmitButton.Text = "Submit";
            this.wifiSubmitButton.UseVisualStyleBackColor = true;
            this.wifiSubmitButton.Click += new System.EventHandler(this.wifiSubmitButton_Click);
            //
            // wifiEncryptionGroupBox
            //
            this.wifiEncryptionGroupBox.Controls.Add(this.wifiEncryptionTypeLabel);
            this.wifiEncryptionGroupBox.Controls.Add(this.wifiEncryptionTypeComboBox);
            // The encryption box spans y 92–140 inside the Wi-Fi group, leaving a 6-pixel gap
            // above the security box at y=146.
            this.wifiEncryptionGroupBox.Location = new System.Drawing.Point(6, 92);
            this.wifiEncryptionGroupBox.Name = "wifiEncryptionGroupBox";
            this.wifiEncryptionGroupBox.Size = new System.Drawing.Size(236, 48);
            this.wifiEncryptionGroupBox.TabIndex = 5;
            this.wifiEncryptionGroupBox.TabStop = false;
            this.wifiEncryptionGroupBox.Text = "Encryption";
            //
            // wifiEncryptionTypeLabel
            //
            this.wifiEncryptionTypeLabel.AutoSize = true;
            this.wifiEncryptionTypeLabel.Font = new System.Drawing.Font("Calibri", 9F, FontStyle.Bold);
            this.wifiEncryptionTypeLabel.Location = new System.Drawing.Point(6, 18);
            this.wifiEncryptionTypeLabel.Name = "wifiEncryptionTypeLabel";
            this.wifiEncryptionTypeLabel.Size = new System.Drawing.Size(34, 14);
            this.wifiEncryptionTypeLabel.TabIndex = 0;
            this.wifiEncryptionTypeLabel.Text = "Type:";
            //
            // wifiEncryptionTypeComboBox
            //
            this.wifiEncryptionTypeComboBox.BackColor = System.Drawing.Color.Gainsboro;
            this.wifiEncryptionTypeComboBox.DisplayMember = "0";
            this.wifiEncryptionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wifiEncryptionTypeComboBox.FormattingEnabled = true;
            // Three entries sit at indexes 0, 1 and 2: None, AES/CCMP and TKIP. With DropDownList
            // style nothing is selected (SelectedIndex -1) until code picks one, which is not the
            // same as None at index 0.
            this.wifiEncryptionTypeComboBox.Items.AddRange(new object[] {
            "None",
            "AES/CCMP",
            "TKIP"});
            // The type list at x=59 is 96 wide and ends at 155, inside the 236-pixel encryption
            // box. Its Type label sits at (6, 18), one pixel lower than the list.
            this.wifiEncryptionTypeComboBox.Location = new System.Drawing.Point(59, 17);
            this.wifiEncryptionTypeComboBox.Name = "wifiEncryptionTypeComboBox";
            this.wifiEncryptionTypeComboBox.Size = new System.Drawing.Size(96, 23);
            this.wifiEncryptionTypeComboBox.TabIndex = 1;
            this.wifiEncryptionTypeComboBox.ValueMember = "0";
            //
            // wifiSecurityGroupBox
            //
            this.wifiSecurityGroupBox.Controls.Add(this.wifiSecTypeComboBox);
            this.wifiSecurityGroupBox.Controls.Add(this.wifiSecKeyTextBox);
            this.wifiSecurityGroupBox.Controls.Add(this.wifiSecTypeLabel);
            this.wifiSecurityGroupBox.Controls.Add(this.wifiKeyLabel);
            this.wifiSecurityGroupBox.Location = new System.Drawing.Point(6, 146);
            this.wifiSecurityGroupBox.Name = "wifiSecurityGroupBox";
            // The height is read from wifiSecurityGroupBoxEnabled at this moment and must be an
            // int. With the top at y=146 and Submit at y=410, a height above 264 would reach
            // Submit's row.
            this.wifiSecurityGroupBox.Size = new System.Drawing.Size(236, wifiSecurityGroupBoxEnabled);
            this.wifiSecurityGroupBox.TabIndex = 6;
            this.wifiSecurityGroupBox.TabStop = false;
            this.wifiSecurityGroupBox.Text = "Security";
            //
            // wifiSecTypeComboBox
            //
            this.wifiSecTypeComboBox.BackColor = System.Drawing.Color.Gainsboro;
        }

        #endregion
    }
}
