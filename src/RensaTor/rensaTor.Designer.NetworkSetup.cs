/*
 * Sets layout, starting values and event wiring for the network and setup screens of the rensaTor
 * form, using control fields that must already hold instances before InitializeNetworkAndSetup
 * runs, or the first property access throws a NullReferenceException. It configures mirrored Wi‑Fi
 * and Ethernet panels with their own DHCP address groups, a firmware update tab, a proxy tab, and
 * an Application tab with display, email and remote server groups. Nothing here reads or sends
 * settings. Control moves on only through the subscribed handlers, such as the Submit, Browse,
 * radio button and checkbox handlers. All coordinates are relative to each control's parent
 * container, so equal points in different groups never touch on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Policy;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace RensaTor
{
    public partial class rensaTor: Form
    {

    /// <summary>
    /// Runs as straight-line property assignments with no branching or return value. Order matters
    /// where a radio button's Checked default is set before its CheckedChanged handler is attached:
    /// the startup state then does not invoke the handler. Children are configured after being
    /// added to their group box, which WinForms allows because a parent's Controls collection only
    /// holds references and layout is applied when the form is shown.
    /// </summary>
    private void InitializeNetworkAndSetup() {
            // 
            // wifiSecTypeComboBox
            // 
            this.wifiSecTypeComboBox.DisplayMember = "3";
            // DropDownList stops free typing, so Text can only be one of the four items added
            // below, or empty while nothing is selected.
            this.wifiSecTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.wifiSecTypeComboBox.FormattingEnabled = true;
            // Item order gives SelectedIndex 0 for None up to 3 for WPA2. Inserting or reordering
            // entries shifts every index-based reading of this list, while code that compares Text
            // is unaffected.
            this.wifiSecTypeComboBox.Items.AddRange(new Object[] {
                        "None",
                        "WEP",
                        "WPA",
                        "WPA2"});
            this.wifiSecTypeComboBox.Location = new Point(59, 15);
            this.wifiSecTypeComboBox.Name = "wifiSecTypeComboBox";
            this.wifiSecTypeComboBox.Size = new Size(68, 23);
            this.wifiSecTypeComboBox.TabIndex = 1;
            this.wifiSecTypeComboBox.ValueMember = "3";
            // TextChanged fires whenever the shown text changes, including when code sets the
            // selection. This differs from the SelectionChangeCommitted event used for the
            // radiation units list, which ignores programmatic changes.
            this.wifiSecTypeComboBox.TextChanged += new EventHandler(this.wifiSecTypeComboBox_TextChanged);
            // 
            // wifiSecTypeLabel
            // 
            this.wifiSecTypeLabel.AutoSize = true;
            this.wifiSecTypeLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            // The label sits at y 18, three pixels below the combo box at y 15, so its text lines
            // up with the text inside the box.
            this.wifiSecTypeLabel.Location = new Point(6, 18);
            this.wifiSecTypeLabel.Name = "wifiSecTypeLabel";
            this.wifiSecTypeLabel.Size = new Size(34, 14);
            this.wifiSecTypeLabel.TabIndex = 0;
            this.wifiSecTypeLabel.Text = "Type:";
            // 
            // wifiSecKeyTextBox
            // 
            this.wifiSecKeyTextBox.BackColor = Color.Gainsboro;
            this.wifiSecKeyTextBox.Location = new Point(59, 45);
            // Caps the key at 64 characters. TextBox.MaxLength only limits typing and pasting, so
            // text assigned from code can still be longer.
            this.wifiSecKeyTextBox.MaxLength = 64;
            this.wifiSecKeyTextBox.Name = "wifiSecKeyTextBox";
            this.wifiSecKeyTextBox.Size = new Size(171, 24);
            this.wifiSecKeyTextBox.TabIndex = 3;
            // 
            // wifiKeyLabel
            // 
            this.wifiKeyLabel.AutoSize = true;
            this.wifiKeyLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.wifiKeyLabel.Location = new Point(14, 47);
            this.wifiKeyLabel.Name = "wifiKeyLabel";
            this.wifiKeyLabel.Size = new Size(29, 14);
            this.wifiKeyLabel.TabIndex = 2;
            this.wifiKeyLabel.Text = "Key:";
            // 
            // wifiSsidTextBox
            // 
            this.wifiSsidTextBox.BackColor = Color.Gainsboro;
            // The SSID box starts further right, at x 76, and is narrower, at 113 pixels, than the
            // key box at x 59 and 171 pixels wide. It accepts at most 20 typed characters.
            this.wifiSsidTextBox.Location = new Point(76, 68);
            this.wifiSsidTextBox.MaxLength = 20;
            this.wifiSsidTextBox.Name = "wifiSsidTextBox";
            this.wifiSsidTextBox.Size = new Size(113, 24);
            this.wifiSsidTextBox.TabIndex = 4;
            // 
            // wifiSsidLabel
            // 
            this.wifiSsidLabel.AutoSize = true;
            this.wifiSsidLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.wifiSsidLabel.Location = new Point(26, 69);
            this.wifiSsidLabel.Name = "wifiSsidLabel";
            this.wifiSsidLabel.Size = new Size(33, 14);
            this.wifiSsidLabel.TabIndex = 3;
            this.wifiSsidLabel.Text = "SSID:";
            // 
            // wifiDhcpGroupBox
            // 
            this.wifiDhcpGroupBox.Controls.Add(this.wifiSecondaryDnsTextBox);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiSecondaryDnsLabel);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiPrimaryDnsTextBox);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiPrimaryDnsLabel);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiGatewayTextBox);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiGatewayLabel);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiSubnetTextBox);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiSubnetLabel);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiIpAddressTextBox);
            this.wifiDhcpGroupBox.Controls.Add(this.wifIpAddressLabel);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiDhcpDisabledRadioButton);
            this.wifiDhcpGroupBox.Controls.Add(this.wifiDhcpEnabledRadioButton);
            // Placed at (6, 222) with height 180, the group ends at y 402. The Ethernet DHCP group
            // uses the same point and size inside its own panel, so the two columns mirror each
            // other.
            this.wifiDhcpGroupBox.Location = new Point(6, 222);
            this.wifiDhcpGroupBox.Name = "wifiDhcpGroupBox";
            this.wifiDhcpGroupBox.Size = new Size(236, 180);
            // TabIndex 7 places this whole group after the Wi‑Fi fields with lower indexes in the
            // same parent. Tab then walks into its children by their own TabIndex values, 0 to 11.
            this.wifiDhcpGroupBox.TabIndex = 7;
            this.wifiDhcpGroupBox.TabStop = false;
            this.wifiDhcpGroupBox.Text = "DHCP";
            // 
            // wifiSecondaryDnsTextBox
            // 
            this.wifiSecondaryDnsTextBox.BackColor = Color.Gainsboro;
            this.wifiSecondaryDnsTextBox.Location = new Point(131, 154);
            // Fifteen characters fits the longest dotted IPv4 address, 255.255.255.255. Each
            // address box in both DHCP groups uses this same cap.
            this.wifiSecondaryDnsTextBox.MaxLength = 15;
            this.wifiSecondaryDnsTextBox.Name = "wifiSecondaryDnsTextBox";
            this.wifiSecondaryDnsTextBox.Size = new Size(100, 24);
            this.wifiSecondaryDnsTextBox.TabIndex = 11;
            this.wifiSecondaryDnsTextBox.Text = "0.0.0.0";
            // 
            // wifiSecondaryDnsLabel
            // 
            this.wifiSecondaryDnsLabel.AutoSize = true;
            // Labels in this group are right-aligned by hand. By their stored sizes, x plus width
            // reaches 118 for each one: 32 + 86 here, 44 + 74 for Primary DNS and Subnet Mask, 63
            // + 55 for Gateway and 57 + 61 for IP Address. That leaves a 13-pixel gap before the
            // text boxes at x 131.
            this.wifiSecondaryDnsLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.wifiSecondaryDnsLabel.Location = new Point(32, 158);
            this.wifiSecondaryDnsLabel.Name = "wifiSecondaryDnsLabel";
            this.wifiSecondaryDnsLabel.Size = new Size(86, 14);
            this.wifiSecondaryDnsLabel.TabIndex = 10;
            this.wifiSecondaryDnsLabel.Text = "Secondary DNS:";
            // 
            // wifiPrimaryDnsTextBox
            // 
            this.wifiPrimaryDnsTextBox.BackColor = Color.Gainsboro;
            // The address boxes step down in 30-pixel rows at y 34, 64, 94, 124 and 154. Each
            // label sits 4 or 5 pixels lower than its box so the baselines line up.
            this.wifiPrimaryDnsTextBox.Location = new Point(131, 124);
            this.wifiPrimaryDnsTextBox.MaxLength = 15;
            this.wifiPrimaryDnsTextBox.Name = "wifiPrimaryDnsTextBox";
            this.wifiPrimaryDnsTextBox.Size = new Size(100, 24);
            this.wifiPrimaryDnsTextBox.TabIndex = 9;
            this.wifiPrimaryDnsTextBox.Text = "0.0.0.0";
            // 
            // wifiPrimaryDnsLabel
            // 
            this.wifiPrimaryDnsLabel.AutoSize = true;
            this.wifiPrimaryDnsLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.wifiPrimaryDnsLabel.Location = new Point(44, 128);
            this.wifiPrimaryDnsLabel.Name = "wifiPrimaryDnsLabel";
            this.wifiPrimaryDnsLabel.Size = new Size(74, 14);
            this.wifiPrimaryDnsLabel.TabIndex = 8;
            this.wifiPrimaryDnsLabel.Text = "Primary DNS:";
            // 
            // wifiGatewayTextBox
            // 
            this.wifiGatewayTextBox.BackColor = Color.Gainsboro;
            this.wifiGatewayTextBox.Location = new Point(131, 94);
            this.wifiGatewayTextBox.MaxLength = 15;
            this.wifiGatewayTextBox.Name = "wifiGatewayTextBox";
            this.wifiGatewayTextBox.Size = new Size(100, 24);
            this.wifiGatewayTextBox.TabIndex = 7;
            this.wifiGatewayTextBox.Text = "0.0.0.0";
            // 
            // wifiGatewayLabel
            // 
            this.wifiGatewayLabel.AutoSize = true;
            this.wifiGatewayLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.wifiGatewayLabel.Location = new Point(63, 99);
            this.wifiGatewayLabel.Name = "wifiGatewayLabel";
            this.wifiGatewayLabel.Size = new Size(55, 14);
            this.wifiGatewayLabel.TabIndex = 6;
            this.wifiGatewayLabel.Text = "Gateway:";
            // 
            // wifiSubnetTextBox
            // 
            this.wifiSubnetTextBox.BackColor = Color.Gainsboro;
            this.wifiSubnetTextBox.Location = new Point(131, 64);
            this.wifiSubnetTextBox.MaxLength = 15;
            this.wifiSubnetTextBox.Name = "wifiSubnetTextBox";
            this.wifiSubnetTextBox.Size = new Size(100, 24);
            this.wifiSubnetTextBox.TabIndex = 5;
            this.wifiSubnetTextBox.Text = "0.0.0.0";
            // 
            // wifiSubnetLabel
            // 
            this.wifiSubnetLabel.AutoSize = true;
            this.wifiSubnetLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.wifiSubnetLabel.Location = new Point(44, 68);
            this.wifiSubnetLabel.Name = "wifiSubnetLabel";
            this.wifiSubnetLabel.Size = new Size(74, 14);
            this.wifiSubnetLabel.TabIndex = 4;
            this.wifiSubnetLabel.Text = "Subnet Mask:";
            // 
            // wifiIpAddressTextBox
            // 
            this.wifiIpAddressTextBox.BackColor = Color.Gainsboro;
            // The IP address box has TabIndex 3 and its label has 2. Labels take no focus, so Tab
            // moves IP, subnet, gateway, primary DNS, then secondary DNS in that order.
            this.wifiIpAddressTextBox.Location = new Point(131, 34);
            this.wifiIpAddressTextBox.MaxLength = 15;
            this.wifiIpAddressTextBox.Name = "wifiIpAddressTextBox";
            this.wifiIpAddressTextBox.Size = new Size(100, 24);
            this.wifiIpAddressTextBox.TabIndex = 3;
            this.wifiIpAddressTextBox.Text = "0.0.0.0";
            // 
            // wifIpAddressLabel
            // 
            this.wifIpAddressLabel.AutoSize = true;
            this.wifIpAddressLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.wifIpAddressLabel.Location = new Point(57, 38);
            this.wifIpAddressLabel.Name = "wifIpAddressLabel";
            this.wifIpAddressLabel.Size = new Size(61, 14);
            this.wifIpAddressLabel.TabIndex = 2;
            this.wifIpAddressLabel.Text = "IP Address:";
            // 
            // wifiDhcpDisabledRadioButton
            // 
            this.wifiDhcpDisabledRadioButton.AutoSize = true;
            // Only the Disabled button of this pair gets a handler. CheckedChanged fires on the
            // button becoming checked and on the one becoming unchecked, so this single handler
            // sees every switch between Enabled and Disabled.
            this.wifiDhcpDisabledRadioButton.Location = new Point(43, 12);
            this.wifiDhcpDisabledRadioButton.Name = "wifiDhcpDisabledRadioButton";
            this.wifiDhcpDisabledRadioButton.Size = new Size(75, 21);
            this.wifiDhcpDisabledRadioButton.TabIndex = 0;
            this.wifiDhcpDisabledRadioButton.Text = "Disabled";
            this.wifiDhcpDisabledRadioButton.UseVisualStyleBackColor = true;
            this.wifiDhcpDisabledRadioButton.CheckedChanged += new EventHandler(this.wifiDhcpDisabledRadioButton_CheckedChanged);
            // 
            // wifiDhcpEnabledRadioButton
            // 
            this.wifiDhcpEnabledRadioButton.AutoSize = true;
            // Wi‑Fi DHCP starts enabled. The Disabled button never changes state during setup, so
            // wifiDhcpDisabledRadioButton_CheckedChanged does not run here.
            this.wifiDhcpEnabledRadioButton.Checked = true;
            this.wifiDhcpEnabledRadioButton.Location = new Point(124, 12);
            this.wifiDhcpEnabledRadioButton.Name = "wifiDhcpEnabledRadioButton";
            this.wifiDhcpEnabledRadioButton.Size = new Size(71, 21);
            this.wifiDhcpEnabledRadioButton.TabIndex = 1;
            // TabStop is true only on the checked button of the pair, so Tab enters the pair at
            // the selected option and the arrow keys move between the two.
            this.wifiDhcpEnabledRadioButton.TabStop = true;
            this.wifiDhcpEnabledRadioButton.Text = "Enabled";
            this.wifiDhcpEnabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // wifiEnabledRadioButton
            // 
            this.wifiEnabledRadioButton.AutoSize = true;
            // The Wi‑Fi enable pair sits at y 19 for Disabled and y 42 for Enabled, the same
            // stacking the Ethernet pair uses at y 21 and 42.
            this.wifiEnabledRadioButton.Location = new Point(10, 42);
            this.wifiEnabledRadioButton.Name = "wifiEnabledRadioButton";
            this.wifiEnabledRadioButton.Size = new Size(71, 21);
            this.wifiEnabledRadioButton.TabIndex = 1;
            this.wifiEnabledRadioButton.Text = "Enabled";
            this.wifiEnabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // wifiDisabledRadioButton
            // 
            this.wifiDisabledRadioButton.AutoSize = true;
            // Wi‑Fi starts disabled. Checked is set before the CheckedChanged subscription at the
            // end of this block, so the startup state does not call
            // wifiDisabledRadioButton_CheckedChanged.
            this.wifiDisabledRadioButton.Checked = true;
            this.wifiDisabledRadioButton.Location = new Point(10, 19);
            this.wifiDisabledRadioButton.Name = "wifiDisabledRadioButton";
            this.wifiDisabledRadioButton.Size = new Size(75, 21);
            this.wifiDisabledRadioButton.TabIndex = 0;
            this.wifiDisabledRadioButton.TabStop = true;
            this.wifiDisabledRadioButton.Text = "Disabled";
            this.wifiDisabledRadioButton.UseVisualStyleBackColor = true;
            this.wifiDisabledRadioButton.CheckedChanged += new EventHandler(this.wifiDisabledRadioButton_CheckedChanged);
            // 
            // ethernetGroupBox
            // 
            this.ethernetGroupBox.BackColor = Color.LightGray;
            // Adding order also sets z-order. In a Controls collection the first control added is
            // drawn on top wherever controls overlap, and here the buttons go in before the DHCP
            // group and the radio buttons.
            this.ethernetGroupBox.Controls.Add(this.ethernetLoadDefaultsButton);
            this.ethernetGroupBox.Controls.Add(this.ethernetSubmitButton);
            this.ethernetGroupBox.Controls.Add(this.ethernetDhcpGroupBox);
            this.ethernetGroupBox.Controls.Add(this.ethernetEnabledRadioButton);
            this.ethernetGroupBox.Controls.Add(this.ethernetDisabledRadioButton);
            this.ethernetGroupBox.Location = new Point(611, 4);
            this.ethernetGroupBox.Name = "ethernetGroupBox";
            this.ethernetGroupBox.Size = new Size(248, 435);
            // Within this group the TabIndex values run Disabled 0, Enabled 1, Load Defaults 2,
            // DHCP group 3 and Submit 4. Tab visits them in that order and skips Load Defaults
            // while it is hidden.
            this.ethernetGroupBox.TabIndex = 0;
            this.ethernetGroupBox.TabStop = false;
            this.ethernetGroupBox.Text = "Ethernet";
            // ethernetGroupBox_Paint runs on every repaint of this box, after the LightGray
            // background is painted. Anything it draws comes back whenever the box is invalidated.
            this.ethernetGroupBox.Paint += new PaintEventHandler(this.ethernetGroupBox_Paint);

            // 
            // ethernetLoadDefaultsButton
            // 
            this.ethernetLoadDefaultsButton.Location = new Point(147, 34);
            this.ethernetLoadDefaultsButton.Name = "ethernetLoadDefaultsButton";
            this.ethernetLoadDefaultsButton.Size = new Size(95, 23);
            this.ethernetLoadDefaultsButton.TabIndex = 2;
            this.ethernetLoadDefaultsButton.Text = "Load Defaults";
            this.ethernetLoadDefaultsButton.UseVisualStyleBackColor = true;
            // The Load Defaults button starts hidden but already has its Click handler. It can
            // only be clicked once something sets Visible to true.
            this.ethernetLoadDefaultsButton.Visible = false;
            this.ethernetLoadDefaultsButton.Click += new EventHandler(this.ethernetLoadDefaultsButton_Click);
            // 
            // ethernetSubmitButton
            // 
            this.ethernetSubmitButton.Location = new Point(167, 410);
            this.ethernetSubmitButton.Name = "ethernetSubmitButton";
            this.ethernetSubmitButton.Size = new Size(75, 23);
            this.ethernetSubmitButton.TabIndex = 4;
            this.ethernetSubmitButton.Text = "Submit";
            this.ethernetSubmitButton.UseVisualStyleBackColor = true;
            this.ethernetSubmitButton.Click += new EventHandler(this.ethernetSubmitButton_Click);
            // 
            // ethernetDhcpGroupBox
            // 
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetSecondaryDnsTextBox);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetSecondaryDnsLabel);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetPrimaryDnsTextBox);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetPrimaryDnsLabel);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetGatewayTextBox);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetGatewayLabel);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetSubnetTextBox);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetSubnetLabel);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetIpAddressTextBox);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetIpAddressLabel);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetDhcpDisabledRadioButton);
            this.ethernetDhcpGroupBox.Controls.Add(this.ethernetDhcpEnabledRadioButton);
            this.ethernetDhcpGroupBox.Location = new Point(6, 222);
            this.ethernetDhcpGroupBox.Name = "ethernetDhcpGroupBox";
            this.ethernetDhcpGroupBox.Size = new Size(236, 180);
            this.ethernetDhcpGroupBox.TabIndex = 3;
            this.ethernetDhcpGroupBox.TabStop = false;
            this.ethernetDhcpGroupBox.Text = "DHCP";
            // 
            // ethernetSecondaryDnsTextBox
            // 
            this.ethernetSecondaryDnsTextBox.BackColor = Color.Gainsboro;
            this.ethernetSecondaryDnsTextBox.Location = new Point(130, 154);
            this.ethernetSecondaryDnsTextBox.MaxLength = 15;
            this.ethernetSecondaryDnsTextBox.Name = "ethernetSecondaryDnsTextBox";
            this.ethernetSecondaryDnsTextBox.Size = new Size(100, 24);
            this.ethernetSecondaryDnsTextBox.TabIndex = 11;
            this.ethernetSecondaryDnsTextBox.Text = "0.0.0.0";
            // 
            // ethernetSecondaryDnsLabel
            // 
            this.ethernetSecondaryDnsLabel.AutoSize = true;
            this.ethernetSecondaryDnsLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            // Ethernet labels right-align on x 122 rather than 118: 36 + 86, 48 + 74, 67 + 55 and
            // 61 + 61, going by their stored sizes.
            this.ethernetSecondaryDnsLabel.Location = new Point(36, 158);
            this.ethernetSecondaryDnsLabel.Name = "ethernetSecondaryDnsLabel";
            this.ethernetSecondaryDnsLabel.Size = new Size(86, 14);
            this.ethernetSecondaryDnsLabel.TabIndex = 10;
            this.ethernetSecondaryDnsLabel.Text = "Secondary DNS:";
            // 
            // ethernetPrimaryDnsTextBox
            // 
            this.ethernetPrimaryDnsTextBox.BackColor = Color.Gainsboro;
            this.ethernetPrimaryDnsTextBox.Location = new Point(131, 124);
            this.ethernetPrimaryDnsTextBox.MaxLength = 15;
            this.ethernetPrimaryDnsTextBox.Name = "ethernetPrimaryDnsTextBox";
            this.ethernetPrimaryDnsTextBox.Size = new Size(100, 24);
            this.ethernetPrimaryDnsTextBox.TabIndex = 9;
            this.ethernetPrimaryDnsTextBox.Text = "0.0.0.0";
            // 
            // ethernetPrimaryDnsLabel
            // 
            this.ethernetPrimaryDnsLabel.AutoSize = true;
            this.ethernetPrimaryDnsLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.ethernetPrimaryDnsLabel.Location = new Point(48, 128);
            this.ethernetPrimaryDnsLabel.Name = "ethernetPrimaryDnsLabel";
            this.ethernetPrimaryDnsLabel.Size = new Size(74, 14);
            this.ethernetPrimaryDnsLabel.TabIndex = 8;
            this.ethernetPrimaryDnsLabel.Text = "Primary DNS:";
            // 
            // ethernetGatewayTextBox
            // 
            this.ethernetGatewayTextBox.BackColor = Color.Gainsboro;
            this.ethernetGatewayTextBox.Location = new Point(131, 94);
            this.ethernetGatewayTextBox.MaxLength = 15;
            this.ethernetGatewayTextBox.Name = "ethernetGatewayTextBox";
            this.ethernetGatewayTextBox.Size = new Size(100, 24);
            this.ethernetGatewayTextBox.TabIndex = 7;
            this.ethernetGatewayTextBox.Text = "0.0.0.0";
            // 
            // ethernetGatewayLabel
            // 
            this.ethernetGatewayLabel.AutoSize = true;
            this.ethernetGatewayLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.ethernetGatewayLabel.Location = new Point(67, 98);
            this.ethernetGatewayLabel.Name = "ethernetGatewayLabel";
            this.ethernetGatewayLabel.Size = new Size(55, 14);
            this.ethernetGatewayLabel.TabIndex = 6;
            this.ethernetGatewayLabel.Text = "Gateway:";
            // 
            // ethernetSubnetTextBox
            // 
            this.ethernetSubnetTextBox.BackColor = Color.Gainsboro;
            this.ethernetSubnetTextBox.Location = new Point(131, 64);
            this.ethernetSubnetTextBox.MaxLength = 15;
            this.ethernetSubnetTextBox.Name = "ethernetSubnetTextBox";
            this.ethernetSubnetTextBox.Size = new Size(100, 24);
            this.ethernetSubnetTextBox.TabIndex = 5;
            this.ethernetSubnetTextBox.Text = "0.0.0.0";
            // 
            // ethernetSubnetLabel
            // 
            this.ethernetSubnetLabel.AutoSize = true;
            this.ethernetSubnetLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.ethernetSubnetLabel.Location = new Point(48, 68);
            this.ethernetSubnetLabel.Name = "ethernetSubnetLabel";
            this.ethernetSubnetLabel.Size = new Size(74, 14);
            this.ethernetSubnetLabel.TabIndex = 4;
            this.ethernetSubnetLabel.Text = "Subnet Mask:";
            // 
            // ethernetIpAddressTextBox
            // 
            this.ethernetIpAddressTextBox.BackColor = Color.Gainsboro;
            this.ethernetIpAddressTextBox.Location = new Point(131, 34);
            this.ethernetIpAddressTextBox.MaxLength = 15;
            this.ethernetIpAddressTextBox.Name = "ethernetIpAddressTextBox";
            this.ethernetIpAddressTextBox.Size = new Size(100, 24);
            this.ethernetIpAddressTextBox.TabIndex = 3;
            this.ethernetIpAddressTextBox.Text = "0.0.0.0";
            // 
            // ethernetIpAddressLabel
            // 
            this.ethernetIpAddressLabel.AutoSize = true;
            this.ethernetIpAddressLabel.Font = new Font("Calibri", 9F, FontStyle.Bold);
            this.ethernetIpAddressLabel.Location = new Point(61, 38);
            this.ethernetIpAddressLabel.Name = "ethernetIpAddressLabel";
            this.ethernetIpAddressLabel.Size = new Size(61, 14);
            this.ethernetIpAddressLabel.TabIndex = 2;
            this.ethernetIpAddressLabel.Text = "IP Address:";
            // 
            // ethernetDhcpDisabledRadioButton
            // 
            this.ethernetDhcpDisabledRadioButton.AutoSize = true;
            this.ethernetDhcpDisabledRadioButton.Location = new Point(43, 12);
            this.ethernetDhcpDisabledRadioButton.Name = "ethernetDhcpDisabledRadioButton";
            this.ethernetDhcpDisabledRadioButton.Size = new Size(75, 21);
            this.ethernetDhcpDisabledRadioButton.TabIndex = 0;
            this.ethernetDhcpDisabledRadioButton.Text = "Disabled";
            this.ethernetDhcpDisabledRadioButton.UseVisualStyleBackColor = true;
            // The Ethernet DHCP pair reports to dhcpDisabledRadioButton_CheckedChanged, a
            // different handler from the Wi‑Fi pair's wifiDhcpDisabledRadioButton_CheckedChanged.
            // Changing one handler does not affect the other panel.
            this.ethernetDhcpDisabledRadioButton.CheckedChanged += new EventHandler(this.dhcpDisabledRadioButton_CheckedChanged);
            // 
            // ethernetDhcpEnabledRadioButton
            // 
            this.ethernetDhcpEnabledRadioButton.AutoSize = true;
            // Ethernet DHCP also starts enabled, so both DHCP groups open in the same state and
            // their Disabled handlers stay idle during setup.
            this.ethernetDhcpEnabledRadioButton.Checked = true;
            this.ethernetDhcpEnabledRadioButton.Location = new Point(125, 12);
            this.ethernetDhcpEnabledRadioButton.Name = "ethernetDhcpEnabledRadioButton";
            this.ethernetDhcpEnabledRadioButton.Size = new Size(71, 21);
            this.ethernetDhcpEnabledRadioButton.TabIndex = 1;
            this.ethernetDhcpEnabledRadioButton.TabStop = true;
            this.ethernetDhcpEnabledRadioButton.Text = "Enabled";
            this.ethernetDhcpEnabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // ethernetEnabledRadioButton
            // 
            this.ethernetEnabledRadioButton.AutoSize = true;
            // Unlike Wi‑Fi, Ethernet starts enabled. Its Disabled button stays unchecked, so
            // ethernetDisabledRadioButton_CheckedChanged is not called during setup.
            this.ethernetEnabledRadioButton.Checked = true;
            this.ethernetEnabledRadioButton.Location = new Point(8, 42);
            this.ethernetEnabledRadioButton.Name = "ethernetEnabledRadioButton";
            this.ethernetEnabledRadioButton.Size = new Size(71, 21);
            this.ethernetEnabledRadioButton.TabIndex = 1;
            this.ethernetEnabledRadioButton.TabStop = true;
            this.ethernetEnabledRadioButton.Text = "Enabled";
            this.ethernetEnabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // ethernetDisabledRadioButton
            // 
            this.ethernetDisabledRadioButton.AutoSize = true;
            this.ethernetDisabledRadioButton.Location = new Point(8, 21);
            this.ethernetDisabledRadioButton.Name = "ethernetDisabledRadioButton";
            this.ethernetDisabledRadioButton.Size = new Size(75, 21);
            this.ethernetDisabledRadioButton.TabIndex = 0;
            this.ethernetDisabledRadioButton.Text = "Disabled";
            this.ethernetDisabledRadioButton.UseVisualStyleBackColor = true;
            this.ethernetDisabledRadioButton.CheckedChanged += new EventHandler(this.ethernetDisabledRadioButton_CheckedChanged);
      // Anchoring to all four sides keeps the label's distance to each parent edge fixed, so it
      // grows and shrinks with its parent when the window is resized.
      this.deviceSettings_noDeviceLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.deviceSettings_noDeviceLabel.AutoSize = true;
      // A 48-point bold italic font makes this a large banner. The final argument 0 is the GDI
      // character set passed to the Font constructor, and GraphicsUnit.Point makes 48 a point
      // size.
      this.deviceSettings_noDeviceLabel.Font = new Font("Calibri", 48F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte) 0);
      this.deviceSettings_noDeviceLabel.Location = new Point(45, 144);
      this.deviceSettings_noDeviceLabel.Name = "deviceSettings_noDeviceLabel";
      this.deviceSettings_noDeviceLabel.Size = new Size(775, 156);
      this.deviceSettings_noDeviceLabel.TabIndex = 1;
      // The carriage return and line feed in the text split the message into two lines, and
      // TopCenter alignment centres each line at the top of the label.
      this.deviceSettings_noDeviceLabel.Text = "Connect device to configure \r\ncommunication settings.";
      this.deviceSettings_noDeviceLabel.TextAlign = ContentAlignment.TopCenter;
      // The banner starts hidden. Because AutoSize is true, its 775 by 156 size is recomputed from
      // the text and font once the label is laid out.
      this.deviceSettings_noDeviceLabel.Visible = false;
      // The firmware tab page is 867 by 449. Its Silver background is reused by the two borderless
      // status boxes below so they blend into the page.
      this.firmwareUpdateConfigTabPage.BackColor = Color.Silver;
      this.firmwareUpdateConfigTabPage.BorderStyle = BorderStyle.FixedSingle;
      this.firmwareUpdateConfigTabPage.Controls.Add(this.resetAccountSettingsButton);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.restoreToFactoryCalibrationButton);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.firmwareUpdateProgressBar);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.selectFirmwareFileLabel);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.firmwareVersionLabel);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.firmwareDeviceIdLabel);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.updateWarningTextBox);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.updatingDeviceStatusTextBox);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.firmwareUpdateButton);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.selectUpdateFileTextBox);
      this.firmwareUpdateConfigTabPage.Controls.Add(this.selectUpdateFileButton);
      this.firmwareUpdateConfigTabPage.Location = new Point(4, 22);
      this.firmwareUpdateConfigTabPage.Name = "firmwareUpdateConfigTabPage";
      this.firmwareUpdateConfigTabPage.Size = new Size(867, 449);
      this.firmwareUpdateConfigTabPage.TabIndex = 3;
      this.firmwareUpdateConfigTabPage.Text = "Firmware Update";
      // Paint runs on every redraw of the page. Enter and Leave fire as focus moves into and out
      // of this page, which gives firmwareUpdateConfigTabPage_Enter and _Leave a hook when the
      // user switches to or away from it.
      this.firmwareUpdateConfigTabPage.Paint += new PaintEventHandler(this.firmwareUpdateConfigTabPage_Paint);
      this.firmwareUpdateConfigTabPage.Enter += new EventHandler(this.firmwareUpdateConfigTabPage_Enter);
      this.firmwareUpdateConfigTabPage.Leave += new EventHandler(this.firmwareUpdateConfigTabPage_Leave);
      // Both maintenance buttons use x 722 and a 134 by 49 size, stacked at y 16 and 71. The first
      // ends at 16 + 49 = 65, leaving six pixels between them.
      this.resetAccountSettingsButton.Location = new Point(722, 71);
      this.resetAccountSettingsButton.Name = "resetAccountSettingsButton";
      this.resetAccountSettingsButton.Size = new Size(134, 49);
      this.resetAccountSettingsButton.TabIndex = 18;
      this.resetAccountSettingsButton.Text = "Reset Account Settings";
      this.resetAccountSettingsButton.UseVisualStyleBackColor = true;
      this.resetAccountSettingsButton.Click += new EventHandler(this.resetAccountSettingsButton_Click);
      this.restoreToFactoryCalibrationButton.Location = new Point(722, 16);
      this.restoreToFactoryCalibrationButton.Name = "restoreToFactoryCalibrationButton";
      this.restoreToFactoryCalibrationButton.Size = new Size(134, 49);
      this.restoreToFactoryCalibrationButton.TabIndex = 17;
      this.restoreToFactoryCalibrationButton.Text = "Restore to Factory Calibration";
      this.restoreToFactoryCalibrationButton.UseVisualStyleBackColor = true;
      this.restoreToFactoryCalibrationButton.Click += new EventHandler(this.restoreToFactoryCalibrationButton_Click);
      // The bar runs from x 43 to 840, that is 43 + 797. None of Minimum, Maximum or Value is set
      // here, so they keep the ProgressBar defaults of 0, 100 and 0 until code changes them.
      this.firmwareUpdateProgressBar.Location = new Point(43, 349);
      this.firmwareUpdateProgressBar.Name = "firmwareUpdateProgressBar";
      this.firmwareUpdateProgressBar.Size = new Size(797, 23);
      this.firmwareUpdateProgressBar.TabIndex = 2;
      this.selectFirmwareFileLabel.AutoSize = true;
      // This label uses a 9.75-point bold font, slightly larger than the 9-point labels elsewhere
      // in the file.
      this.selectFirmwareFileLabel.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.selectFirmwareFileLabel.Location = new Point(56, 41);
      this.selectFirmwareFileLabel.Name = "selectFirmwareFileLabel";
      this.selectFirmwareFileLabel.Size = new Size(155, 15);
      this.selectFirmwareFileLabel.TabIndex = 15;
      this.selectFirmwareFileLabel.Text = "Please select firmware file:";
      this.firmwareVersionLabel.AutoSize = true;
      this.firmwareVersionLabel.BackColor = Color.Transparent;
      // The Device ID and Version captions sit near the bottom left at y 393 and 417 on
      // transparent backgrounds, so the page's Silver colour and any Paint drawing show through
      // behind them.
      this.firmwareVersionLabel.Location = new Point(40, 417);
      this.firmwareVersionLabel.Name = "firmwareVersionLabel";
      this.firmwareVersionLabel.Size = new Size(54, 17);
      this.firmwareVersionLabel.TabIndex = 11;
      this.firmwareVersionLabel.Text = "Version:";
      this.firmwareDeviceIdLabel.AutoSize = true;
      this.firmwareDeviceIdLabel.BackColor = Color.Transparent;
      this.firmwareDeviceIdLabel.Location = new Point(40, 393);
      this.firmwareDeviceIdLabel.Name = "firmwareDeviceIdLabel";
      this.firmwareDeviceIdLabel.Size = new Size(67, 17);
      this.firmwareDeviceIdLabel.TabIndex = 10;
      this.firmwareDeviceIdLabel.Text = "Device ID:";
      // The warning is a borderless, read-only TextBox whose Silver background matches the tab
      // page, so it reads as plain text. It starts hidden, and its MaxLength of 100 only limits
      // typing.
      this.updateWarningTextBox.BackColor = Color.Silver;
      this.updateWarningTextBox.BorderStyle = BorderStyle.None;
      this.updateWarningTextBox.Font = new Font("Calibri", 15F, FontStyle.Bold);
      this.updateWarningTextBox.Location = new Point(138, 279);
      this.updateWarningTextBox.MaxLength = 100;
      this.updateWarningTextBox.Name = "updateWarningTextBox";
      this.updateWarningTextBox.ReadOnly = true;
      this.updateWarningTextBox.Size = new Size(588, 25);
      this.updateWarningTextBox.TabIndex = 9;
      this.updateWarningTextBox.Text = "(This may take several minutes.  Do not disconnect or power off.)";
      this.updateWarningTextBox.TextAlign = HorizontalAlignment.Center;
      this.updateWarningTextBox.Visible = false;
      // The status box starts with no text, so it shows nothing until text is assigned. Its
      // 30-point font in a 647-pixel width leaves room for one short centred line.
      this.updatingDeviceStatusTextBox.BackColor = Color.Silver;
      this.updatingDeviceStatusTextBox.BorderStyle = BorderStyle.None;
      this.updatingDeviceStatusTextBox.Font = new Font("Calibri", 30F, FontStyle.Bold);
      this.updatingDeviceStatusTextBox.Location = new Point(103, 180);
      this.updatingDeviceStatusTextBox.MaxLength = 100;
      this.updatingDeviceStatusTextBox.Name = "updatingDeviceStatusTextBox";
      this.updatingDeviceStatusTextBox.ReadOnly = true;
      this.updatingDeviceStatusTextBox.Size = new Size(647, 49);
      this.updatingDeviceStatusTextBox.TabIndex = 8;
      this.updatingDeviceStatusTextBox.TextAlign = HorizontalAlignment.Center;
      // The firmware Submit button is at (787, 413) with size 75 by 23, so its edges reach 862 and
      // 436, inside the 867 by 449 page.
      this.firmwareUpdateButton.Location = new Point(787, 413);
      this.firmwareUpdateButton.Name = "firmwareUpdateButton";
      this.firmwareUpdateButton.Size = new Size(75, 23);
      this.firmwareUpdateButton.TabIndex = 3;
      this.firmwareUpdateButton.Text = "Submit";
      this.firmwareUpdateButton.UseVisualStyleBackColor = true;
      this.firmwareUpdateButton.Click += new EventHandler(this.firmwareUpdateButton_Click);
      // The firmware path box has no MaxLength, so it keeps the TextBox default limit. The Browse
      // button beside it is handled by firmwareUpdateConfigTabPageBrowseButton_Click.
      this.selectUpdateFileTextBox.BackColor = Color.Gainsboro;
      this.selectUpdateFileTextBox.Location = new Point(59, 70);
      this.selectUpdateFileTextBox.Name = "selectUpdateFileTextBox";
      this.selectUpdateFileTextBox.Size = new Size(390, 24);
      this.selectUpdateFileTextBox.TabIndex = 0;
      this.selectUpdateFileButton.BackColor = Color.Gainsboro;
      this.selectUpdateFileButton.Location = new Point(470, 71);
      this.selectUpdateFileButton.Name = "selectUpdateFileButton";
      this.selectUpdateFileButton.Size = new Size(75, 23);
      this.selectUpdateFileButton.TabIndex = 1;
      this.selectUpdateFileButton.Text = "Browse";
      this.selectUpdateFileButton.UseVisualStyleBackColor = false;
      this.selectUpdateFileButton.Click += new EventHandler(this.firmwareUpdateConfigTabPageBrowseButton_Click);
      // The radio pairs are split into panel2 and panel3 so the Proxy and Authentication choices
      // stay independent. If all four buttons shared the tab page as parent, checking any one
      // would clear the other three.
      this.proxyTabPage.BackColor = Color.Silver;
      this.proxyTabPage.BorderStyle = BorderStyle.FixedSingle;
      this.proxyTabPage.Controls.Add(this.proxySubmitButton);
      this.proxyTabPage.Controls.Add(this.proxyPasswordTextBox);
      this.proxyTabPage.Controls.Add(this.proxyUsernameTextBox);
      this.proxyTabPage.Controls.Add(this.proxyPortTextBox);
      this.proxyTabPage.Controls.Add(this.proxyUrlTextBox);
      this.proxyTabPage.Controls.Add(this.proxyPasswordLabel);
      this.proxyTabPage.Controls.Add(this.proxyUsernameLabel);
      this.proxyTabPage.Controls.Add(this.proxyPortLabel);
      this.proxyTabPage.Controls.Add(this.proxyUrlLabel);
      this.proxyTabPage.Controls.Add(this.panel3);
      this.proxyTabPage.Controls.Add(this.panel2);
      this.proxyTabPage.Controls.Add(this.authenticationLabel);
      this.proxyTabPage.Controls.Add(this.proxyLabel);
      this.proxyTabPage.Location = new Point(4, 22);
      this.proxyTabPage.Name = "proxyTabPage";
      this.proxyTabPage.Size = new Size(867, 449);
      this.proxyTabPage.TabIndex = 4;
      this.proxyTabPage.Text = "Proxy";
      // Submit and both Proxy radio buttons start disabled, so on a fresh form nothing on this tab
      // can be changed or submitted until code enables them.
      this.proxySubmitButton.Enabled = false;
      this.proxySubmitButton.Location = new Point(787, 413);
      this.proxySubmitButton.Name = "proxySubmitButton";
      this.proxySubmitButton.Size = new Size(75, 23);
      this.proxySubmitButton.TabIndex = 18;
      this.proxySubmitButton.Text = "Submit";
      this.proxySubmitButton.UseVisualStyleBackColor = true;
      this.proxySubmitButton.Click += new EventHandler(this.proxySubmitButton_Click);
      this.proxyPasswordTextBox.Location = new Point(151, 196);
      this.proxyPasswordTextBox.Name = "proxyPasswordTextBox";
      // PasswordChar '*' masks the typed password with asterisks. The SMTP and admin password
      // boxes use UseSystemPasswordChar instead, which shows the system's own masking character.
      this.proxyPasswordTextBox.PasswordChar = '*';
      this.proxyPasswordTextBox.Size = new Size(446, 24);
      this.proxyPasswordTextBox.TabIndex = 17;
      this.proxyPasswordTextBox.Visible = false;
      this.proxyUsernameTextBox.Location = new Point(151, 161);
      this.proxyUsernameTextBox.Name = "proxyUsernameTextBox";
      this.proxyUsernameTextBox.Size = new Size(446, 24);
      this.proxyUsernameTextBox.TabIndex = 16;
      this.proxyUsernameTextBox.Visible = false;
      // The port is a plain TextBox with no MaxLength or numeric limit, so any text can be typed
      // into it. The same holds for the SMTP port box.
      this.proxyPortTextBox.Location = new Point(151, 126);
      this.proxyPortTextBox.Name = "proxyPortTextBox";
      this.proxyPortTextBox.Size = new Size(446, 24);
      this.proxyPortTextBox.TabIndex = 15;
      this.proxyPortTextBox.Visible = false;
      // The proxy detail rows step down by 35 pixels, at y 91, 126, 161 and 196, with labels 4
      // pixels lower. Every detail box and label starts hidden.
      this.proxyUrlTextBox.Location = new Point(151, 91);
      this.proxyUrlTextBox.Name = "proxyUrlTextBox";
      this.proxyUrlTextBox.Size = new Size(446, 24);
      this.proxyUrlTextBox.TabIndex = 14;
      this.proxyUrlTextBox.Visible = false;
      this.proxyPasswordLabel.AutoSize = true;
      this.proxyPasswordLabel.Location = new Point(25, 200);
      this.proxyPasswordLabel.Name = "proxyPasswordLabel";
      this.proxyPasswordLabel.Size = new Size(102, 17);
      this.proxyPasswordLabel.TabIndex = 13;
      this.proxyPasswordLabel.Text = "Proxy Password:";
      this.proxyPasswordLabel.Visible = false;
      this.proxyUsernameLabel.AutoSize = true;
      this.proxyUsernameLabel.Location = new Point(25, 165);
      this.proxyUsernameLabel.Name = "proxyUsernameLabel";
      this.proxyUsernameLabel.Size = new Size(106, 17);
      this.proxyUsernameLabel.TabIndex = 12;
      this.proxyUsernameLabel.Text = "Proxy Username:";
      this.proxyUsernameLabel.Visible = false;
      this.proxyPortLabel.AutoSize = true;
      this.proxyPortLabel.Location = new Point(25, 130);
      this.proxyPortLabel.Name = "proxyPortLabel";
      this.proxyPortLabel.Size = new Size(71, 17);
      this.proxyPortLabel.TabIndex = 11;
      this.proxyPortLabel.Text = "Proxy Port:";
      this.proxyPortLabel.Visible = false;
      this.proxyUrlLabel.AutoSize = true;
      this.proxyUrlLabel.Location = new Point(25, 95);
      this.proxyUrlLabel.Name = "proxyUrlLabel";
      this.proxyUrlLabel.Size = new Size(70, 17);
      this.proxyUrlLabel.TabIndex = 10;
      this.proxyUrlLabel.Text = "Proxy URL:";
      this.proxyUrlLabel.Visible = false;
      // panel3 holds the Authentication pair at y 54, directly under panel2 at y 19. The panels
      // stay visible, but at start their contents are disabled or hidden.
      this.panel3.Controls.Add(this.authDisabledButton);
      this.panel3.Controls.Add(this.authEnabledButton);
      this.panel3.Location = new Point(151, 54);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(161, 28);
      this.panel3.TabIndex = 9;
      this.authDisabledButton.AutoSize = true;
      // Authentication starts disabled, and both of its buttons are hidden along with the
      // Authentication label.
      this.authDisabledButton.Checked = true;
      this.authDisabledButton.Location = new Point(3, 3);
      this.authDisabledButton.Name = "authDisabledButton";
      this.authDisabledButton.Size = new Size(75, 21);
      this.authDisabledButton.TabIndex = 5;
      this.authDisabledButton.TabStop = true;
      this.authDisabledButton.Text = "Disabled";
      this.authDisabledButton.UseVisualStyleBackColor = true;
      this.authDisabledButton.Visible = false;
      this.authEnabledButton.AutoSize = true;
      this.authEnabledButton.Location = new Point(84, 3);
      this.authEnabledButton.Name = "authEnabledButton";
      this.authEnabledButton.Size = new Size(71, 21);
      this.authEnabledButton.TabIndex = 6;
      this.authEnabledButton.Text = "Enabled";
      this.authEnabledButton.UseVisualStyleBackColor = true;
      this.authEnabledButton.Visible = false;
      // Only the Enabled button carries a handler. CheckedChanged also fires on the button being
      // unchecked, so authEnabledButton_CheckedChanged sees both directions of the switch, and the
      // same applies to proxyEnabledButton_CheckedChanged below.
      this.authEnabledButton.CheckedChanged += new EventHandler(this.authEnabledButton_CheckedChanged);
      this.panel2.Controls.Add(this.proxyDisabledButton);
      this.panel2.Controls.Add(this.proxyEnabledButton);
      this.panel2.Location = new Point(151, 19);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(161, 28);
      this.panel2.TabIndex = 8;
      this.proxyDisabledButton.AutoSize = true;
      // Proxy starts off: Disabled is checked, and both buttons are disabled, so the user cannot
      // flip them until code sets Enabled.
      this.proxyDisabledButton.Checked = true;
      this.proxyDisabledButton.Enabled = false;
      this.proxyDisabledButton.Location = new Point(3, 3);
      this.proxyDisabledButton.Name = "proxyDisabledButton";
      this.proxyDisabledButton.Size = new Size(75, 21);
      this.proxyDisabledButton.TabIndex = 2;
      this.proxyDisabledButton.TabStop = true;
      this.proxyDisabledButton.Text = "Disabled";
      this.proxyDisabledButton.UseVisualStyleBackColor = true;
      this.proxyEnabledButton.AutoSize = true;
      this.proxyEnabledButton.Enabled = false;
      this.proxyEnabledButton.Location = new Point(84, 3);
      this.proxyEnabledButton.Name = "proxyEnabledButton";
      this.proxyEnabledButton.Size = new Size(71, 21);
      this.proxyEnabledButton.TabIndex = 3;
      this.proxyEnabledButton.Text = "Enabled";
      this.proxyEnabledButton.UseVisualStyleBackColor = true;
      this.proxyEnabledButton.CheckedChanged += new EventHandler(this.proxyEnabledButton_CheckedChanged);
      this.authenticationLabel.AutoSize = true;
      this.authenticationLabel.Location = new Point(25, 60);
      this.authenticationLabel.Name = "authenticationLabel";
      this.authenticationLabel.Size = new Size(96, 17);
      this.authenticationLabel.TabIndex = 7;
      this.authenticationLabel.Text = "Authentication:";
      this.authenticationLabel.Visible = false;
      // proxyLabel is the only proxy caption with no Visible = false, so it and the disabled radio
      // pair are what the tab shows at start.
      this.proxyLabel.AutoSize = true;
      this.proxyLabel.Location = new Point(25, 25);
      this.proxyLabel.Name = "proxyLabel";
      this.proxyLabel.Size = new Size(44, 17);
      this.proxyLabel.TabIndex = 4;
      this.proxyLabel.Text = "Proxy:";
      // setupPage is 875 by 475 and holds only applicationTabControl.
      this.setupPage.BackColor = Color.Silver;
      this.setupPage.BackgroundImageLayout = ImageLayout.None;
      this.setupPage.Controls.Add(this.applicationTabControl);
      this.setupPage.Location = new Point(4, 24);
      this.setupPage.Name = "setupPage";
      this.setupPage.Size = new Size(875, 475);
      this.setupPage.TabIndex = 8;
      this.setupPage.Text = "Setup";
      // Application is added first, so it is tab index 0, and SelectedIndex 0 selects it when the
      // setup page first shows.
      this.applicationTabControl.Controls.Add(this.appTabPage);
      this.applicationTabControl.Controls.Add(this.deviceDefaultsTabPage);
      // DockStyle.Fill overrides the Location and Size given next and keeps the tab control the
      // full size of setupPage when the page is resized.
      this.applicationTabControl.Dock = DockStyle.Fill;
      this.applicationTabControl.Location = new Point(0, 0);
      this.applicationTabControl.Name = "applicationTabControl";
      this.applicationTabControl.SelectedIndex = 0;
      this.applicationTabControl.Size = new Size(875, 475);
      this.applicationTabControl.TabIndex = 1;
      this.appTabPage.BackColor = Color.Silver;
      this.appTabPage.BorderStyle = BorderStyle.FixedSingle;
      // emailServerGroupBox is added to the page before remoteServerGroupBox, so where the two
      // overlap the email group is higher in z-order.
      this.appTabPage.Controls.Add(this.emailServerGroupBox);
      this.appTabPage.Controls.Add(this.displaySettingsGroupBox);
      this.appTabPage.Controls.Add(this.remoteServerGroupBox);
      this.appTabPage.Location = new Point(4, 24);
      this.appTabPage.Name = "appTabPage";
      this.appTabPage.Padding = new Padding(3);
      this.appTabPage.Size = new Size(867, 447);
      this.appTabPage.TabIndex = 0;
      this.appTabPage.Text = "Application";
      // The email group spans x 417 to 859 and y 202 to 439, inside the area the remote server
      // group covers from x 5 to 859. It starts hidden, so at start only the remote server group
      // shows there.
      this.emailServerGroupBox.BackColor = Color.LightGray;
      this.emailServerGroupBox.Controls.Add(this.emailSubmitButton);
      this.emailServerGroupBox.Controls.Add(this.testEmailButton);
      this.emailServerGroupBox.Controls.Add(this.emailIntervalNumericUpDown);
      this.emailServerGroupBox.Controls.Add(this.label14);
      this.emailServerGroupBox.Controls.Add(this.smtpSslEnabledCheckBox);
      this.emailServerGroupBox.Controls.Add(this.smtpPasswordLabel);
      this.emailServerGroupBox.Controls.Add(this.smtpUsernameLabel);
      this.emailServerGroupBox.Controls.Add(this.smtpPasswordTextBox);
      this.emailServerGroupBox.Controls.Add(this.smtpUsernameTextBox);
      this.emailServerGroupBox.Controls.Add(this.smtpPortTextBox);
      this.emailServerGroupBox.Controls.Add(this.smtpAddressLabel);
      this.emailServerGroupBox.Controls.Add(this.smtpPorttLabel);
      this.emailServerGroupBox.Controls.Add(this.smtpAddressTextBox);
      this.emailServerGroupBox.Location = new Point(417, 202);
      this.emailServerGroupBox.Name = "emailServerGroupBox";
      this.emailServerGroupBox.Size = new Size(442, 237);
      this.emailServerGroupBox.TabIndex = 13;
      this.emailServerGroupBox.TabStop = false;
      this.emailServerGroupBox.Text = "Email Server";
      this.emailServerGroupBox.Visible = false;
      // Coordinates are relative to this group box, so emailSubmitButton and the remote server
      // Submit button can both use (314, 206) without sharing a spot on screen.
      this.emailSubmitButton.Location = new Point(314, 206);
      this.emailSubmitButton.Name = "emailSubmitButton";
      this.emailSubmitButton.Size = new Size(106, 23);
      this.emailSubmitButton.TabIndex = 75;
      this.emailSubmitButton.Text = "Submit";
      this.emailSubmitButton.UseVisualStyleBackColor = true;
      this.emailSubmitButton.Click += new EventHandler(this.emailSubmitButton_Click);
      this.testEmailButton.Location = new Point(314, 171);
      this.testEmailButton.Name = "testEmailButton";
      this.testEmailButton.Size = new Size(106, 23);
      this.testEmailButton.TabIndex = 74;
      this.testEmailButton.Text = "Send Test Email";
      this.testEmailButton.UseVisualStyleBackColor = true;
      this.testEmailButton.Click += new EventHandler(this.testEmailButton_Click);
      this.emailIntervalNumericUpDown.Location = new Point(240, 171);
      // The decimal is built from four 32-bit parts: low, middle, high and flags. A flags word of
      // 0 means positive with no decimal places, so the maximum is exactly 1440 minutes, which is
      // 24 hours.
      this.emailIntervalNumericUpDown.Maximum = new Decimal(new int[4]
      {
        1440,
        0,
        0,
        0
      });
      // The minimum is 1 by the same encoding, so the interval can never be zero. NumericUpDown
      // clamps values typed outside 1 to 1440 back into that range.
      this.emailIntervalNumericUpDown.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.emailIntervalNumericUpDown.Name = "emailIntervalNumericUpDown";
      this.emailIntervalNumericUpDown.Size = new Size(52, 24);
      this.emailIntervalNumericUpDown.TabIndex = 73;
      // The starting value of 1 equals the minimum, so a fresh form proposes the shortest
      // interval, one minute.
      this.emailIntervalNumericUpDown.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.label14.AutoSize = true;
      this.label14.Location = new Point(15, 173);
      this.label14.Name = "label14";
      this.label14.Size = new Size(211, 17);
      this.label14.TabIndex = 72;
      this.label14.Text = "Interval between e-mails (minutes):";
      // The SSL checkbox starts unchecked, and no event handler is attached to it in this method.
      this.smtpSslEnabledCheckBox.AutoSize = true;
      this.smtpSslEnabledCheckBox.Location = new Point(18, 145);
      this.smtpSslEnabledCheckBox.Name = "smtpSslEnabledCheckBox";
      this.smtpSslEnabledCheckBox.Size = new Size(228, 21);
      this.smtpSslEnabledCheckBox.TabIndex = 71;
      this.smtpSslEnabledCheckBox.Text = "Use SSL to connect (recommended)";
      this.smtpSslEnabledCheckBox.UseVisualStyleBackColor = true;
      this.smtpPasswordLabel.AutoSize = true;
      this.smtpPasswordLabel.Location = new Point(156, 114);
      this.smtpPasswordLabel.Name = "smtpPasswordLabel";
      this.smtpPasswordLabel.Size = new Size(67, 17);
      this.smtpPasswordLabel.TabIndex = 70;
      this.smtpPasswordLabel.Text = "Password:";
      this.smtpUsernameLabel.AutoSize = true;
      this.smtpUsernameLabel.Location = new Point(152, 83);
      this.smtpUsernameLabel.Name = "smtpUsernameLabel";
      this.smtpUsernameLabel.Size = new Size(71, 17);
      this.smtpUsernameLabel.TabIndex = 69;
      this.smtpUsernameLabel.Text = "Username:";
      this.smtpPasswordTextBox.BackColor = Color.Gainsboro;
      // The SMTP password box is masked with UseSystemPasswordChar and has no MaxLength, unlike
      // the admin password box, which caps at 20.
      this.smtpPasswordTextBox.Location = new Point(230, 114);
      this.smtpPasswordTextBox.Name = "smtpPasswordTextBox";
      this.smtpPasswordTextBox.Size = new Size(190, 24);
      this.smtpPasswordTextBox.TabIndex = 68;
      this.smtpPasswordTextBox.UseSystemPasswordChar = true;
      this.smtpUsernameTextBox.BackColor = Color.Gainsboro;
      this.smtpUsernameTextBox.Location = new Point(230, 83);
      this.smtpUsernameTextBox.Name = "smtpUsernameTextBox";
      this.smtpUsernameTextBox.Size = new Size(190, 24);
      this.smtpUsernameTextBox.TabIndex = 67;
      this.smtpPortTextBox.BackColor = Color.Gainsboro;
      this.smtpPortTextBox.Location = new Point(230, 52);
      this.smtpPortTextBox.Name = "smtpPortTextBox";
      this.smtpPortTextBox.Size = new Size(100, 24);
      this.smtpPortTextBox.TabIndex = 66;
      this.smtpAddressLabel.AutoSize = true;
      this.smtpAddressLabel.Location = new Point(10, 25);
      this.smtpAddressLabel.Name = "smtpAddressLabel";
      this.smtpAddressLabel.Size = new Size(214, 17);
      this.smtpAddressLabel.TabIndex = 64;
      this.smtpAddressLabel.Text = "SMTP Server (e.g. smtp.gmail.com):";
      this.smtpPorttLabel.AutoSize = true;
      this.smtpPorttLabel.Location = new Point(94, 52);
      this.smtpPorttLabel.Name = "smtpPorttLabel";
      this.smtpPorttLabel.Size = new Size(129, 17);
      this.smtpPorttLabel.TabIndex = 65;
      this.smtpPorttLabel.Text = "SMTP Port (e.g. 587):";
      // The server box at x 230 is 204 wide, ending at 434 inside the 442-wide group. The port box
      // is 100 wide and the username and password boxes are 190 wide.
      this.smtpAddressTextBox.BackColor = Color.Gainsboro;
      this.smtpAddressTextBox.Location = new Point(230, 21);
      this.smtpAddressTextBox.Name = "smtpAddressTextBox";
      this.smtpAddressTextBox.Size = new Size(204, 24);
      this.smtpAddressTextBox.TabIndex = 63;
      this.displaySettingsGroupBox.BackColor = Color.LightGray;
      // The three checkboxes in this group use CheckStateChanged, which fires whether the state
      // changes by a click or by code setting Checked, so loading saved values into them also runs
      // their handlers.
      this.displaySettingsGroupBox.Controls.Add(this.useSerialNumberCheckBox);
      this.displaySettingsGroupBox.Controls.Add(this.disableDeviceTextCheckBox);
      this.displaySettingsGroupBox.Controls.Add(this.audioCheckBox);
      this.displaySettingsGroupBox.Controls.Add(this.homeScreenDeviceColorLabel);
      this.displaySettingsGroupBox.Controls.Add(this.homeScreenDeviceButton);
      this.displaySettingsGroupBox.Controls.Add(this.label15);
      this.displaySettingsGroupBox.Controls.Add(this.backgroundImageTextBox);
      this.displaySettingsGroupBox.Controls.Add(this.selectBackgroundImageButton);
      this.displaySettingsGroupBox.Controls.Add(this.applicationRadiationUnitsComboBox);
      this.displaySettingsGroupBox.Controls.Add(this.label1);
      this.displaySettingsGroupBox.Location = new Point(5, 1);
      this.displaySettingsGroupBox.Name = "displaySettingsGroupBox";
      this.displaySettingsGroupBox.Size = new Size(854, 183);
      this.displaySettingsGroupBox.TabIndex = 10;
      this.displaySettingsGroupBox.TabStop = false;
      this.displaySettingsGroupBox.Text = "Display Settings";
      this.useSerialNumberCheckBox.AutoSize = true;
      this.useSerialNumberCheckBox.Location = new Point(614, 117);
      this.useSerialNumberCheckBox.Name = "useSerialNumberCheckBox";
      this.useSerialNumberCheckBox.Size = new Size(227, 21);
      this.useSerialNumberCheckBox.TabIndex = 16;
      this.useSerialNumberCheckBox.Text = "Use Serial Number for device name";
      this.useSerialNumberCheckBox.UseVisualStyleBackColor = true;
      this.useSerialNumberCheckBox.CheckStateChanged += new EventHandler(this.useSerialNumberCheckBox_CheckStateChanged);
      this.disableDeviceTextCheckBox.AutoSize = true;
      this.disableDeviceTextCheckBox.Location = new Point(614, 83);
      this.disableDeviceTextCheckBox.Name = "disableDeviceTextCheckBox";
      this.disableDeviceTextCheckBox.Size = new Size(135, 21);
      this.disableDeviceTextCheckBox.TabIndex = 15;
      this.disableDeviceTextCheckBox.Text = "Disable device text";
      this.disableDeviceTextCheckBox.UseVisualStyleBackColor = true;
      this.disableDeviceTextCheckBox.CheckStateChanged += new EventHandler(this.disableDeviceTextCheckBox_CheckStateChanged);
      this.audioCheckBox.AutoSize = true;
      this.audioCheckBox.Location = new Point(614, 151);
      this.audioCheckBox.Name = "audioCheckBox";
      this.audioCheckBox.Size = new Size(154, 21);
      this.audioCheckBox.TabIndex = 14;
      this.audioCheckBox.Text = "Enable PC Audio Alarm";
      this.audioCheckBox.UseVisualStyleBackColor = true;
      this.audioCheckBox.CheckStateChanged += new EventHandler(this.audioCheckBox_CheckStateChanged);
      // The colour caption sits under the button and has its own Click handler, so clicking the
      // text runs homeScreenDeviceColorLabel_Click rather than the button's
      // homeScreenDeviceButton_Click.
      this.homeScreenDeviceColorLabel.AutoSize = true;
      this.homeScreenDeviceColorLabel.Location = new Point(628, 58);
      this.homeScreenDeviceColorLabel.Name = "homeScreenDeviceColorLabel";
      this.homeScreenDeviceColorLabel.Size = new Size(158, 17);
      this.homeScreenDeviceColorLabel.TabIndex = 9;
      this.homeScreenDeviceColorLabel.Text = "Home Screen Device Color";
      this.homeScreenDeviceColorLabel.Click += new EventHandler(this.homeScreenDeviceColorLabel_Click);
      this.homeScreenDeviceButton.Location = new Point(608, 25);
      this.homeScreenDeviceButton.Name = "homeScreenDeviceButton";
      this.homeScreenDeviceButton.Size = new Size(187, 23);
      this.homeScreenDeviceButton.TabIndex = 8;
      this.homeScreenDeviceButton.Text = "Home Screen Device Color";
      this.homeScreenDeviceButton.UseVisualStyleBackColor = true;
      this.homeScreenDeviceButton.Click += new EventHandler(this.homeScreenDeviceButton_Click);
      this.label15.AutoSize = true;
      this.label15.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label15.Location = new Point(13, 113);
      this.label15.Name = "label15";
      this.label15.Size = new Size(355, 14);
      this.label15.TabIndex = 7;
      // The hint's two figures agree: 873 divided by 472 is about 1.85.
      this.label15.Text = "Select a Background Image (873x472 pixels or 1.85:1 aspect ratio)";
      // The background image path box has no MaxLength. The Browse button next to it at x 507 is
      // handled by selectBackgroundImageButton_Click.
      this.backgroundImageTextBox.BackColor = Color.Gainsboro;
      this.backgroundImageTextBox.Location = new Point(16, 138);
      this.backgroundImageTextBox.Name = "backgroundImageTextBox";
      this.backgroundImageTextBox.Size = new Size(472, 24);
      this.backgroundImageTextBox.TabIndex = 6;
      this.selectBackgroundImageButton.Location = new Point(507, 139);
      this.selectBackgroundImageButton.Name = "selectBackgroundImageButton";
      this.selectBackgroundImageButton.Size = new Size(73, 23);
      this.selectBackgroundImageButton.TabIndex = 5;
      this.selectBackgroundImageButton.Text = "Browse";
      // UseMnemonic false shows an ampersand in the caption literally instead of turning the next
      // letter into an Alt shortcut.
      this.selectBackgroundImageButton.UseMnemonic = false;
      this.selectBackgroundImageButton.UseVisualStyleBackColor = true;
      this.selectBackgroundImageButton.Click += new EventHandler(this.selectBackgroundImageButton_Click);
      this.applicationRadiationUnitsComboBox.BackColor = Color.Gainsboro;
      this.applicationRadiationUnitsComboBox.DisplayMember = "0";
      this.applicationRadiationUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.applicationRadiationUnitsComboBox.FormattingEnabled = true;
      // The list order gives index 0 Counts/Sec, 1 uSv/Hr and 2 mRem/Hr. MaxDropDownItems 3 equals
      // the item count, so the open list shows every entry without a scrollbar.
      this.applicationRadiationUnitsComboBox.Items.AddRange(new object[3]
      {
        "Counts/Sec",
        "uSv/Hr",
        "mRem/Hr"
      });
      this.applicationRadiationUnitsComboBox.Location = new Point(178, 25);
      this.applicationRadiationUnitsComboBox.MaxDropDownItems = 3;
      this.applicationRadiationUnitsComboBox.Name = "applicationRadiationUnitsComboBox";
      this.applicationRadiationUnitsComboBox.Size = new Size(121, 23);
      this.applicationRadiationUnitsComboBox.TabIndex = 3;
      this.applicationRadiationUnitsComboBox.ValueMember = "0";
      // SelectionChangeCommitted fires only when the user commits a pick, not when code sets
      // SelectedIndex or Text. Loading a saved unit into this box therefore does not run the
      // handler.
      this.applicationRadiationUnitsComboBox.SelectionChangeCommitted += new EventHandler(this.applicationRadiationUnitsComboBox_SelectionChangeCommitted);
      this.label1.AutoSize = true;
      this.label1.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label1.Location = new Point(55, 29);
      this.label1.Name = "label1";
      this.label1.Size = new Size(95, 14);
      this.label1.TabIndex = 4;
      this.label1.Text = "Radiation Units:";
      // The remote server group spans the full tab width from x 5 to 859 and y 202 to 439,
      // directly below the display settings group, which ends at 1 + 183 = 184.
      this.remoteServerGroupBox.BackColor = Color.LightGray;
      this.remoteServerGroupBox.Controls.Add(this.urlInfoLabel);
      this.remoteServerGroupBox.Controls.Add(this.usingDxAssistantCheckBox);
      this.remoteServerGroupBox.Controls.Add(this.needUsbToChangeLabel);
      this.remoteServerGroupBox.Controls.Add(this.optionalUrlLabel);
      this.remoteServerGroupBox.Controls.Add(this.changePasswordButton);
      this.remoteServerGroupBox.Controls.Add(this.applicationConfigurationButton);
      this.remoteServerGroupBox.Controls.Add(this.adminPasswordTextBox);
      this.remoteServerGroupBox.Controls.Add(this.customerIdTextBox);
      this.remoteServerGroupBox.Controls.Add(this.serverUrlTextBox);
      this.remoteServerGroupBox.Controls.Add(this.serverUrlLabel);
      this.remoteServerGroupBox.Controls.Add(this.customerIdLabel);
      this.remoteServerGroupBox.Controls.Add(this.adminPasswordLabel);
      this.remoteServerGroupBox.Controls.Add(this.adminUserNameTextBox);
      this.remoteServerGroupBox.Controls.Add(this.AdminUserNameLabel);
      this.remoteServerGroupBox.Location = new Point(5, 202);
      this.remoteServerGroupBox.Name = "remoteServerGroupBox";
      this.remoteServerGroupBox.Size = new Size(854, 237);
      this.remoteServerGroupBox.TabIndex = 11;
      this.remoteServerGroupBox.TabStop = false;
      this.remoteServerGroupBox.Text = "Remote Server";
      this.urlInfoLabel.AutoSize = true;
      this.urlInfoLabel.Font = new Font("Calibri", 9f);
      this.urlInfoLabel.Location = new Point(175, 169);
      this.urlInfoLabel.Name = "urlInfoLabel";
      this.urlInfoLabel.Size = new Size(413, 14);
      this.urlInfoLabel.TabIndex = 16;
      this.urlInfoLabel.Text = "DX-Assistant (installed at your facility): Contact your IT department for URL.";
      // The checkbox's CheckedChanged handler, usingDxAssistantCheckBox_CheckedChanged, runs on
      // every change, including changes made from code.
      this.usingDxAssistantCheckBox.AutoSize = true;
      this.usingDxAssistantCheckBox.Font = new Font("Calibri", 9f);
      this.usingDxAssistantCheckBox.Location = new Point(36, 187);
      this.usingDxAssistantCheckBox.Name = "usingDxAssistantCheckBox";
      this.usingDxAssistantCheckBox.Size = new Size(129, 18);
      this.usingDxAssistantCheckBox.TabIndex = 15;
      this.usingDxAssistantCheckBox.Text = "Using DX-Assistant";
      this.usingDxAssistantCheckBox.UseVisualStyleBackColor = true;
      this.usingDxAssistantCheckBox.CheckedChanged += new EventHandler(this.usingDxAssistantCheckBox_CheckedChanged);
      this.needUsbToChangeLabel.AutoSize = true;
      this.needUsbToChangeLabel.Location = new Point(15, 24);
      this.needUsbToChangeLabel.Name = "needUsbToChangeLabel";
      this.needUsbToChangeLabel.Size = new Size(311, 17);
      this.needUsbToChangeLabel.TabIndex = 14;
      this.needUsbToChangeLabel.Text = "Device needs to be attached by USB to change these.";
      this.optionalUrlLabel.AutoSize = true;
      this.optionalUrlLabel.Location = new Point(175, 206);
      this.optionalUrlLabel.Name = "optionalUrlLabel";
      this.optionalUrlLabel.Size = new Size(349, 17);
      this.optionalUrlLabel.TabIndex = 13;
      this.optionalUrlLabel.Text = "Optional: only for use when using device with DX Dashboard";
      // The Change Password button at (178, 93) shares its spot with the hidden admin password box
      // at (178, 94). At start only the button is visible there.
      this.changePasswordButton.Location = new Point(178, 93);
      this.changePasswordButton.Name = "changePasswordButton";
      this.changePasswordButton.Size = new Size(119, 23);
      this.changePasswordButton.TabIndex = 9;
      this.changePasswordButton.Text = "Change Password";
      this.changePasswordButton.UseVisualStyleBackColor = true;
      this.changePasswordButton.Click += new EventHandler(this.changePasswordButton_Click);
      // The remote server Submit button is handled by applicationConfigurationButton_Click,
      // separate from the email group's emailSubmitButton_Click.
      this.applicationConfigurationButton.Location = new Point(314, 206);
      this.applicationConfigurationButton.Name = "applicationConfigurationButton";
      this.applicationConfigurationButton.Size = new Size(75, 23);
      this.applicationConfigurationButton.TabIndex = 12;
      this.applicationConfigurationButton.Text = "Submit";
      this.applicationConfigurationButton.UseVisualStyleBackColor = true;
      this.applicationConfigurationButton.Click += new EventHandler(this.applicationConfigurationButton_Click);
      // The admin password is masked, limited to 20 typed characters and hidden at start.
      this.adminPasswordTextBox.BackColor = Color.Gainsboro;
      this.adminPasswordTextBox.Location = new Point(178, 94);
      this.adminPasswordTextBox.MaxLength = 20;
      this.adminPasswordTextBox.Name = "adminPasswordTextBox";
      this.adminPasswordTextBox.Size = new Size(211, 24);
      this.adminPasswordTextBox.TabIndex = 2;
      this.adminPasswordTextBox.UseSystemPasswordChar = true;
      this.adminPasswordTextBox.Visible = false;
      this.customerIdTextBox.BackColor = Color.Gainsboro;
      this.customerIdTextBox.Location = new Point(178, 134);
      // Customer ID accepts at most four typed characters in a 62-pixel box.
      this.customerIdTextBox.MaxLength = 4;
      this.customerIdTextBox.Name = "customerIdTextBox";
      this.customerIdTextBox.Size = new Size(62, 24);
      this.customerIdTextBox.TabIndex = 3;
      this.serverUrlTextBox.BackColor = Color.Gainsboro;
      this.serverUrlTextBox.Location = new Point(178, 134);
      // The server URL box accepts up to 70 typed characters and is 211 pixels wide, the same
      // width as the admin password box above it.
      this.serverUrlTextBox.MaxLength = 70;
      this.serverUrlTextBox.Name = "serverUrlTextBox";
      this.serverUrlTextBox.Size = new Size(211, 24);
      this.serverUrlTextBox.TabIndex = 4;
      this.serverUrlLabel.AutoSize = true;
      // serverUrlLabel and customerIdLabel both use Calibri 9 regular in points with character set
      // 0, and both sit on the row at y 138, four pixels below the boxes at y 134.
      this.serverUrlLabel.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.serverUrlLabel.Location = new Point(105, 138);
      this.serverUrlLabel.Name = "serverUrlLabel";
      this.serverUrlLabel.Size = new Size(66, 14);
      this.serverUrlLabel.TabIndex = 8;
      this.serverUrlLabel.Text = "Server URL:";
      this.customerIdLabel.AutoSize = true;
      this.customerIdLabel.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.customerIdLabel.Location = new Point(95, 138);
      this.customerIdLabel.Name = "customerIdLabel";
    }
  }
}
