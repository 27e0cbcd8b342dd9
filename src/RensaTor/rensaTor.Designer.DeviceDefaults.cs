using System;
using System.Windows.Forms;

namespace RensaTor
{
    partial class rensaTor
    {
        private void InitializeDeviceDefaults()
        {
            //
            // customerIdLabel
            //
            customerIdLabel.Size = new System.Drawing.Size(76, 14);
            // AutoSize is not turned on for this label, unlike the labels below, so it keeps
            // exactly 76 x 14. Longer text or a larger font is cut off rather than widening the
            // label.
            customerIdLabel.TabIndex = 7;
            customerIdLabel.Text = "Customer ID:";
            //
            // adminPasswordLabel
            //
            adminPasswordLabel.AutoSize = true;
            adminPasswordLabel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The two admin labels end at the same x. Here 31 + 140 = 171, and for the username
            // label 27 + 144 = 171. That leaves 7 px before the text box at x 178. Keep the right
            // edges in step when changing either text.
            adminPasswordLabel.Location = new System.Drawing.Point(31, 98);
            adminPasswordLabel.Name = "adminPasswordLabel";
            // With AutoSize on, this size is recalculated from Text and Font at layout. 140 x 14
            // only records the last computed result, and editing it has no lasting effect.
            adminPasswordLabel.Size = new System.Drawing.Size(140, 14);
            adminPasswordLabel.TabIndex = 6;
            adminPasswordLabel.Text = "Administrator Password:";
            //
            // adminUserNameTextBox
            //
            adminUserNameTextBox.BackColor = System.Drawing.Color.Gainsboro;
            adminUserNameTextBox.Location = new System.Drawing.Point(178, 54);
            // MaxLength limits what the user can type or paste to 30 characters. A value assigned
            // to Text from code is not cut to this length.
            adminUserNameTextBox.MaxLength = 30;
            adminUserNameTextBox.Name = "adminUserNameTextBox";
            adminUserNameTextBox.Size = new System.Drawing.Size(211, 24);
            // TabIndex is ordered per container, so this 1 only competes with other controls that
            // share this text box's parent.
            adminUserNameTextBox.TabIndex = 1;
            //
            // AdminUserNameLabel
            //
            AdminUserNameLabel.AutoSize = true;
            AdminUserNameLabel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            AdminUserNameLabel.Location = new System.Drawing.Point(27, 58);
            AdminUserNameLabel.Name = "AdminUserNameLabel";
            AdminUserNameLabel.Size = new System.Drawing.Size(144, 14);
            AdminUserNameLabel.TabIndex = 5;
            AdminUserNameLabel.Text = "Administrator Username:";
            //
            // deviceDefaultsTabPage
            //
            deviceDefaultsTabPage.BackColor = System.Drawing.Color.Silver;
            deviceDefaultsTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Controls.Add order sets z-order. The first control added is in front, so the Save
            // button draws over any group box it might overlap. Tab order is separate and comes
            // from TabIndex.
            deviceDefaultsTabPage.Controls.Add(this.deviceDefaultsSaveButton);
            deviceDefaultsTabPage.Controls.Add(this.groupBox17);
            deviceDefaultsTabPage.Controls.Add(this.groupBox12);
            deviceDefaultsTabPage.Controls.Add(this.groupBox10);
            deviceDefaultsTabPage.Controls.Add(this.groupBox7);
            deviceDefaultsTabPage.Controls.Add(this.groupBox6);
            // The owning TabControl sizes and places its pages itself, so this location and the
            // size below are replaced when the page is laid out.
            deviceDefaultsTabPage.Location = new System.Drawing.Point(4, 22);
            deviceDefaultsTabPage.Name = "deviceDefaultsTabPage";
            deviceDefaultsTabPage.Padding = new System.Windows.Forms.Padding(3);
            // All content fits inside 867 x 449. groupBox12 reaches x 598 + 248 = 846, and the
            // lowest edge is the Save button at 388 + 23 = 411. Anything moved past these bounds
            // is clipped.
            deviceDefaultsTabPage.Size = new System.Drawing.Size(867, 449);
            deviceDefaultsTabPage.TabIndex = 1;
            deviceDefaultsTabPage.Text = "Device Defaults";
            //
            // deviceDefaultsSaveButton
            //
            this.deviceDefaultsSaveButton.Location = new System.Drawing.Point(768, 388);
            this.deviceDefaultsSaveButton.Name = "deviceDefaultsSaveButton";
            this.deviceDefaultsSaveButton.Size = new System.Drawing.Size(75, 23);
            this.deviceDefaultsSaveButton.TabIndex = 16;
            this.deviceDefaultsSaveButton.Text = "Save";
            this.deviceDefaultsSaveButton.UseVisualStyleBackColor = true;
            // This is the only event handler wired in this method. The method name must match a
            // member of this partial class, or the form does not compile.
            this.deviceDefaultsSaveButton.Click += new System.EventHandler(this.deviceDefaultsSaveButton_Click);
            //
            // groupBox17
            //
            this.groupBox17.BackColor = System.Drawing.Color.LightGray;
            // groupBox17 nests three group boxes. Each one forms its own radio-button group, so
            // the Radio, Power Save and Encryption choices do not clear one another.
            this.groupBox17.Controls.Add(this.groupBox18);
            this.groupBox17.Controls.Add(this.groupBox19);
            this.groupBox17.Controls.Add(this.groupBox20);
            this.groupBox17.Controls.Add(this.defaultMeshChannelComboBox);
            this.groupBox17.Controls.Add(this.label34);
            this.groupBox17.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox17.Location = new System.Drawing.Point(415, 248);
            this.groupBox17.Name = "groupBox17";
            // At 179 x 132, only groupBox18, the channel box and its label lie inside. groupBox19
            // starts at y 138 and groupBox20 at y 205, and both are 249 wide. They show only if
            // this box is made larger elsewhere.
            this.groupBox17.Size = new System.Drawing.Size(179, 132);
            this.groupBox17.TabIndex = 15;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Mesh";
            //
            // groupBox18
            //
            this.groupBox18.Controls.Add(this.defaultMeshEnabledRadioButton);
            // These two buttons are exclusive because they are the only radio buttons directly in
            // groupBox18. Moving either one to another container breaks the pairing.
            this.groupBox18.Controls.Add(this.defaultMeshDisabledRadioButton);
            this.groupBox18.Location = new System.Drawing.Point(8, 19);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(162, 51);
            this.groupBox18.TabIndex = 40;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Radio";
            //
            // defaultMeshEnabledRadioButton
            //
            this.defaultMeshEnabledRadioButton.AutoSize = true;
            // Mesh radio defaults to Enabled. Only one button per container can be checked, so
            // setting Checked on the Disabled sibling later clears this one.
            this.defaultMeshEnabledRadioButton.Checked = true;
            this.defaultMeshEnabledRadioButton.Location = new System.Drawing.Point(90, 21);
            this.defaultMeshEnabledRadioButton.Name = "defaultMeshEnabledRadioButton";
            this.defaultMeshEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.defaultMeshEnabledRadioButton.TabIndex = 11;
            // Only the checked button of the pair carries TabStop, so Tab enters the group at the
            // selected choice.
            this.defaultMeshEnabledRadioButton.TabStop = true;
            this.defaultMeshEnabledRadioButton.Text = "Enabled";
            this.defaultMeshEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultMeshDisabledRadioButton
            //
            this.defaultMeshDisabledRadioButton.AutoSize = true;
            // Disabled sits left of Enabled (x 10 against x 90). The Power Save and Encryption
            // pairs put Disabled on the left the same way.
            this.defaultMeshDisabledRadioButton.Location = new System.Drawing.Point(10, 21);
            this.defaultMeshDisabledRadioButton.Name = "defaultMeshDisabledRadioButton";
            this.defaultMeshDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.defaultMeshDisabledRadioButton.TabIndex = 10;
            this.defaultMeshDisabledRadioButton.Text = "Disabled";
            this.defaultMeshDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // groupBox19
            //
            this.groupBox19.Controls.Add(this.defaultMeshPowerSaveDisabledRadioButton);
            this.groupBox19.Controls.Add(this.defaultMeshPowerSaveEnabledRadioButton);
            // This box spans y 138 to 138 + 54 = 192 inside groupBox17. That is below groupBox17's
            // own height of 132, so it is clipped at that size.
            this.groupBox19.Location = new System.Drawing.Point(6, 138);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(249, 54);
            this.groupBox19.TabIndex = 38;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Power Save";
            //
            // defaultMeshPowerSaveDisabledRadioButton
            //
            this.defaultMeshPowerSaveDisabledRadioButton.AutoSize = true;
            // Power save defaults to Disabled, the opposite of the mesh radio default above.
            this.defaultMeshPowerSaveDisabledRadioButton.Checked = true;
            this.defaultMeshPowerSaveDisabledRadioButton.Location = new System.Drawing.Point(41, 21);
            this.defaultMeshPowerSaveDisabledRadioButton.Name = "defaultMeshPowerSaveDisabledRadioButton";
            this.defaultMeshPowerSaveDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.defaultMeshPowerSaveDisabledRadioButton.TabIndex = 24;
            this.defaultMeshPowerSaveDisabledRadioButton.TabStop = true;
            this.defaultMeshPowerSaveDisabledRadioButton.Text = "Disabled";
            this.defaultMeshPowerSaveDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultMeshPowerSaveEnabledRadioButton
            //
            this.defaultMeshPowerSaveEnabledRadioButton.AutoSize = true;
            this.defaultMeshPowerSaveEnabledRadioButton.Location = new System.Drawing.Point(122, 21);
            this.defaultMeshPowerSaveEnabledRadioButton.Name = "defaultMeshPowerSaveEnabledRadioButton";
            this.defaultMeshPowerSaveEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.defaultMeshPowerSaveEnabledRadioButton.TabIndex = 3;
            this.defaultMeshPowerSaveEnabledRadioButton.Text = "Enabled";
            this.defaultMeshPowerSaveEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // groupBox20
            //
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey15TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey14TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey13TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey12TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey11TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey10TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey9TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey8TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey7TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey6TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey5TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey4TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey3TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey2TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey1TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshSecondaryKey0TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey15TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey14TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey13TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey12TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey11TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey10TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey9TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey8TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey7TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey6TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey5TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey4TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey3TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey2TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey1TextBox);
            this.groupBox20.Controls.Add(this.defaultMeshPrimaryKey0TextBox);
            this.groupBox20.Controls.Add(this.label32);
            this.groupBox20.Controls.Add(this.label33);
            this.groupBox20.Controls.Add(this.defaultMeshEncryptionDisabledRadioButton);
            this.groupBox20.Controls.Add(this.defaultMeshEncryptionEnabledRadioButton);
            // groupBox20 begins at y 205 in a parent 132 px tall. Inside it, the secondary key row
            // ends at 129 + 24 = 153, so its height must reach at least 153 for that row to show
            // in full.
            this.groupBox20.Location = new System.Drawing.Point(6, 205);
            this.groupBox20.Name = "groupBox20";
            // The height is read from meshEncryptionGroupBoxEnabled once, when this line runs.
            // Size is a value copy, so changing that member afterwards does not resize the box
            // unless Size is set again.
            this.groupBox20.Size = new System.Drawing.Size(249, meshEncryptionGroupBoxEnabled);
            this.groupBox20.TabIndex = 37;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Encryption";
            //
            // defaultMeshSecondaryKey15TextBox
            //
            this.defaultMeshSecondaryKey15TextBox.BackColor = System.Drawing.Color.Gainsboro;
            // Each key row has 16 single-character boxes. Their x runs from 29 to 222 in steps of
            // 12 or 13 px, with box 0 on the left. Box 15 is at x 222 and ends at 236, inside the
            // 249-px group width.
            this.defaultMeshSecondaryKey15TextBox.Location = new System.Drawing.Point(222, 129);
            // One character per box gives 16 characters per key. Nothing in these settings limits
            // which characters may be typed.
            this.defaultMeshSecondaryKey15TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey15TextBox.Name = "defaultMeshSecondaryKey15TextBox";
            this.defaultMeshSecondaryKey15TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey15TextBox.TabIndex = 61;
            // TabStop is off for every key box, so Tab skips them and they can only be reached by
            // clicking. Their TabIndex values, 46 to 61 here, matter only if TabStop is turned
            // back on.
            this.defaultMeshSecondaryKey15TextBox.TabStop = false;
            // Every digit starts as "0", so both keys show sixteen zeros until other code fills
            // them.
            this.defaultMeshSecondaryKey15TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey14TextBox
            //
            this.defaultMeshSecondaryKey14TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey14TextBox.Location = new System.Drawing.Point(209, 129);
            this.defaultMeshSecondaryKey14TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey14TextBox.Name = "defaultMeshSecondaryKey14TextBox";
            this.defaultMeshSecondaryKey14TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey14TextBox.TabIndex = 60;
            this.defaultMeshSecondaryKey14TextBox.TabStop = false;
            this.defaultMeshSecondaryKey14TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey13TextBox
            //
            this.defaultMeshSecondaryKey13TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey13TextBox.Location = new System.Drawing.Point(196, 129);
            this.defaultMeshSecondaryKey13TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey13TextBox.Name = "defaultMeshSecondaryKey13TextBox";
            this.defaultMeshSecondaryKey13TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey13TextBox.TabIndex = 59;
            this.defaultMeshSecondaryKey13TextBox.TabStop = false;
            this.defaultMeshSecondaryKey13TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey12TextBox
            //
            this.defaultMeshSecondaryKey12TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey12TextBox.Location = new System.Drawing.Point(183, 129);
            this.defaultMeshSecondaryKey12TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey12TextBox.Name = "defaultMeshSecondaryKey12TextBox";
            this.defaultMeshSecondaryKey12TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey12TextBox.TabIndex = 58;
            this.defaultMeshSecondaryKey12TextBox.TabStop = false;
            this.defaultMeshSecondaryKey12TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey11TextBox
            //
            this.defaultMeshSecondaryKey11TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey11TextBox.Location = new System.Drawing.Point(170, 129);
            this.defaultMeshSecondaryKey11TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey11TextBox.Name = "defaultMeshSecondaryKey11TextBox";
            this.defaultMeshSecondaryKey11TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey11TextBox.TabIndex = 57;
            this.defaultMeshSecondaryKey11TextBox.TabStop = false;
            this.defaultMeshSecondaryKey11TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey10TextBox
            //
            this.defaultMeshSecondaryKey10TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey10TextBox.Location = new System.Drawing.Point(157, 129);
            this.defaultMeshSecondaryKey10TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey10TextBox.Name = "defaultMeshSecondaryKey10TextBox";
            this.defaultMeshSecondaryKey10TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey10TextBox.TabIndex = 56;
            this.defaultMeshSecondaryKey10TextBox.TabStop = false;
            this.defaultMeshSecondaryKey10TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey9TextBox
            //
            this.defaultMeshSecondaryKey9TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey9TextBox.Location = new System.Drawing.Point(144, 129);
            this.defaultMeshSecondaryKey9TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey9TextBox.Name = "defaultMeshSecondaryKey9TextBox";
            this.defaultMeshSecondaryKey9TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey9TextBox.TabIndex = 55;
            this.defaultMeshSecondaryKey9TextBox.TabStop = false;
            this.defaultMeshSecondaryKey9TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey8TextBox
            //
            this.defaultMeshSecondaryKey8TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey8TextBox.Location = new System.Drawing.Point(132, 129);
            this.defaultMeshSecondaryKey8TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey8TextBox.Name = "defaultMeshSecondaryKey8TextBox";
            this.defaultMeshSecondaryKey8TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey8TextBox.TabIndex = 54;
            this.defaultMeshSecondaryKey8TextBox.TabStop = false;
            this.defaultMeshSecondaryKey8TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey7TextBox
            //
            this.defaultMeshSecondaryKey7TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey7TextBox.Location = new System.Drawing.Point(119, 129);
            this.defaultMeshSecondaryKey7TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey7TextBox.Name = "defaultMeshSecondaryKey7TextBox";
            this.defaultMeshSecondaryKey7TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey7TextBox.TabIndex = 53;
            this.defaultMeshSecondaryKey7TextBox.TabStop = false;
            this.defaultMeshSecondaryKey7TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey6TextBox
            //
            this.defaultMeshSecondaryKey6TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey6TextBox.Location = new System.Drawing.Point(106, 129);
            this.defaultMeshSecondaryKey6TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey6TextBox.Name = "defaultMeshSecondaryKey6TextBox";
            this.defaultMeshSecondaryKey6TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey6TextBox.TabIndex = 52;
            this.defaultMeshSecondaryKey6TextBox.TabStop = false;
            this.defaultMeshSecondaryKey6TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey5TextBox
            //
            this.defaultMeshSecondaryKey5TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey5TextBox.Location = new System.Drawing.Point(93, 129);
            this.defaultMeshSecondaryKey5TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey5TextBox.Name = "defaultMeshSecondaryKey5TextBox";
            this.defaultMeshSecondaryKey5TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey5TextBox.TabIndex = 51;
            this.defaultMeshSecondaryKey5TextBox.TabStop = false;
            this.defaultMeshSecondaryKey5TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey4TextBox
            //
            this.defaultMeshSecondaryKey4TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey4TextBox.Location = new System.Drawing.Point(80, 129);
            this.defaultMeshSecondaryKey4TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey4TextBox.Name = "defaultMeshSecondaryKey4TextBox";
            this.defaultMeshSecondaryKey4TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey4TextBox.TabIndex = 50;
            this.defaultMeshSecondaryKey4TextBox.TabStop = false;
            this.defaultMeshSecondaryKey4TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey3TextBox
            //
            this.defaultMeshSecondaryKey3TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey3TextBox.Location = new System.Drawing.Point(67, 129);
            this.defaultMeshSecondaryKey3TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey3TextBox.Name = "defaultMeshSecondaryKey3TextBox";
            this.defaultMeshSecondaryKey3TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey3TextBox.TabIndex = 49;
            this.defaultMeshSecondaryKey3TextBox.TabStop = false;
            this.defaultMeshSecondaryKey3TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey2TextBox
            //
            this.defaultMeshSecondaryKey2TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey2TextBox.Location = new System.Drawing.Point(54, 129);
            this.defaultMeshSecondaryKey2TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey2TextBox.Name = "defaultMeshSecondaryKey2TextBox";
            this.defaultMeshSecondaryKey2TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey2TextBox.TabIndex = 48;
            this.defaultMeshSecondaryKey2TextBox.TabStop = false;
            this.defaultMeshSecondaryKey2TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey1TextBox
            //
            this.defaultMeshSecondaryKey1TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey1TextBox.Location = new System.Drawing.Point(41, 129);
            this.defaultMeshSecondaryKey1TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey1TextBox.Name = "defaultMeshSecondaryKey1TextBox";
            this.defaultMeshSecondaryKey1TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey1TextBox.TabIndex = 47;
            this.defaultMeshSecondaryKey1TextBox.TabStop = false;
            this.defaultMeshSecondaryKey1TextBox.Text = "0";
            //
            // defaultMeshSecondaryKey0TextBox
            //
            this.defaultMeshSecondaryKey0TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshSecondaryKey0TextBox.Location = new System.Drawing.Point(29, 129);
            this.defaultMeshSecondaryKey0TextBox.MaxLength = 1;
            this.defaultMeshSecondaryKey0TextBox.Name = "defaultMeshSecondaryKey0TextBox";
            this.defaultMeshSecondaryKey0TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshSecondaryKey0TextBox.TabIndex = 46;
            this.defaultMeshSecondaryKey0TextBox.TabStop = false;
            this.defaultMeshSecondaryKey0TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey15TextBox
            //
            this.defaultMeshPrimaryKey15TextBox.BackColor = System.Drawing.Color.Gainsboro;
            // The primary row sits at y 70, 59 px above the secondary row at y 129. Each row's
            // bold label sits 22 px above it, at y 48 and y 107.
            this.defaultMeshPrimaryKey15TextBox.Location = new System.Drawing.Point(222, 70);
            this.defaultMeshPrimaryKey15TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey15TextBox.Name = "defaultMeshPrimaryKey15TextBox";
            this.defaultMeshPrimaryKey15TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey15TextBox.TabIndex = 45;
            this.defaultMeshPrimaryKey15TextBox.TabStop = false;
            this.defaultMeshPrimaryKey15TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey14TextBox
            //
            this.defaultMeshPrimaryKey14TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey14TextBox.Location = new System.Drawing.Point(209, 70);
            this.defaultMeshPrimaryKey14TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey14TextBox.Name = "defaultMeshPrimaryKey14TextBox";
            this.defaultMeshPrimaryKey14TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey14TextBox.TabIndex = 44;
            this.defaultMeshPrimaryKey14TextBox.TabStop = false;
            this.defaultMeshPrimaryKey14TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey13TextBox
            //
            this.defaultMeshPrimaryKey13TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey13TextBox.Location = new System.Drawing.Point(196, 70);
            this.defaultMeshPrimaryKey13TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey13TextBox.Name = "defaultMeshPrimaryKey13TextBox";
            this.defaultMeshPrimaryKey13TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey13TextBox.TabIndex = 43;
            this.defaultMeshPrimaryKey13TextBox.TabStop = false;
            this.defaultMeshPrimaryKey13TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey12TextBox
            //
            this.defaultMeshPrimaryKey12TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey12TextBox.Location = new System.Drawing.Point(183, 70);
            this.defaultMeshPrimaryKey12TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey12TextBox.Name = "defaultMeshPrimaryKey12TextBox";
            this.defaultMeshPrimaryKey12TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey12TextBox.TabIndex = 42;
            this.defaultMeshPrimaryKey12TextBox.TabStop = false;
            this.defaultMeshPrimaryKey12TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey11TextBox
            //
            this.defaultMeshPrimaryKey11TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey11TextBox.Location = new System.Drawing.Point(170, 70);
            this.defaultMeshPrimaryKey11TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey11TextBox.Name = "defaultMeshPrimaryKey11TextBox";
            this.defaultMeshPrimaryKey11TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey11TextBox.TabIndex = 41;
            this.defaultMeshPrimaryKey11TextBox.TabStop = false;
            this.defaultMeshPrimaryKey11TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey10TextBox
            //
            this.defaultMeshPrimaryKey10TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey10TextBox.Location = new System.Drawing.Point(157, 70);
            this.defaultMeshPrimaryKey10TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey10TextBox.Name = "defaultMeshPrimaryKey10TextBox";
            this.defaultMeshPrimaryKey10TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey10TextBox.TabIndex = 40;
            this.defaultMeshPrimaryKey10TextBox.TabStop = false;
            this.defaultMeshPrimaryKey10TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey9TextBox
            //
            this.defaultMeshPrimaryKey9TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey9TextBox.Location = new System.Drawing.Point(144, 70);
            this.defaultMeshPrimaryKey9TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey9TextBox.Name = "defaultMeshPrimaryKey9TextBox";
            this.defaultMeshPrimaryKey9TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey9TextBox.TabIndex = 39;
            this.defaultMeshPrimaryKey9TextBox.TabStop = false;
            this.defaultMeshPrimaryKey9TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey8TextBox
            //
            this.defaultMeshPrimaryKey8TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey8TextBox.Location = new System.Drawing.Point(132, 70);
            this.defaultMeshPrimaryKey8TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey8TextBox.Name = "defaultMeshPrimaryKey8TextBox";
            this.defaultMeshPrimaryKey8TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey8TextBox.TabIndex = 38;
            this.defaultMeshPrimaryKey8TextBox.TabStop = false;
            this.defaultMeshPrimaryKey8TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey7TextBox
            //
            this.defaultMeshPrimaryKey7TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey7TextBox.Location = new System.Drawing.Point(119, 70);
            this.defaultMeshPrimaryKey7TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey7TextBox.Name = "defaultMeshPrimaryKey7TextBox";
            this.defaultMeshPrimaryKey7TextBox.Size = new System.Drawing.Size(14, 24);
            // Primary boxes 0 to 7 use TabIndex 5 to 12, while boxes 8 to 15 use 38 to 45. With
            // TabStop off, these gaps have no effect on navigation.
            this.defaultMeshPrimaryKey7TextBox.TabIndex = 12;
            this.defaultMeshPrimaryKey7TextBox.TabStop = false;
            this.defaultMeshPrimaryKey7TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey6TextBox
            //
            this.defaultMeshPrimaryKey6TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey6TextBox.Location = new System.Drawing.Point(106, 70);
            this.defaultMeshPrimaryKey6TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey6TextBox.Name = "defaultMeshPrimaryKey6TextBox";
            this.defaultMeshPrimaryKey6TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey6TextBox.TabIndex = 11;
            this.defaultMeshPrimaryKey6TextBox.TabStop = false;
            this.defaultMeshPrimaryKey6TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey5TextBox
            //
            this.defaultMeshPrimaryKey5TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey5TextBox.Location = new System.Drawing.Point(93, 70);
            this.defaultMeshPrimaryKey5TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey5TextBox.Name = "defaultMeshPrimaryKey5TextBox";
            this.defaultMeshPrimaryKey5TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey5TextBox.TabIndex = 10;
            this.defaultMeshPrimaryKey5TextBox.TabStop = false;
            this.defaultMeshPrimaryKey5TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey4TextBox
            //
            this.defaultMeshPrimaryKey4TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey4TextBox.Location = new System.Drawing.Point(80, 70);
            this.defaultMeshPrimaryKey4TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey4TextBox.Name = "defaultMeshPrimaryKey4TextBox";
            this.defaultMeshPrimaryKey4TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey4TextBox.TabIndex = 9;
            this.defaultMeshPrimaryKey4TextBox.TabStop = false;
            this.defaultMeshPrimaryKey4TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey3TextBox
            //
            this.defaultMeshPrimaryKey3TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey3TextBox.Location = new System.Drawing.Point(67, 70);
            this.defaultMeshPrimaryKey3TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey3TextBox.Name = "defaultMeshPrimaryKey3TextBox";
            this.defaultMeshPrimaryKey3TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey3TextBox.TabIndex = 8;
            this.defaultMeshPrimaryKey3TextBox.TabStop = false;
            this.defaultMeshPrimaryKey3TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey2TextBox
            //
            this.defaultMeshPrimaryKey2TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey2TextBox.Location = new System.Drawing.Point(54, 70);
            this.defaultMeshPrimaryKey2TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey2TextBox.Name = "defaultMeshPrimaryKey2TextBox";
            this.defaultMeshPrimaryKey2TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey2TextBox.TabIndex = 7;
            this.defaultMeshPrimaryKey2TextBox.TabStop = false;
            this.defaultMeshPrimaryKey2TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey1TextBox
            //
            this.defaultMeshPrimaryKey1TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey1TextBox.Location = new System.Drawing.Point(41, 70);
            this.defaultMeshPrimaryKey1TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey1TextBox.Name = "defaultMeshPrimaryKey1TextBox";
            this.defaultMeshPrimaryKey1TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey1TextBox.TabIndex = 6;
            this.defaultMeshPrimaryKey1TextBox.TabStop = false;
            this.defaultMeshPrimaryKey1TextBox.Text = "0";
            //
            // defaultMeshPrimaryKey0TextBox
            //
            this.defaultMeshPrimaryKey0TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultMeshPrimaryKey0TextBox.Location = new System.Drawing.Point(29, 70);
            this.defaultMeshPrimaryKey0TextBox.MaxLength = 1;
            this.defaultMeshPrimaryKey0TextBox.Name = "defaultMeshPrimaryKey0TextBox";
            this.defaultMeshPrimaryKey0TextBox.Size = new System.Drawing.Size(14, 24);
            this.defaultMeshPrimaryKey0TextBox.TabIndex = 5;
            this.defaultMeshPrimaryKey0TextBox.TabStop = false;
            this.defaultMeshPrimaryKey0TextBox.Text = "0";
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(25, 107);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(114, 19);
            this.label32.TabIndex = 29;
            this.label32.Text = "Secondary Key:";
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(25, 48);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(96, 19);
            this.label33.TabIndex = 28;
            this.label33.Text = "Primary Key:";
            //
            // defaultMeshEncryptionDisabledRadioButton
            //
            this.defaultMeshEncryptionDisabledRadioButton.AutoSize = true;
            // Encryption defaults to Disabled, so the sixteen-zero keys below go with encryption
            // off.
            this.defaultMeshEncryptionDisabledRadioButton.Checked = true;
            this.defaultMeshEncryptionDisabledRadioButton.Location = new System.Drawing.Point(41, 19);
            this.defaultMeshEncryptionDisabledRadioButton.Name = "defaultMeshEncryptionDisabledRadioButton";
            this.defaultMeshEncryptionDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.defaultMeshEncryptionDisabledRadioButton.TabIndex = 26;
            this.defaultMeshEncryptionDisabledRadioButton.TabStop = true;
            this.defaultMeshEncryptionDisabledRadioButton.Text = "Disabled";
            this.defaultMeshEncryptionDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultMeshEncryptionEnabledRadioButton
            //
            this.defaultMeshEncryptionEnabledRadioButton.AutoSize = true;
            this.defaultMeshEncryptionEnabledRadioButton.Location = new System.Drawing.Point(122, 19);
            this.defaultMeshEncryptionEnabledRadioButton.Name = "defaultMeshEncryptionEnabledRadioButton";
            this.defaultMeshEncryptionEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.defaultMeshEncryptionEnabledRadioButton.TabIndex = 4;
            this.defaultMeshEncryptionEnabledRadioButton.Text = "Enabled";
            this.defaultMeshEncryptionEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultMeshChannelComboBox
            //
            this.defaultMeshChannelComboBox.BackColor = System.Drawing.Color.Gainsboro;
            // DisplayMember and ValueMember are member names, not an index. "0" does not select an
            // item, so SelectedIndex stays -1 after this method.
            this.defaultMeshChannelComboBox.DisplayMember = "0";
            // DropDownList allows only the listed entries and no typed text. With no selection
            // made, the box shows empty until an item is chosen.
            this.defaultMeshChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultMeshChannelComboBox.Font = new System.Drawing.Font("Calibri", 12F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultMeshChannelComboBox.FormattingEnabled = true;
            // Sixteen channel strings. Index i holds the text of 11 + i, so index 0 is "11" and
            // index 15 is "26". The items are strings, so a numeric channel must be parsed from
            // the selected text.
            this.defaultMeshChannelComboBox.Items.AddRange(new object[]{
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
            "25",
            "26"});
            this.defaultMeshChannelComboBox.Location = new System.Drawing.Point(91, 98);
            this.defaultMeshChannelComboBox.Name = "defaultMeshChannelComboBox";
            this.defaultMeshChannelComboBox.Size = new System.Drawing.Size(68, 27);
            this.defaultMeshChannelComboBox.TabIndex = 1;
            // TabStop is off, so keyboard users cannot Tab to the channel selector.
            this.defaultMeshChannelComboBox.TabStop = false;
            this.defaultMeshChannelComboBox.ValueMember = "0";
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(14, 102);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 19);
            this.label34.TabIndex = 24;
            this.label34.Text = "Channel:";
            //
            // groupBox12
            //
            this.groupBox12.BackColor = System.Drawing.Color.LightGray;
            this.groupBox12.Controls.Add(this.groupBox13);
            this.groupBox12.Controls.Add(this.groupBox15);
            this.groupBox12.Controls.Add(this.defaultWiFiSsidTextBox);
            this.groupBox12.Controls.Add(this.label26);
            this.groupBox12.Controls.Add(this.groupBox16);
            this.groupBox12.Controls.Add(this.defaultWifiEnabledRadioButton);
            this.groupBox12.Controls.Add(this.defaultWifiDisabledRadioButton);
            this.groupBox12.Cursor = System.Windows.Forms.Cursors.Default;
            // The Wi-Fi box spans x 598 to 846 and y 3 to 380, with its bottom edge level with
            // groupBox17's bottom at 248 + 132 = 380.
            this.groupBox12.Location = new System.Drawing.Point(598, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(248, 377);
            this.groupBox12.TabIndex = 14;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Wi-fi";
            //
            // groupBox13
            //
            this.groupBox13.Controls.Add(this.label23);
            this.groupBox13.Controls.Add(this.defaultWifiEncryptionTypeComboBox);
            this.groupBox13.Location = new System.Drawing.Point(6, 91);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(236, 48);
            this.groupBox13.TabIndex = 30;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Encryption";
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(6, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 19);
            this.label23.TabIndex = 28;
            this.label23.Text = "Type:";
            //
            // defaultWifiEncryptionTypeComboBox
            //
            this.defaultWifiEncryptionTypeComboBox.BackColor = System.Drawing.Color.Gainsboro;
            // As with the channel box, "0" names a member rather than an index, so no encryption
            // type is preselected.
            this.defaultWifiEncryptionTypeComboBox.DisplayMember = "0";
            this.defaultWifiEncryptionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultWifiEncryptionTypeComboBox.FormattingEnabled = true;
            // The index order is None = 0, AES/CCMP = 1, TKIP = 2. Reordering the list changes the
            // index each entry has.
            this.defaultWifiEncryptionTypeComboBox.Items.AddRange(new object[]{
            "None",
            "AES/CCMP",
            "TKIP"});
            this.defaultWifiEncryptionTypeComboBox.Location = new System.Drawing.Point(59, 17);
            this.defaultWifiEncryptionTypeComboBox.Name = "defaultWifiEncryptionTypeComboBox";
            this.defaultWifiEncryptionTypeComboBox.Size = new System.Drawing.Size(96, 23);
            this.defaultWifiEncryptionTypeComboBox.TabIndex = 3;
            this.defaultWifiEncryptionTypeComboBox.TabStop = false;
            this.defaultWifiEncryptionTypeComboBox.ValueMember = "0";
            //
            // groupBox15
            //
            this.groupBox15.Controls.Add(this.defaultWifiSecTypeComboBox);
            this.groupBox15.Controls.Add(this.defaultWifiSecKeyTextBox);
            this.groupBox15.Controls.Add(this.label24);
            this.groupBox15.Controls.Add(this.label25);
            this.groupBox15.Location = new System.Drawing.Point(6, 143);
            this.groupBox15.Name = "groupBox15";
            // The height comes from wifiSecurityGroupBoxEnabled at the moment this line runs.
            // groupBox16 starts at y 217, so a height above 217 - 143 = 74 overlaps it. The key
            // box below ends at 48 + 24 = 72, so a height under 72 cuts it off.
            this.groupBox15.Size = new System.Drawing.Size(236, wifiSecurityGroupBoxEnabled);
            this.groupBox15.TabIndex = 29;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Security";
            //
            // defaultWifiSecTypeComboBox
            //
            this.defaultWifiSecTypeComboBox.BackColor = System.Drawing.Color.Gainsboro;
            // "3" is a member name here, not an index. It does not preselect "WPA2" at index 3,
            // and SelectedIndex stays -1.
            this.defaultWifiSecTypeComboBox.DisplayMember = "3";
            this.defaultWifiSecTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultWifiSecTypeComboBox.FormattingEnabled = true;
            // The index order is None = 0, WEP = 1, WPA = 2, WPA2 = 3. Reordering the list changes
            // the index each entry has.
            this.defaultWifiSecTypeComboBox.Items.AddRange(new object[]{
            "None",
            "WEP",
            "WPA",
            "WPA2"});
            this.defaultWifiSecTypeComboBox.Location = new System.Drawing.Point(59, 15);
            this.defaultWifiSecTypeComboBox.Name = "defaultWifiSecTypeComboBox";
            this.defaultWifiSecTypeComboBox.Size = new System.Drawing.Size(68, 23);
            this.defaultWifiSecTypeComboBox.TabIndex = 4;
            this.defaultWifiSecTypeComboBox.TabStop = false;
            this.defaultWifiSecTypeComboBox.ValueMember = "3";
            //
            // defaultWifiSecKeyTextBox
            //
            this.defaultWifiSecKeyTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultWifiSecKeyTextBox.Location = new System.Drawing.Point(59, 48);
            // Typing and pasting stop at 64 characters. Text assigned from code is not cut to this
            // length.
            this.defaultWifiSecKeyTextBox.MaxLength = 64;
            this.defaultWifiSecKeyTextBox.Name = "defaultWifiSecKeyTextBox";
            this.defaultWifiSecKeyTextBox.Size = new System.Drawing.Size(171, 24);
            this.defaultWifiSecKeyTextBox.TabIndex = 5;
            this.defaultWifiSecKeyTextBox.TabStop = false;
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(6, 18);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(46, 19);
            this.label24.TabIndex = 25;
            this.label24.Text = "Type:";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(14, 47);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 19);
            this.label25.TabIndex = 27;
            this.label25.Text = "Key:";
            //
            // defaultWiFiSsidTextBox
            //
            this.defaultWiFiSsidTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultWiFiSsidTextBox.Location = new System.Drawing.Point(76, 65);
            // Typing and pasting stop at 20 characters for the SSID. Text assigned from code is
            // not cut to this length.
            this.defaultWiFiSsidTextBox.MaxLength = 20;
            this.defaultWiFiSsidTextBox.Name = "defaultWiFiSsidTextBox";
            this.defaultWiFiSsidTextBox.Size = new System.Drawing.Size(113, 24);
            this.defaultWiFiSsidTextBox.TabIndex = 2;
            this.defaultWiFiSsidTextBox.TabStop = false;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(26, 66);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(43, 19);
            this.label26.TabIndex = 23;
            this.label26.Text = "SSID:";
            //
            // groupBox16
            //
            this.groupBox16.Controls.Add(this.defaultWifiSecondaryDnsTextBox);
            this.groupBox16.Controls.Add(this.label27);
            this.groupBox16.Controls.Add(this.defaultWifiPrimaryDnsTextBox);
            this.groupBox16.Controls.Add(this.label28);
            this.groupBox16.Controls.Add(this.defaultWifiGatewayTextBox);
            this.groupBox16.Controls.Add(this.label29);
            this.groupBox16.Controls.Add(this.defaultWifiSubnetTextBox);
            this.groupBox16.Controls.Add(this.label30);
            this.groupBox16.Controls.Add(this.defaultWifiDhcpDisabledRadioButton);
            this.groupBox16.Controls.Add(this.defaultWifiDhcpEnabledRadioButton);
            // groupBox16 ends at 217 + 153 = 370, inside groupBox12's 377-px height, leaving 7 px
            // at the bottom.
            this.groupBox16.Location = new System.Drawing.Point(6, 217);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(236, 153);
            this.groupBox16.TabIndex = 22;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "DHCP";
            //
            // defaultWifiSecondaryDnsTextBox
            //
            this.defaultWifiSecondaryDnsTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultWifiSecondaryDnsTextBox.Location = new System.Drawing.Point(129, 123);
            this.defaultWifiSecondaryDnsTextBox.MaxLength = 15;
            this.defaultWifiSecondaryDnsTextBox.Name = "defaultWifiSecondaryDnsTextBox";
            this.defaultWifiSecondaryDnsTextBox.Size = new System.Drawing.Size(100, 24);
            this.defaultWifiSecondaryDnsTextBox.TabIndex = 11;
            this.defaultWifiSecondaryDnsTextBox.TabStop = false;
            this.defaultWifiSecondaryDnsTextBox.Text = "0.0.0.0";
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(-2, 123);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(118, 19);
            this.label27.TabIndex = 27;
            this.label27.Text = "Secondary DNS:";
            //
            // defaultWifiPrimaryDnsTextBox
            //
            this.defaultWifiPrimaryDnsTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultWifiPrimaryDnsTextBox.Location = new System.Drawing.Point(129, 93);
            this.defaultWifiPrimaryDnsTextBox.MaxLength = 15;
            this.defaultWifiPrimaryDnsTextBox.Name = "defaultWifiPrimaryDnsTextBox";
            this.defaultWifiPrimaryDnsTextBox.Size = new System.Drawing.Size(100, 24);
            this.defaultWifiPrimaryDnsTextBox.TabIndex = 10;
            this.defaultWifiPrimaryDnsTextBox.TabStop = false;
            this.defaultWifiPrimaryDnsTextBox.Text = "0.0.0.0";
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(22, 93);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 19);
            this.label28.TabIndex = 25;
            this.label28.Text = "Primary DNS:";
            //
            // defaultWifiGatewayTextBox
            //
            this.defaultWifiGatewayTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultWifiGatewayTextBox.Location = new System.Drawing.Point(129, 63);
            this.defaultWifiGatewayTextBox.MaxLength = 15;
            this.defaultWifiGatewayTextBox.Name = "defaultWifiGatewayTextBox";
            this.defaultWifiGatewayTextBox.Size = new System.Drawing.Size(100, 24);
            this.defaultWifiGatewayTextBox.TabIndex = 9;
            this.defaultWifiGatewayTextBox.TabStop = false;
            this.defaultWifiGatewayTextBox.Text = "0.0.0.0";
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(53, 63);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(73, 19);
            this.label29.TabIndex = 23;
            this.label29.Text = "Gateway:";
            //
            // defaultWifiSubnetTextBox
            //
            this.defaultWifiSubnetTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultWifiSubnetTextBox.Location = new System.Drawing.Point(129, 33);
            this.defaultWifiSubnetTextBox.MaxLength = 15;
            this.defaultWifiSubnetTextBox.Name = "defaultWifiSubnetTextBox";
            this.defaultWifiSubnetTextBox.Size = new System.Drawing.Size(100, 24);
            this.defaultWifiSubnetTextBox.TabIndex = 8;
            this.defaultWifiSubnetTextBox.TabStop = false;
            this.defaultWifiSubnetTextBox.Text = "0.0.0.0";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(20, 33);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(102, 19);
            this.label30.TabIndex = 21;
            this.label30.Text = "Subnet Mask:";
            //
            // defaultWifiDhcpDisabledRadioButton
            //
            this.defaultWifiDhcpDisabledRadioButton.AutoSize = true;
            this.defaultWifiDhcpDisabledRadioButton.Location = new System.Drawing.Point(43, 12);
            this.defaultWifiDhcpDisabledRadioButton.Name = "defaultWifiDhcpDisabledRadioButton";
            this.defaultWifiDhcpDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.defaultWifiDhcpDisabledRadioButton.TabIndex = 15;
            // This DHCP pair is exclusive only with radio buttons directly inside groupBox16. It
            // does not clear the Wi-Fi Enabled and Disabled pair in groupBox12.
            this.defaultWifiDhcpDisabledRadioButton.Text = "Disabled";
            this.defaultWifiDhcpDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultWifiDhcpEnabledRadioButton
            //
            this.defaultWifiDhcpEnabledRadioButton.AutoSize = true;
            // Wi-Fi DHCP defaults to Enabled.
            this.defaultWifiDhcpEnabledRadioButton.Checked = true;
            this.defaultWifiDhcpEnabledRadioButton.Location = new System.Drawing.Point(124, 12);
            this.defaultWifiDhcpEnabledRadioButton.Name = "defaultWifiDhcpEnabledRadioButton";
            this.defaultWifiDhcpEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.defaultWifiDhcpEnabledRadioButton.TabIndex = 6;
            this.defaultWifiDhcpEnabledRadioButton.TabStop = true;
            this.defaultWifiDhcpEnabledRadioButton.Text = "Enabled";
            this.defaultWifiDhcpEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultWifiEnabledRadioButton
            //
            this.defaultWifiEnabledRadioButton.AutoSize = true;
            // The Wi-Fi on/off pair sits directly in groupBox12. The DHCP buttons are inside
            // groupBox16, so they form a separate group. Disabled sits above Enabled, at y 19
            // against y 42.
            this.defaultWifiEnabledRadioButton.Location = new System.Drawing.Point(10, 42);
            this.defaultWifiEnabledRadioButton.Name = "defaultWifiEnabledRadioButton";
            this.defaultWifiEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.defaultWifiEnabledRadioButton.TabIndex = 1;
            this.defaultWifiEnabledRadioButton.Text = "Enabled";
            this.defaultWifiEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultWifiDisabledRadioButton
            //
            this.defaultWifiDisabledRadioButton.AutoSize = true;
            // Wi-Fi defaults to Disabled, while the Wi-Fi DHCP pair defaults to Enabled.
            this.defaultWifiDisabledRadioButton.Checked = true;
            this.defaultWifiDisabledRadioButton.Location = new System.Drawing.Point(10, 19);
            this.defaultWifiDisabledRadioButton.Name = "defaultWifiDisabledRadioButton";
            this.defaultWifiDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.defaultWifiDisabledRadioButton.TabIndex = 9;
            this.defaultWifiDisabledRadioButton.TabStop = true;
            this.defaultWifiDisabledRadioButton.Text = "Disabled";
            this.defaultWifiDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // groupBox10
            //
            this.groupBox10.BackColor = System.Drawing.Color.LightGray;
            this.groupBox10.Controls.Add(this.groupBox11);
            this.groupBox10.Controls.Add(this.defaultEthernetEnabledRadioButton);
            this.groupBox10.Controls.Add(this.defaultEthernetDisabledRadioButton);
            // The Ethernet box spans x 366 to 594 and y 5 to 237. groupBox17 below starts at y 248
            // and shares the right edge at 415 + 179 = 594.
            this.groupBox10.Location = new System.Drawing.Point(366, 5);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(228, 232);
            this.groupBox10.TabIndex = 13;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Ethernet";
            //
            // groupBox11
            //
            this.groupBox11.Controls.Add(this.defaultEthernetSecondaryDnsTextBox);
            this.groupBox11.Controls.Add(this.label18);
            this.groupBox11.Controls.Add(this.defaultEthernetPrimaryDnsTextBox);
            this.groupBox11.Controls.Add(this.label19);
            this.groupBox11.Controls.Add(this.defaultEthernetGatewayTextBox);
            this.groupBox11.Controls.Add(this.label20);
            this.groupBox11.Controls.Add(this.defaultEthernetSubnetTextBox);
            this.groupBox11.Controls.Add(this.label21);
            this.groupBox11.Controls.Add(this.defaultEthernetDhcpDisabledRadioButton);
            this.groupBox11.Controls.Add(this.defaultEthernetDhcpEnabledRadioButton);
            // The DHCP sub-box ends at 67 + 160 = 227, inside the parent's 232-px height.
            this.groupBox11.Location = new System.Drawing.Point(6, 67);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(216, 160);
            this.groupBox11.TabIndex = 19;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "DHCP";
            //
            // defaultEthernetSecondaryDnsTextBox
            //
            this.defaultEthernetSecondaryDnsTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultEthernetSecondaryDnsTextBox.Location = new System.Drawing.Point(133, 131);
            this.defaultEthernetSecondaryDnsTextBox.MaxLength = 15;
            this.defaultEthernetSecondaryDnsTextBox.Name = "defaultEthernetSecondaryDnsTextBox";
            this.defaultEthernetSecondaryDnsTextBox.Size = new System.Drawing.Size(79, 24);
            this.defaultEthernetSecondaryDnsTextBox.TabIndex = 7;
            this.defaultEthernetSecondaryDnsTextBox.TabStop = false;
            this.defaultEthernetSecondaryDnsTextBox.Text = "0.0.0.0";
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(1, 131);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(118, 19);
            this.label18.TabIndex = 27;
            this.label18.Text = "Secondary DNS:";
            //
            // defaultEthernetPrimaryDnsTextBox
            //
            this.defaultEthernetPrimaryDnsTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultEthernetPrimaryDnsTextBox.Location = new System.Drawing.Point(134, 101);
            this.defaultEthernetPrimaryDnsTextBox.MaxLength = 15;
            this.defaultEthernetPrimaryDnsTextBox.Name = "defaultEthernetPrimaryDnsTextBox";
            this.defaultEthernetPrimaryDnsTextBox.Size = new System.Drawing.Size(79, 24);
            this.defaultEthernetPrimaryDnsTextBox.TabIndex = 6;
            this.defaultEthernetPrimaryDnsTextBox.TabStop = false;
            this.defaultEthernetPrimaryDnsTextBox.Text = "0.0.0.0";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(26, 101);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 19);
            this.label19.TabIndex = 25;
            this.label19.Text = "Primary DNS:";
            //
            // defaultEthernetGatewayTextBox
            //
            this.defaultEthernetGatewayTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultEthernetGatewayTextBox.Location = new System.Drawing.Point(134, 71);
            this.defaultEthernetGatewayTextBox.MaxLength = 15;
            this.defaultEthernetGatewayTextBox.Name = "defaultEthernetGatewayTextBox";
            this.defaultEthernetGatewayTextBox.Size = new System.Drawing.Size(79, 24);
            this.defaultEthernetGatewayTextBox.TabIndex = 5;
            this.defaultEthernetGatewayTextBox.TabStop = false;
            this.defaultEthernetGatewayTextBox.Text = "0.0.0.0";
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(58, 71);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(73, 19);
            this.label20.TabIndex = 23;
            this.label20.Text = "Gateway:";
            //
            // defaultEthernetSubnetTextBox
            //
            this.defaultEthernetSubnetTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.defaultEthernetSubnetTextBox.Location = new System.Drawing.Point(134, 41);
            this.defaultEthernetSubnetTextBox.MaxLength = 15;
            this.defaultEthernetSubnetTextBox.Name = "defaultEthernetSubnetTextBox";
            this.defaultEthernetSubnetTextBox.Size = new System.Drawing.Size(79, 24);
            this.defaultEthernetSubnetTextBox.TabIndex = 4;
            this.defaultEthernetSubnetTextBox.TabStop = false;
            this.defaultEthernetSubnetTextBox.Text = "0.0.0.0";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(25, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 19);
            this.label21.TabIndex = 21;
            this.label21.Text = "Subnet Mask:";
            //
            // defaultEthernetDhcpDisabledRadioButton
            //
            this.defaultEthernetDhcpDisabledRadioButton.AutoSize = true;
            // This DHCP pair is exclusive only within groupBox11, separate from the Ethernet
            // on/off pair in groupBox10.
            this.defaultEthernetDhcpDisabledRadioButton.Location = new System.Drawing.Point(43, 12);
            this.defaultEthernetDhcpDisabledRadioButton.Name = "defaultEthernetDhcpDisabledRadioButton";
            this.defaultEthernetDhcpDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.defaultEthernetDhcpDisabledRadioButton.TabIndex = 7;
            this.defaultEthernetDhcpDisabledRadioButton.Text = "Disabled";
            this.defaultEthernetDhcpDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultEthernetDhcpEnabledRadioButton
            //
            this.defaultEthernetDhcpEnabledRadioButton.AutoSize = true;
            // Ethernet DHCP defaults to Enabled.
            this.defaultEthernetDhcpEnabledRadioButton.Checked = true;
            this.defaultEthernetDhcpEnabledRadioButton.Location = new System.Drawing.Point(124, 12);
            this.defaultEthernetDhcpEnabledRadioButton.Name = "defaultEthernetDhcpEnabledRadioButton";
            this.defaultEthernetDhcpEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.defaultEthernetDhcpEnabledRadioButton.TabIndex = 2;
            this.defaultEthernetDhcpEnabledRadioButton.TabStop = true;
            this.defaultEthernetDhcpEnabledRadioButton.Text = "Enabled";
            this.defaultEthernetDhcpEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultEthernetEnabledRadioButton
            //
            this.defaultEthernetEnabledRadioButton.AutoSize = true;
            // Ethernet defaults to Enabled, the opposite of the Wi-Fi default. This pair sits
            // directly in groupBox10, so the DHCP buttons in groupBox11 do not clear it.
            this.defaultEthernetEnabledRadioButton.Checked = true;
            this.defaultEthernetEnabledRadioButton.Location = new System.Drawing.Point(8, 42);
            this.defaultEthernetEnabledRadioButton.Name = "defaultEthernetEnabledRadioButton";
            this.defaultEthernetEnabledRadioButton.Size = new System.Drawing.Size(71, 21);
            this.defaultEthernetEnabledRadioButton.TabIndex = 1;
            this.defaultEthernetEnabledRadioButton.TabStop = true;
            this.defaultEthernetEnabledRadioButton.Text = "Enabled";
            this.defaultEthernetEnabledRadioButton.UseVisualStyleBackColor = true;
            //
            // defaultEthernetDisabledRadioButton
            //
            this.defaultEthernetDisabledRadioButton.AutoSize = true;
            this.defaultEthernetDisabledRadioButton.Location = new System.Drawing.Point(8, 21);
            this.defaultEthernetDisabledRadioButton.Name = "defaultEthernetDisabledRadioButton";
            this.defaultEthernetDisabledRadioButton.Size = new System.Drawing.Size(75, 21);
            this.defaultEthernetDisabledRadioButton.TabIndex = 2;
            this.defaultEthernetDisabledRadioButton.Text = "Disabled";
            this.defaultEthernetDisabledRadioButton.UseVisualStyleBackColor = true;
            //
            // groupBox7
            //
            this.groupBox7.BackColor = System.Drawing.Color.LightGray;
            // groupBox8 and groupBox9 are nested here. Radio buttons inside them form their own
            // groups, so only the two unit buttons directly in groupBox7 clear each other.
            this.groupBox7.Controls.Add(this.defaultBackGroundFilterDelayComboBox);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.defaultRelayFailedCheckBox);
            this.groupBox7.Controls.Add(this.defaultTriggerRelayLabel);
            this.groupBox7.Controls.Add(this.defaultAlarmLevelLabel);
            this.groupBox7.Controls.Add(this.defaultRelayHighCheckBox);
            this.groupBox7.Controls.Add(this.defaultRelayMediumCheckBox);
            this.groupBox7.Controls.Add(this.defaultRelayLowCheckBox);
            this.groupBox7.Controls.Add(this.mRemHrDefaultsRadioButton);
            this.groupBox7.Controls.Add(this.uSvHrDefaultsRadioButton);
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.defaultAlarm4TextBox);
            this.groupBox7.Controls.Add(this.defaultAlarm3TextBox);
            this.groupBox7.Controls.Add(this.defaultAlarm2TextBox);
            this.groupBox7.Controls.Add(this.defaultAlarm1TextBox);
            this.groupBox7.Controls.Add(this.defaultAlarmHighLabel);
            this.groupBox7.Controls.Add(this.defaultAlarmMediumLabel);
            this.groupBox7.Controls.Add(this.defaultAlarmLowLabel);
            this.groupBox7.Controls.Add(this.defaultAlarmWarningLabel);
            // This box spans x 3 to 299 and y 228 to 410, ending left of the Ethernet box at x
            // 366.
            this.groupBox7.Location = new System.Drawing.Point(3, 228);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(296, 182);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Radiation Alarms";
            //
            // defaultBackGroundFilterDelayComboBox
            //
            this.defaultBackGroundFilterDelayComboBox.FormattingEnabled = true;
            // Nine delay choices. In seconds they are None, then 4, 15, 60, 240, 480, 900, 1800
            // and 3600, at indices 0 to 8. Index 0 is "None" and index 8 is "60 min".
            this.defaultBackGroundFilterDelayComboBox.Items.AddRange(new object[]{
            "None",
            "4 sec",
            "15 sec",
            "60 sec",
            "4 min",
            "8 min",
            "15 min",
            "30 min",
            "60 min"});
            // No DropDownStyle is set here, so this box keeps the default DropDown style. Typed
            // text is not limited to these entries, and no entry is preselected.
            this.defaultBackGroundFilterDelayComboBox.Location = new System.Drawing.Point(165, 155);
            this.defaultBackGroundFilterDelayComboBox.Name = "defaultBackGroundFilterDelayComboBox";
            this.defaultBackGroundFilterDelayComboBox.Size = new System.Drawing.Size(121, 23);
            this.defaultBackGroundFilterDelayComboBox.TabIndex = 53;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(5, 156);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(171, 19);
            this.label10.TabIndex = 52;
            this.label10.Text = "Background Filter Time:";
            //
            // defaultRelayFailedCheckBox
            //
            this.defaultRelayFailedCheckBox.AutoSize = true;
            // Only the Failed box carries its own text. The Low, Medium and High boxes are bare
            // check marks stacked at y 67, 92 and 117, 25 px apart, with Failed 19 px below High
            // at y 136.
            this.defaultRelayFailedCheckBox.Location = new System.Drawing.Point(185, 136);
            this.defaultRelayFailedCheckBox.Name = "defaultRelayFailedCheckBox";
            this.defaultRelayFailedCheckBox.Size = new System.Drawing.Size(60, 21);
            this.defaultRelayFailedCheckBox.TabIndex = 44;
            this.defaultRelayFailedCheckBox.Text = "Failed";
            this.defaultRelayFailedCheckBox.UseVisualStyleBackColor = true;
            //
            // defaultTriggerRelayLabel
            //
            this.defaultTriggerRelayLabel.AutoSize = true;
            this.defaultTriggerRelayLabel.Location = new System.Drawing.Point(157, 24);
            this.defaultTriggerRelayLabel.Name = "defaultTriggerRelayLabel";
            this.defaultTriggerRelayLabel.Size = new System.Drawing.Size(84, 17);
            this.defaultTriggerRelayLabel.TabIndex = 43;
            this.defaultTriggerRelayLabel.Text = "Trigger Relay";
            //
            // defaultAlarmLevelLabel
            //
            this.defaultAlarmLevelLabel.AutoSize = true;
            this.defaultAlarmLevelLabel.Location = new System.Drawing.Point(9, 20);
            this.defaultAlarmLevelLabel.Name = "defaultAlarmLevelLabel";
            this.defaultAlarmLevelLabel.Size = new System.Drawing.Size(75, 17);
            this.defaultAlarmLevelLabel.TabIndex = 42;
            this.defaultAlarmLevelLabel.Text = "Alarm Level";
            //
            // defaultRelayHighCheckBox
            //
            this.defaultRelayHighCheckBox.AutoSize = true;
            this.defaultRelayHighCheckBox.Location = new System.Drawing.Point(184, 117);
            this.defaultRelayHighCheckBox.Name = "defaultRelayHighCheckBox";
            // With no Text, AutoSize shrinks the check box to just the 15 x 14 glyph.
            this.defaultRelayHighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.defaultRelayHighCheckBox.TabIndex = 41;
            this.defaultRelayHighCheckBox.UseVisualStyleBackColor = true;
            //
            // defaultRelayMediumCheckBox
            //
            this.defaultRelayMediumCheckBox.AutoSize = true;
            this.defaultRelayMediumCheckBox.Location = new System.Drawing.Point(184, 92);
            this.defaultRelayMediumCheckBox.Name = "defaultRelayMediumCheckBox";
            this.defaultRelayMediumCheckBox.Size = new System.Drawing.Size(15, 14);
            this.defaultRelayMediumCheckBox.TabIndex = 40;
            this.defaultRelayMediumCheckBox.UseVisualStyleBackColor = true;
            //
            // defaultRelayLowCheckBox
            //
            this.defaultRelayLowCheckBox.AutoSize = true;
            this.defaultRelayLowCheckBox.Location = new System.Drawing.Point(184, 67);
            this.defaultRelayLowCheckBox.Name = "defaultRelayLowCheckBox";
            this.defaultRelayLowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.defaultRelayLowCheckBox.TabIndex = 39;
            this.defaultRelayLowCheckBox.UseVisualStyleBackColor = true;
            //
            // mRemHrDefaultsRadioButton
            //
            this.mRemHrDefaultsRadioButton.AutoSize = true;
            // The unit defaults to mRem/Hr. The Checked value here decides which unit the alarm
            // defaults start in.
            this.mRemHrDefaultsRadioButton.Checked = true;
            this.mRemHrDefaultsRadioButton.Location = new System.Drawing.Point(190, 10);
            this.mRemHrDefaultsRadioButton.Name = "mRemHrDefaultsRadioButton";
            this.mRemHrDefaultsRadioButton.Size = new System.Drawing.Size(83, 21);
            this.mRemHrDefaultsRadioButton.TabIndex = 38;
            this.mRemHrDefaultsRadioButton.TabStop = true;
            this.mRemHrDefaultsRadioButton.Text = "mRem/Hr";
            this.mRemHrDefaultsRadioButton.UseVisualStyleBackColor = true;
            //
            // uSvHrDefaultsRadioButton
            //
            this.uSvHrDefaultsRadioButton.AutoSize = true;
            // uSv/Hr sits left of mRem/Hr. It ends at 119 + 67 = 186, 4 px before mRem/Hr at x
            // 190.
            this.uSvHrDefaultsRadioButton.Location = new System.Drawing.Point(119, 10);
            this.uSvHrDefaultsRadioButton.Name = "uSvHrDefaultsRadioButton";
            this.uSvHrDefaultsRadioButton.Size = new System.Drawing.Size(67, 21);
            this.uSvHrDefaultsRadioButton.TabIndex = 37;
            this.uSvHrDefaultsRadioButton.Text = "uSv/Hr";
            this.uSvHrDefaultsRadioButton.UseVisualStyleBackColor = true;
        }
    }
}
