/*
 * Drives the running program's device handling end to end. Each test starts the device with
 * command-line options through the shared ProgramFixture and waits for the form to make it
 * current. It then works the form's controls on the UI thread through program.Ui and checks the
 * result in the device's state text, the portal log, the recorded message boxes and the form's
 * labels. Two tests skip the form and talk to the device through a DugsUsb of their own, which
 * withoutTheForm allows by turning the form's USB notifications off. As members of the xUnit
 * "program" collection, the tests run one at a time against one program, so handlers such as
 * Answer are reset in finally blocks.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using RensaTor;
using SymeRio;
using Xunit;

/// <summary>
/// The device jobs through the program's own USB code (DugsUsb, stubs/win32) with the simulated
/// device: the transport, connecting and claiming, a config page, a firmware upload, the account
/// reset and the setId command line.
/// </summary>
[Collection("program")]
public class DeviceTests
{
    /// <summary>
    /// Shared by every test class in the collection, so a device started, a handler set or a login
    /// made here is what the next test finds.
    /// </summary>
    private readonly ProgramFixture program;

    public DeviceTests(ProgramFixture fixture)
    {
        program = fixture;
    }

    [Fact]
    public void UsbCarriesPacketsLongerThanOneReportWholeBothWays()
    {
        withoutTheForm(() =>
        {
            program.StartDevice("--type Ase --owner 00ab");
            var usb = new DugsUsb();
            var received = new BlockingCollection<byte[]>();
            // Byte 0 of each received buffer is the packet's length, so only that many bytes are
            // kept; the blocking collection lets next wait for them from the test.
            usb.dugsUsbDataReceived += (s, e) => received.Add(e.receivedBuffer.Take(e.receivedBuffer[0]).ToArray());
            // a search with no callback only looks
            usb.FindQualenixDevice(null);
            Assert.False(usb.deviceConnected);
            usb.Connect();
            try
            {
                Assert.True(usb.deviceConnected);
                // 93 bytes: two reports each way, the DNS servers in the second
                var sent = new EthernetConfig { sourceId = 0x00ab0123, enable = 1, dhcpEnable = 0 };
                Encoding.ASCII.GetBytes("10.20.30.40").CopyTo(sent.ip, 0);
                Encoding.ASCII.GetBytes("10.20.30.53").CopyTo(sent.primaryDns, 0);
                Encoding.ASCII.GetBytes("10.20.30.54").CopyTo(sent.secondaryDns, 0);
                // create sends the page over usb; the packet with command byte 0x86 is awaited
                // before the device's state is polled for page 06.
                sent.create(ref usb);
                next(received, 0x86);
                ProgramFixture.WaitFor(() => page("06").Contains("\"secondaryDns\": \"10.20.30.54\""), "the device to take the page");

                // A fresh EthernetConfig only asks for the page of that id; the answer comes back
                // as a packet with command byte 0x87.
                new EthernetConfig().request(0x00ab0123, ref usb);
                byte[] reply = next(received, 0x87);
                // Only bytes from index 11 on are compared, past the header that holds the command
                // byte at index 9; matching them covers the second report, where the DNS servers
                // lie.
                Assert.Equal(93, reply.Length);
                Assert.Equal(sent.package.Skip(11), reply.Skip(11));
            }
            finally
            {
                // Disconnect runs even when an assert fails, so the device is released before
                // withoutTheForm hands it back to the form.
                usb.Disconnect();
            }
        });
    }

    [Fact]
    public void ConnectClaimsAnUnownedDeviceShowsItAndFindsItAgainAfterTheDeviceRestarts()
    {
        // Started with no --owner, the device is unowned; after the form claims it, its id is
        // 00AB0123, with the account's 00ab in the high half.
        program.StartDevice("--type Rase");
        connected(0x00ab0123);
        Assert.Contains("\"id\": \"00AB0123\"", program.DeviceState);
        // Page 02 holds the host settings the claim wrote: id 171 is 0xab written in decimal.
        string host = page("02");
        Assert.Contains("\"id\": 171", host);
        Assert.Contains("\"url\": \"localhost\"", host);
        Assert.Contains("\"token\": \"secret\"", host);
        // The name joins the device type and the low four hex digits of the id with a dash, here
        // Rase and 0123.
        Assert.Equal("Rase-0123", program.Ui(() => program.Form.devices.getCurrentDeviceName()));
        shown("00AB0123", "Rase-0123", true);
        // the device's time request after connecting is answered with the PC's clock
        Match time = null;
        // The match is kept from the last poll, so time holds the one that ended the wait.
        ProgramFixture.WaitFor(() => (time = Regex.Match(program.DeviceState, "\"pcTime\": \"(.+?)\"")).Success, "the device's time request");
        // AdjustToUniversal turns the text into UTC, so it can be compared with UtcNow within a
        // minute either way.
        DateTime pc = DateTime.Parse(time.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        Assert.InRange(pc, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));

        // Stopping the device must bring back the no-device page, an empty status panel and the
        // disabled USB icon.
        program.StopDevice();
        ProgramFixture.WaitFor(() => program.Ui(() => program.Find<Label>("deviceSettings_noDeviceLabel").Visible), "the page of no device");
        shown("", "", false);

        // Restarted, now owned by 00ab, the device must be found and shown again with the same id
        // and name.
        program.StartDevice("--type Rase --owner 00ab");
        connected(0x00ab0123);
        shown("00AB0123", "Rase-0123", true);
    }

    [Fact]
    public void DeviceOfAnotherAccountOpensTheLockedDialogWhichSwitchesItToThisAccountOrDropsIt()
    {
        // The handler reads choice each time a dialog opens, so changing it before the second
        // start changes the button clicked.
        string choice = "dxSetupToolSwitchButton";
        int dialogs = 0;
        program.Answer = f =>
        {
            // Only a locked-device dialog that has no result yet is taken; returning false leaves
            // every other form alone.
            if (!(f is deviceAlreadyLocked) || f.DialogResult != DialogResult.None) return false;
            dialogs++;
            ProgramFixture.Find<Button>(f, choice).PerformClick();
            return true;
        };
        try
        {
            // Owned by account 00cd, the device opens the dialog; the switch button moves it to
            // this account, which gives id 00AB0456.
            program.StartDevice("--type Ase --owner 00cd --id 0456");
            connected(0x00ab0456);
            Assert.Contains("\"id\": \"00AB0456\"", program.DeviceState);
            Assert.Equal(1, dialogs);

            choice = "dxSetupToolRemoveButton";
            program.StartDevice("--type Ase --owner 00cd --id 0456");
            ProgramFixture.WaitFor(() => dialogs == 2 && program.Ui(() => program.Find<Label>("deviceIdPanelStatusLabel").Text) == "Device removed", "the device to be dropped");
            // The pause lets any late write reach the device before the checks that its id is
            // still 00CD0456 and that the form neither shows nor lists it.
            Thread.Sleep(1000);
            Assert.Contains("\"id\": \"00CD0456\"", program.DeviceState);
            Assert.True(program.Ui(() => program.Form.devices.getCurrentDeviceId() != 0x00cd0456 && program.Form.devices.find(0x00cd0456) == null));
        }
        finally
        {
            // Cleared in finally so that dialogs in later tests are not caught by this handler.
            program.Answer = null;
        }
    }

    [Fact]
    public void MeshChannelChangeAsksFirstAndReachesTheDeviceAndThePortalOnlyWhenAnsweredYes()
    {
        program.StartDevice("--type Rase --owner 00ab");
        connected(0x00ab0123);
        ComboBox channels = program.Find<ComboBox>("meshChannelComboBox");
        Button submit = program.Find<Button>("rfSubmitButton");
        // Moves five entries on, wrapping at 15; the device stores the entry plus 11, so from
        // entry 12 the new entry is 17 % 15 = 2 and the device should show channel 13. seen marks
        // where this test's portal entries begin.
        int index = (program.Ui(() => channels.SelectedIndex) + 5) % 15, seen = program.PortalLog.Length;
        string before = page("0A");
        bool asked = false;
        program.Answer = f =>
        {
            // Only the first question is answered No; once asked is true, any later form gets
            // false.
            if (f.Text != "Change Mesh Channel" || asked) return false;
            asked = true;
            f.DialogResult = DialogResult.No;
            return true;
        };
        try
        {
            program.Ui(() => { channels.SelectedIndex = index; submit.PerformClick(); });
            Assert.True(asked);
            // The pause gives any send time to arrive, so an unchanged page 0A and no /setRfConfig
            // entry show that nothing was sent.
            Thread.Sleep(1000);
            Assert.Equal(before, page("0A"));
            Assert.DoesNotContain("/setRfConfig", program.PortalLog.Substring(seen));
        }
        finally
        {
            program.Answer = null;
        }

        // The second click runs with no handler set; its question is still recorded in
        // MessageBoxes, and the channel picked above is still selected.
        program.Ui(() => submit.PerformClick());
        // The comma ends the number, so only the exact channel matches.
        ProgramFixture.WaitFor(() => page("0A").Contains("\"channel\": " + (index + 11) + ","), "the device to take the channel");
        Assert.Contains("Change Mesh Channel", program.MessageBoxes);
        ProgramFixture.WaitFor(() => program.PortalLog.Substring(seen).Contains("POST /setRfConfig"), "the mesh upload");
        Assert.Contains("POST /setRfConfig [deviceId=00ab0123&channel=" + (index + 11) + "&txPower=", program.PortalLog.Substring(seen));
    }

    [Fact]
    public void ProxyPageRefusesAPortOutOfRangeAndSendsAValidPageToTheDeviceAndThePortal()
    {
        program.StartDevice("--type Ase --owner 00ab");
        connected(0x00ab0123);
        selectTab("proxyTabPage");
        // The wait on loadedSettings comes before page 1C is read as the baseline for the
        // unchanged check.
        ProgramFixture.WaitFor(() => program.Ui(() => program.Form.loadedSettings), "the proxy page to load");
        string before = page("1C");
        int seen = program.PortalLog.Length;
        Button submit = program.Find<Button>("proxySubmitButton");
        program.Ui(() =>
        {
            program.Find<RadioButton>("proxyEnabledButton").Checked = true;
            program.Find<TextBox>("proxyUrlTextBox").Text = "proxy.lab";
            // 65536 is one past the largest port, which the form must refuse before anything is
            // sent.
            program.Find<TextBox>("proxyPortTextBox").Text = "65536";
            program.Find<RadioButton>("authEnabledButton").Checked = true;
            program.Find<TextBox>("proxyUsernameTextBox").Text = "lab";
            program.Find<TextBox>("proxyPasswordTextBox").Text = "p&w=1";
            submit.PerformClick();
        });
        Assert.Contains("The port can only be from 0 - 65535.", program.MessageBoxes);
        // The pause gives a sent page time to arrive, so an unchanged page 1C shows that the
        // refusal stopped it.
        Thread.Sleep(1000);
        Assert.Equal(before, page("1C"));

        program.Ui(() => { program.Find<TextBox>("proxyPortTextBox").Text = "8080"; submit.PerformClick(); });
        ProgramFixture.WaitFor(() => page("1C").Contains("\"port\": 8080"), "the device to take the page");
        // Collapsing each line break and the whitespace around it to one space lets the fields be
        // matched as one line of the state text.
        Assert.Contains("\"enable\": 1, \"url\": \"proxy.lab\", \"port\": 8080, \"auth\": 1, \"username\": \"lab\", \"password\": \"p&w=1\"", Regex.Replace(page("1C"), @"\s*\n\s*", " "));
        // The token is 40 lowercase hex digits, the length of a SHA-1 digest, and the portal's
        // reply must carry the decoded password.
        ProgramFixture.WaitFor(() => program.PortalLog.Substring(seen).Contains("POST /setProxyConfig"), "the proxy upload");
        // the password is form-encoded, so the portal stores it whole
        Assert.Matches(@"POST /setProxyConfig \[deviceId=00ab0123&enable=1&authEnable=1&proxyPort=8080&proxyUrl=proxy.lab&username=lab&password=p%26w%3D1&securityToken=[0-9a-f]{40}\] -> 200 .*""password"":""p&w=1""", program.PortalLog.Substring(seen));
    }

    [Fact]
    public void EthernetPageSubmittedReachesTheDeviceAndLoadsBackFromIt()
    {
        program.StartDevice("--type Ase --owner 00ab");
        connected(0x00ab0123);
        Button submit = program.Find<Button>("ethernetSubmitButton");
        program.Ui(() =>
        {
            program.Find<RadioButton>("ethernetDhcpDisabledRadioButton").Checked = true;
            program.Find<TextBox>("ethernetIpAddressTextBox").Text = "10.9.8.7";
            program.Find<TextBox>("ethernetSubnetTextBox").Text = "255.255.0.0";
            program.Find<TextBox>("ethernetGatewayTextBox").Text = "10.9.0.1";
            submit.PerformClick();
        });
        // Page 06 is the Ethernet page, the same one the USB test sends; dhcp 0 marks the static
        // settings arriving.
        ProgramFixture.WaitFor(() => page("06").Contains("\"dhcp\": 0"), "the device to take the page");
        Assert.Contains("\"ip\": \"10.9.8.7\", \"subnet\": \"255.255.0.0\", \"gateway\": \"10.9.0.1\"", Regex.Replace(page("06"), @"\s*\n\s*", " "));

        // load the page again from the device, by way of the firmware tab
        program.Ui(() => program.Find<TextBox>("ethernetIpAddressTextBox").Text = "");
        firmwareTab();
        selectTab("communicationsConfigTabPage");
        ProgramFixture.WaitFor(() => program.Ui(() => program.Find<TextBox>("ethernetIpAddressTextBox").Text) == "10.9.8.7", "the page to load");
        Assert.True(program.Ui(() => program.Find<RadioButton>("ethernetDhcpDisabledRadioButton").Checked));
    }

    [Fact]
    public void FirmwareTabShowsTheVersionsAndUploadsEachFileOfAZipFrameByFrame()
    {
        // A fixed seed makes both files' bytes the same on every run; app.bin is 100 bytes and
        // boot.bin 150.
        var random = new Random(6);
        var files = new[] { "app.bin", "boot.bin" }.ToDictionary(n => n, n => { var b = new byte[n == "app.bin" ? 100 : 150]; random.NextBytes(b); return b; });
        string zip = Path.Combine(ProgramFixture.Temp, "fw_update.zip");
        using (var z = new ZipOutputStream(File.Create(zip)))
            foreach (var f in files) { z.PutNextEntry(new ZipEntry(f.Key)); z.Write(f.Value, 0, f.Value.Length); }
        string uploads = Path.Combine(ProgramFixture.Temp, "uploads");
        // Earlier copies are deleted, so the comparisons below check files this run wrote.
        foreach (string name in files.Keys) File.Delete(Path.Combine(uploads, name));
        Button update = program.Find<Button>("firmwareUpdateButton");
        Action start = () => program.Ui(() =>
        {
            // The private dialog field is given the zip's path before the click, so the update
            // takes that file.
            program.Field<OpenFileDialog>("selectUpdateFileDialog").FileName = zip;
            update.PerformClick();
        });

        // a device that refuses the update: it fails, and the Update folder stays for the next one
        program.StartDevice("--type Rase --owner 00ab --refuse-upload-inits 99");
        connected(0x00ab0123);
        firmwareTab();
        start();
        // The update counts as ended only when the label reads Update failed and the button is
        // enabled again.
        ProgramFixture.WaitFor(() => program.Ui(() => program.Find<Label>("deviceIdPanelStatusLabel").Text) == "Update failed" && program.Ui(() => update.Enabled), "the update to fail");
        Assert.True(Directory.Exists(Path.Combine(ProgramFixture.UseDataFolder(), "Update")));

        // a Rase device that leaves its first two inits unanswered is asked again after 5 s each time
        program.StartDevice("--type Rase --owner 00ab --ignore-upload-inits 2");
        connected(0x00ab0123);
        Assert.Equal("Version: 1.3.0    Calibration Date: Factory Calibration", firmwareTab());
        start();
        // The 20 s limit covers the two 5 s waits for the unanswered inits plus the upload itself.
        ProgramFixture.WaitFor(() => program.DeviceState.Contains("\"complete\": true"), "the upload to complete", 20000);
        foreach (var f in files)
            Assert.Equal(f.Value, File.ReadAllBytes(Path.Combine(uploads, f.Key)));
        // 64-byte frames: both files in 2 + 3 frames
        Assert.Equal(new[] { "\"frames\": 2", "\"frames\": 3" }, Regex.Matches(program.DeviceState, "\"frames\": \\d+").Cast<Match>().Select(m => m.Value));
        // Waiting for the button keeps the update from running on into the next test.
        ProgramFixture.WaitFor(() => program.Ui(() => update.Enabled), "the update to end");
    }

    [Fact]
    public void AccountResetGivesTheDeviceBackItsFactoryIdAndKeyAndResetsIt()
    {
        program.StartDevice("--type Ase --owner 00ab");
        connected(0x00ab0123);
        firmwareTab();
        program.Ui(() => program.Find<Button>("resetAccountSettingsButton").PerformClick());
        // resets counts the device's restarts; after one, the id must have lost its 00ab half, and
        // page 0A must hold a key of sixteen 0xfa bytes, written as 32 hex digits.
        ProgramFixture.WaitFor(() => program.DeviceState.Contains("\"resets\": 1"), "the device to be reset");
        Assert.Contains("\"id\": \"00000123\"", program.DeviceState);
        Assert.Contains("\"key\": \"" + string.Concat(Enumerable.Repeat("fa", 16)) + "\"", page("0A"));
        Assert.Contains("Reset Account Settings to Defaults?", program.MessageBoxes);
        // Once reset, the device is dropped and the form is left with no current device, id 0.
        ProgramFixture.WaitFor(() => program.Ui(() => program.Form.devices.getCurrentDeviceId()) == 0, "the device to be dropped");
    }

    [Fact]
    public void SetIdCommandLineSetsTheConnectedDevicesId()
    {
        // A fresh HOME gives the second process its own registry settings, kept apart from the
        // fixture's.
        string home = Path.Combine(ProgramFixture.Temp, "setid-home");
        // The folder lower-cases RegistryKey past its first nine characters and sits under
        // software in Mono's file-backed registry for the current user.
        string keyFolder = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", ProgramFixture.RegistryKey.Substring(9).ToLowerInvariant());
        if (Directory.Exists(home)) Directory.Delete(home, true);
        Directory.CreateDirectory(keyFolder);
        // values.xml gives the process customer 00ab, the portal at localhost and DX-assistant
        // mode, so setId 00ab0456 falls within this account.
        File.WriteAllText(Path.Combine(keyFolder, "values.xml"), "<values>\n<value name=\"customerId\" type=\"string\">00ab</value>\n" +
            "<value name=\"ServerUrl\" type=\"string\">localhost</value>\n<value name=\"UsingDxAssistant\" type=\"string\">True</value>\n</values>\n");

        // The form is kept off the device so that the separate process can open it.
        withoutTheForm(() =>
        {
            program.StartDevice("--type Rase");
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The program runs under mono from the test's own folder; MONO_IOMAP=all lets Mono
            // match file paths regardless of case.
            var info = new ProcessStartInfo("mono", "RensaTor.exe setId 00ab0456") { UseShellExecute = false, WorkingDirectory = folder };
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process setId = Process.Start(info))
            {
                try
                {
                    // Success shows only in the device's state, and the second process gets 60 s
                    // to start and send the id.
                    ProgramFixture.WaitFor(() => program.DeviceState.Contains("\"id\": \"00AB0456\""), "the new id", 60000);
                }
                finally
                {
                    // it shows a message box before it exits (under Mono 6.8 its Environment.Exit hangs)
                    if (!setId.HasExited) setId.Kill();
                    // Waiting after Kill lets the process end before the using block disposes it.
                    setId.WaitForExit();
                }
            }
        });
    }

    // ---- helpers ----

    /// <summary>Waits until the form has the device as its current one and its communications page loaded.</summary>
    private void connected(uint id)
    {
        // All three conditions are read in one UI call, so they describe the same moment; the
        // communications page must also be the selected tab.
        ProgramFixture.WaitFor(() => program.Ui(() => program.Form.devices.getCurrentDeviceId() == id && program.Form.loadedSettings
            && program.Find<TabControl>("deviceConfigurationTabControl").SelectedTab.Name == "communicationsConfigTabPage"), "the device and its communications page");
    }

    /// <summary>The status panel's id and name and whether the USB icon is the enabled one.</summary>
    private void shown(string id, string name, bool usb)
    {
        program.Ui(() =>
        {
            // An empty id means the label must end with a bare colon; otherwise it must end with a
            // colon, a space and the id. The name follows the same rule.
            Assert.Matches((id == "" ? ":" : ": " + id) + "$", program.Find<Label>("deviceIdPanelIdLabel").Text.Trim());
            Assert.Matches((name == "" ? ":" : ": " + name) + "$", program.Find<Label>("deviceIdPanelNameLabel").Text.Trim());
            // Same compares identity: the picture box must hold the very image stored in the
            // form's field.
            Assert.Same(program.Field<object>(usb ? "commStatusIconUsbEnabledImage" : "commStatusIconUsbDisabledImage"), program.Find<PictureBox>("commStatusUsbPictureBox").Image);
            // The mesh group box must be visible exactly when the USB icon is the enabled one.
            Assert.Equal(usb, program.Find<GroupBox>("meshGroupBox").Visible);
        });
    }

    /// <summary>Selects a page of the device settings, as a click on its tab does.</summary>
    private void selectTab(string name)
    {
        program.Ui(() =>
        {
            TabControl tabs = program.Find<TabControl>("deviceConfigurationTabControl");
            // Setting SelectedTab raises the TabControl's selection events as a click would.
            tabs.SelectedTab = tabs.TabPages[name];
        });
    }

    /// <summary>Selects the firmware tab and waits for its versions and calibration date.</summary>
    private string firmwareTab()
    {
        selectTab("firmwareUpdateConfigTabPage");
        Func<string> label = () => program.Ui(() => program.Find<Label>("firmwareVersionLabel").Text);
        // The label gains its calibration date only once the tab has loaded, so the text returned
        // is the full one.
        ProgramFixture.WaitFor(() => label().Contains("Calibration Date"), "the firmware tab to load");
        return label();
    }

    /// <summary>
    /// Runs test while the form hears of no device, so that its DugsUsb leaves the device alone:
    /// its device notifications are off in between.
    /// </summary>
    private void withoutTheForm(Action test)
    {
        // The device is stopped before notifications go off, so the form is left with no device
        // instead of one it no longer hears about.
        program.StopDevice();
        IntPtr handle = program.Ui(() => program.Form.Handle);
        // unregisterForUsbEvents and, later, registerForUsbEvents are given the same form handle,
        // and both are called on the UI thread.
        program.Ui(() => rensaTor.dugsUsb.unregisterForUsbEvents(handle));
        try
        {
            test();
        }
        finally
        {
            // In finally the device is stopped again and notifications are restored even when the
            // test fails, so the form is ready for the next test.
            program.StopDevice();
            program.Ui(() => rensaTor.dugsUsb.registerForUsbEvents(handle));
        }
    }

    /// <summary>The next packet with the given command byte (others, such as readings, are skipped).</summary>
    private static byte[] next(BlockingCollection<byte[]> received, byte command)
    {
        byte[] packet;
        // Each take waits up to 10 s. Other packets are skipped and start a new wait, so only 10 s
        // with no packet at all ends the search, with a TimeoutException naming the command in
        // hex.
        while (received.TryTake(out packet, 10000))
            if (packet[9] == command) return packet;
        throw new TimeoutException(string.Format("no packet {0:X2}", command));
    }

    /// <summary>One config page of the device's state, as the simulator writes it.</summary>
    private string page(string id)
    {
        string state = program.DeviceState;
        int start = state.IndexOf("\"" + id + "\": {");
        // A page runs from its key up to the first closing brace after it, brace excluded; a
        // missing page gives an empty string, which no Contains check matches.
        return start < 0 ? "" : state.Substring(start, state.IndexOf('}', start) - start);
    }
}
