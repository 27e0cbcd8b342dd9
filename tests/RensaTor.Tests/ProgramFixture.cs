using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RensaTor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("ProgramCollection", "RensaTor.Tests")]

/// <summary>
/// Runs first, so that its UI thread is the first to use Windows Forms: Mono's
/// WindowsFormsSynchronizationContext posts every BackgroundWorker completion (the registration
/// dialog's too) to the thread that set up the first one.
/// </summary>
[CollectionDefinition("program")]
public class ProgramCollection : ICollectionFixture<ProgramFixture>, ITestCollectionOrderer
{
    public IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(IEnumerable<Xunit.Abstractions.ITestCollection> collections)
    {
        return collections.OrderBy(c => c.DisplayName == "program" ? 0 : 1);
    }
}

/// <summary>
/// The program started once for the tests of the "program" collection, as stubs/start starts it:
/// the portal stand-in, an empty registry pointed at it (DX-assistant mode, server localhost), a
/// temporary data folder, and the main form built by its own constructor and run on a UI thread of
/// its own. The first-start registration dialog is answered with the portal user admin/secret.
/// Dialogs the program opens later go to Answer, or are answered Yes/OK.
/// </summary>
public class ProgramFixture : IDisposable
{
    public static readonly string Root = findRoot();
    public const string Temp = "/tmp/rensator-tests";
#if DEBUG
    public const string RegistryKey = "SOFTWARE\\RensaTor_T";
#else
    public const string RegistryKey = "SOFTWARE\\RensaTor";
#endif
    public rensaTor Form;
    /// <summary>Captions of the message boxes the program showed (their text where they have none), in order.</summary>
    public readonly List<string> MessageBoxes = new List<string>();
    /// <summary>Handles a dialog the program opened; returns true once it has answered it.</summary>
    public Func<Form, bool> Answer;

    private Process portal;
    private Process device;

    public ProgramFixture()
    {
        try
        {
            start();
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    private void start()
    {
        UseDataFolder();
        string registry = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "registry");
        if (Directory.Exists(registry)) Directory.Delete(registry, true);
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKey))
        {
            key.SetValue("ServerUrl", "localhost");
            key.SetValue("UsingDxAssistant", "True");
        }
        StartPortal();

        Answer = registerAs("admin", "secret");
        var shown = new ManualResetEvent(false);
        Exception failure = null;
        var ui = new Thread(() =>
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var dialogs = new System.Windows.Forms.Timer { Interval = 100 };
            dialogs.Tick += answerDialogs;
            dialogs.Start();
            try
            {
                Form = new rensaTor();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            }
            catch (Exception e)
            {
                failure = e;
                shown.Set();
            }
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        Assert.True(shown.WaitOne(60000), "the main window did not open");
        Assert.Null(failure);
    }

