/*
 * Checks the program's portal work through its forms: the registration dialog's field checks and
 * its handling of the portal's login reply, a claimed device's registration and Wi-Fi upload, and
 * a setup-page login that moves the account. Each check reads program.PortalLog from a saved
 * length, so only requests made during the test count. Tokens are rebuilt with sha1 from the
 * strings the requests should hash: name and password in the dialog, the account and password for
 * device uploads.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using RensaTor;
using Xunit;

/// <summary>
/// The program's portal jobs against the portal stand-in: the registration dialog's login (its
/// checks and its reading of the portal's reply) and the upload of a submitted communications
/// page. The first start's registration and its registry values are checked by StartTests.
/// </summary>
[Collection("program")]
public class PortalTests
{
    private readonly ProgramFixture program;

    public PortalTests(ProgramFixture fixture)
    {
        program = fixture;
    }

    [Fact]
    public void RegistrationDialogMarksEmptyFieldsAndRefusesAWrongPassword()
    {
        withRegisterForm(form =>
        {
            // The dialog's ErrorProvider is private, so reflection fetches it to read the message
            // set on each text box.
            ErrorProvider marks = program.Ui(() => (ErrorProvider)typeof(RegisterUserForm)
                .GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
            Assert.Equal("Admin Name cannot be left blank.", submit(form, "", "", () => marks.GetError(field(form, "adminNameTextBox"))));
            // A password of a single space counts as blank.
            Assert.Equal("Admin Password cannot be left blank.", submit(form, "admin", " ", () => marks.GetError(field(form, "adminPasswordTextBox"))));

            // A wrong password gives a wrong token: the portal answers 200 with an error, which the
            // dialog's reading of the reply refuses (an unreachable portal gives another message).
            Assert.Equal("ERROR - Incorrect Admin Username or Admin Password. Please try again.", submit(form, "admin", "wrong", () => status(form)));
            // The token is the SHA-1 of the name and password joined, in lowercase hex; the error
            // reply must leave ClientId null.
            Assert.Contains("POST /loginClient [clientName=admin&securityToken=" + sha1("adminwrong") + "] -> 200 {\"error\"", program.PortalLog);
            Assert.Null(program.Ui(() => form.ClientId));
        });
    }

    [Fact]
    public void RegistrationDialogTakesThePortalsReplyWithTheNameTrimmedAndAHostPortKept()
    {
        withRegisterForm(form =>
        {
            // A URL with a port must be kept as typed, port included.
            program.Ui(() => field(form, "serverUrlTextBox").Text = "localhost:443");
            // Spaces around the name are trimmed, so admin is what the dialog keeps.
            Assert.Equal("Success", submit(form, " admin ", "secret", () => status(form)));
            // 00ab is the account the portal returns for admin.
            Assert.Equal("00ab", program.Ui(() => form.ClientId));
            Assert.Equal("admin", program.Ui(() => form.AdminName));
            Assert.Equal("localhost:443", program.Ui(() => form.ServerUrl));
        });
    }

    [Fact]
    public void ClaimedDeviceIsRegisteredAndTheSubmittedWifiPageReachesThePortalWithItsFields()
    {
        // seen is taken before the start, so the device's registration is among the entries
        // checked.
        int seen = program.PortalLog.Length;
        program.StartDevice("--type Ase");
        // With no --owner the device is claimed into account 00ab, which gives id 00ab0123.
        ProgramFixture.WaitFor(() => program.Ui(() => program.Form.devices.getCurrentDeviceId()) == 0x00ab0123, "the device to be claimed and shown");
        Button submitButton = program.Find<Button>("wifiSubmitButton");
        ProgramFixture.WaitFor(() => program.Ui(() => program.Form.loadedSettings && submitButton.Enabled), "the communications page to be loaded");
        program.WaitForQuietDevice();
        Assert.Matches(@"POST /getNewDevice \[deviceId=00ab0123&uniqueId=[0-9a-f]{16}&deviceType=2&.*\] -> 200", program.PortalLog.Substring(seen));

        // Counted before the submit, so the final check shows that the submit opened no message
        // box.
        int boxes = program.MessageBoxes.Count;
        program.Ui(() =>
        {
            program.Find<RadioButton>("wifiEnabledRadioButton").Checked = true;
            program.Find<TextBox>("wifiSsidTextBox").Text = "Lab Net&1";
            program.Find<RadioButton>("wifiDhcpDisabledRadioButton").Checked = true;
            program.Find<TextBox>("wifiIpAddressTextBox").Text = "10.1.2.3";
            program.Find<TextBox>("wifiSubnetTextBox").Text = "255.255.255.0";
            program.Find<TextBox>("wifiGatewayTextBox").Text = "10.1.2.1";
            program.Find<TextBox>("wifiPrimaryDnsTextBox").Text = "10.1.2.53";
            // An empty secondary DNS must go up as an empty value.
            program.Find<TextBox>("wifiSecondaryDnsTextBox").Text = "";
            submitButton.PerformClick();
        });
        // The page is sent as two uploads, the second while the first may still be on its way.
        ProgramFixture.WaitFor(() => program.PortalLog.Substring(seen).Contains("POST /setWiFiStaticConfig") && program.PortalLog.Substring(seen).Contains("POST /setWiFiConfig"), "both wifi uploads");
        string log = program.PortalLog.Substring(seen);
        // Device uploads carry the SHA-1 of the account 00ab joined with the password secret.
        string token = sha1("00absecret");
        // the name is form-encoded, so the portal stores it whole
        Assert.Contains("POST /setWiFiConfig [deviceId=00ab0123&enable=1&dhcpEnable=0&ssid=Lab%20Net%261&securityType=0&securityKey=&encryptionType=0&securityToken=" + token + "] -> 200", log);
        Assert.Contains("\"ssid\":\"Lab Net&1\"", log);
        Assert.Contains("POST /setWiFiStaticConfig [deviceId=00ab0123&ip=10.1.2.3&subnet=255.255.255.0&gateway=10.1.2.1&primaryDns=10.1.2.53&secondaryDns=&securityToken=" + token + "] -> 200", log);
        ProgramFixture.WaitFor(() => program.Ui(() => submitButton.Enabled), "the page to be done");
        // The pause lets any late message box appear before the count is compared.
        System.Threading.Thread.Sleep(1000);
        Assert.Equal(boxes, program.MessageBoxes.Count);
    }

    [Fact]
    public void SetupPageLoginRefusesAWrongPasswordAndMovesTheAccountAndTheConnectedDeviceToAnotherUser()
    {
        program.StartDevice("--type Ase --owner 00ab");
        ProgramFixture.WaitFor(() => program.Ui(() => program.Form.devices.getCurrentDeviceId() == 0x00ab0123 && program.Form.loadedSettings), "the device and its page");
        // A wrong password must change neither the customerId field nor the saved registry values.
        Assert.Equal("Login failed", login("other", "wrong"));
        // Reads the account and user name saved under the program's registry key, joined by a
        // space.
        Func<string> saved = () => { using (var key = Registry.CurrentUser.OpenSubKey(ProgramFixture.RegistryKey)) return key.GetValue("customerId") + " " + key.GetValue("UserName"); };
        Assert.Equal(0xabu, program.Field<uint>("customerId"));
        Assert.Equal("00ab admin", saved());
        try
        {
            int seen = program.PortalLog.Length;
            login("other", "pw2");
            // Logging in as other moves the device to account 00cd, which shows in its id and in a
            // new getNewDevice request.
            ProgramFixture.WaitFor(() => program.DeviceState.Contains("\"id\": \"00CD0123\"") && program.PortalLog.Substring(seen).Contains("POST /getNewDevice"), "the device to move");
            Assert.Matches(@"POST /getNewDevice \[deviceId=00cd0123&.*\] -> 200", program.PortalLog.Substring(seen));
            Assert.Equal(0xcdu, program.Field<uint>("customerId"));
            Assert.Equal("00cd other", saved());
        }
        finally
        {
            // Logs back in as admin and waits for the device's 00AB id and the settings tab, so
            // later tests in the collection see the first account.
            login("admin", "secret");
            ProgramFixture.WaitFor(() => program.DeviceState.Contains("\"id\": \"00AB0123\"") && program.Ui(() => program.Find<TabControl>("mainTabControl").SelectedTab.Name) == "settingsPage", "the device to move back");
        }
    }

    // ---- helpers ----

    /// <summary>Logs in on the setup page and returns the status panel's message once its button is enabled again.</summary>
    private string login(string name, string password)
    {
        Button button = program.Find<Button>("applicationConfigurationButton");
        program.Ui(() =>
        {
            TabControl tabs = program.Find<TabControl>("mainTabControl");
            tabs.SelectedTab = tabs.TabPages["setupPage"];
            program.Find<TextBox>("adminUserNameTextBox").Text = name;
            program.Find<TextBox>("adminPasswordTextBox").Text = password;
            button.PerformClick();
        });
        // The button is disabled while the login runs; the status label is read once it is enabled
        // again.
        ProgramFixture.WaitFor(() => program.Ui(() => button.Enabled), "the login");
        return program.Ui(() => program.Find<Label>("deviceIdPanelStatusLabel").Text);
    }

    /// <summary>A registration dialog of its own, in DX-assistant mode pointed at the portal, closed afterwards.</summary>
    private void withRegisterForm(Action<RegisterUserForm> test)
    {
        RegisterUserForm form = program.Ui(() =>
        {
            // A dialog apart from the program's own, shown here and closed on the UI thread in
            // finally.
            var f = new RegisterUserForm(true) { ServerUrl = "localhost" };
            f.Show();
            return f;
        });
        try
        {
            test(form);
        }
        finally
        {
            program.Ui(() => form.Close());
        }
    }

    /// <summary>Fills name and password, clicks Submit and returns what shows once the dialog is ready again.</summary>
    private string submit(RegisterUserForm form, string name, string password, Func<string> shown)
    {
        program.Ui(() =>
        {
            field(form, "adminNameTextBox").Text = name;
            field(form, "adminPasswordTextBox").Text = password;
            // Clearing the label first keeps a message from an earlier submit from being read as
            // this one's.
            status(form, "");
            ProgramFixture.Find<Button>(form, "submitButton").PerformClick();
        });
        // && binds before ||: the wait ends once the status is not Registering... and the name box
        // is enabled again, or once it reads Success even while the box is disabled.
        ProgramFixture.WaitFor(() => program.Ui(() => status(form) != "Registering..." && field(form, "adminNameTextBox").Enabled || status(form) == "Success"), "the registration dialog");
        return program.Ui(shown);
    }

    private static TextBox field(Form form, string name)
    {
        return ProgramFixture.Find<TextBox>(form, name);
    }

    private static string status(Form form, string text = null)
    {
        Label label = ProgramFixture.Find<Label>(form, "registrationProgressLabel");
        // Given text, the label is set first; either way its current text is returned.
        if (text != null) label.Text = text;
        return label.Text;
    }

    private static string sha1(string text)
    {
        using (var sha = System.Security.Cryptography.SHA1.Create())
            return BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
    }
}
