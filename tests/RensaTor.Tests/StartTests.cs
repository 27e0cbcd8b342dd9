/*
 * Checks the state the shared ProgramFixture leaves after its first start: requests in the portal
 * log, values the registration wrote to the registry, and what the main form shows, read on its UI
 * thread through Ui.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[Collection("program")]
public class StartTests
{
    private readonly ProgramFixture program;

    public StartTests(ProgramFixture fixture)
    {
        program = fixture;
    }

    [Fact]
    public void FirstStartRegistersWithThePortalAndOpensOnTheSettingsTabs()
    {
        Assert.Contains("POST /isDatabaseEmpty", program.PortalLog);
        Assert.Contains("POST /loginClient [clientName=admin", program.PortalLog);
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ProgramFixture.RegistryKey))
        {
            Assert.Equal("00ab", key.GetValue("customerId"));
            Assert.Equal("admin", key.GetValue("UserName"));
            Assert.Equal("localhost", key.GetValue("ServerUrl"));
            // Only the kind of Token is checked, not its bytes.
            Assert.Equal(RegistryValueKind.Binary, key.GetValueKind("Token"));
        }
        TabControl tabs = program.Find<TabControl>("mainTabControl");
        // Tab texts are trimmed before the comparison, so padding around a caption does not fail
        // the check.
        Assert.Equal(new[] { "Device Settings", "Setup", "About" }, program.Ui(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text.Trim()).ToArray()));
        Assert.Equal("00ab", program.Ui(() => program.Find<TextBox>("customerIdTextBox").Text));
        Assert.Equal("admin", program.Ui(() => program.Find<TextBox>("adminUserNameTextBox").Text));
        Assert.Equal("secret", program.Ui(() => program.Find<TextBox>("adminPasswordTextBox").Text));
        Assert.Equal("localhost", program.Ui(() => program.Find<TextBox>("serverUrlTextBox").Text));
    }
}