    /// <summary>
    /// Points Constants.RensaTorCommonAppDataDir at a new folder of the tests' own, with the
    /// Update folder an installation provides, once per test run and before the program reads it.
    /// </summary>
    public static string UseDataFolder()
    {
        lock (Temp)
        {
            string folder = Path.Combine(Temp, "data");
            if (Constants.RensaTorCommonAppDataDir != folder)
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                Directory.CreateDirectory(Path.Combine(folder, "Update"));
                typeof(Constants).GetField("RensaTorCommonAppDataDir").SetValue(null, folder);
            }
            return folder;
        }
    }

    private static string findRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }

    private void answerDialogs(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f == Form || !f.Visible) continue;
            if (Answer != null && Answer(f)) continue;
            if (f.GetType().Name == "MessageBoxForm")
            {
                lock (MessageBoxes) MessageBoxes.Add(f.Text != "" ? f.Text : (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
                f.DialogResult = DialogResult.Yes;
            }
        }
    }

    /// <summary>Fills the registration dialog and submits it, once.</summary>
    public Func<Form, bool> registerAs(string name, string password)
    {
        bool submitted = false;
        return f =>
        {
            if (!(f is RegisterUserForm) || submitted) return false;
            Find<TextBox>(f, "adminNameTextBox").Text = name;
            Find<TextBox>(f, "adminPasswordTextBox").Text = password;
            Find<Button>(f, "submitButton").PerformClick();
            submitted = true;
            return true;
        };
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).First();
    }

    public T Find<T>(string name) where T : Control
    {
        return Ui(() => Find<T>(Form, name));
    }

    /// <summary>A private field of the form, for what the program keeps but shows nowhere.</summary>
    public T Field<T>(string name)
    {
        return (T)typeof(rensaTor).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Form);
    }

    public T Ui<T>(Func<T> f)
    {
        return (T)Form.Invoke(f);
    }

    public void Ui(Action a)
    {
        Form.Invoke(a);
    }

    public static void WaitFor(Func<bool> condition, string what, int timeout_ms = 30000)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.ElapsedMilliseconds < timeout_ms, "timed out waiting for " + what);
            Thread.Sleep(100);
        }
    }

    // ---- stand-ins ----

    public string PortalLog { get { return readShared(Path.Combine(Temp, "portal.log")); } }

    private void StartPortal()
    {
        string log = Path.Combine(Temp, "portal.log"), pem = Path.Combine(Temp, "portal.pem");
        File.Delete(log);
        portal = start("dotnet", string.Format("{0}/stubs/portal/bin/Debug/net10.0/portal.dll --port 443 --cert-out {1} " +
            "--user admin:secret:00ab:1 --user other:pw2:00cd:1", Root, pem), log);
        WaitFor(() => PortalLog.Contains("listening"), "the portal");
        start("cert-sync", "--quiet --user " + pem, null).WaitForExit();
    }

    /// <summary>Starts the simulated device with the given options and waits until it is there.</summary>
    public void StartDevice(string options)
    {
        StopDevice();
        string file = Environment.GetEnvironmentVariable("DUGS_SIMULATOR_FILE");
        File.Delete(DeviceStateFile);
        device = start("python3", string.Format("{0}/stubs/device-simulator/dugs_device.py --file {1} --state-file {2} " +
            "--upload-dir {3} {4}", Root, file, DeviceStateFile, Path.Combine(Temp, "uploads"), options), Path.Combine(Temp, "device.log"));
        WaitFor(() => File.Exists(file), "the device");
    }

    public void StopDevice()
    {
        if (device == null) return;
        start("kill", device.Id.ToString(), null).WaitForExit();
        device.WaitForExit();
        device = null;
        WaitFor(() => !Ui(() => rensaTor.dugsUsb.deviceConnected), "the device to be removed");
    }

    public string DeviceStateFile { get { return Path.Combine(Temp, "device.json"); } }

    public string DeviceState { get { return readShared(DeviceStateFile); } }

    /// <summary>
    /// Waits until the program has sent the device nothing for a second: a claim may run its page
    /// loads more than once (each deviceInfo reply before the login starts one), and a reply of a
    /// later load would overwrite a page submitted in between.
    /// </summary>
    public void WaitForQuietDevice()
    {
        Func<int> heard = () => readShared(Path.Combine(Temp, "device.log")).Split('\n').Count(l => l.Contains(" RX "));
        int before;
        do
        {
            before = heard();
            Thread.Sleep(1000);
        }
        while (heard() != before);
    }

    private static string readShared(string path)
    {
        if (!File.Exists(path)) return "";
        using (var s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            return new StreamReader(s).ReadToEnd();
    }

    private static Process start(string file, string args, string log)
    {
        var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = log != null, RedirectStandardError = log != null };
        var p = Process.Start(info);
        if (log != null)
        {
            var w = new StreamWriter(new FileStream(log, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
            p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (w) w.WriteLine(e.Data); };
            p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (w) w.WriteLine(e.Data); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
        }
        return p;
    }

    public void Dispose()
    {
        StopDevice();
        if (portal != null && !portal.HasExited) portal.Kill();
    }
}
