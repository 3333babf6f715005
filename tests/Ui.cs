using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WelreLia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs every test body on one STA thread, where all windows live, and starts the program as
/// Program.Main does, with its own HOME.
/// </summary>
public static class Ui
{
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    public static readonly string Home = Path.Combine(Path.GetTempPath(), "welrelia-home-" + Guid.NewGuid().ToString("N"));

    static Ui()
    {
        Directory.CreateDirectory(Home);
        Environment.SetEnvironmentVariable("HOME", Home);
        // The program keeps its INI files beside the executable, here the test host.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Default1.ini"), Path.Combine(Dir, "Default1.ini"), true);
        Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Run(Action body)
    {
        Exception failure = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            work.Add(() => { try { body(); } catch (Exception e) { failure = e; } finally { done.Set(); } });
            done.Wait();
        }
        if (failure != null)
            throw new Exception(failure.Message, failure);
    }

    public static string Dir { get { return Application.StartupPath; } }
    public static string Host { get { return System.Net.Dns.GetHostName(); } }

    /// <summary>
    /// Closes what a previous start left, then starts the preferences window as Program.Main
    /// does; firstRun removes the first-run mark so that Form1_Load builds the default clock.
    /// </summary>
    public static Form1 Start(bool firstRun)
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Dispose();
        Form1.currentClockCol.Clear();
        if (firstRun)
        {
            Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\st6unst#1\Settings").DeleteValue("TKRef", false);
            File.Delete(Path.Combine(Dir, "Default2.ini"));
        }
        Form1 form1 = Form1.frmDefInstance;
        form1.Show();
        Pump();
        return form1;
    }

    public static void Pump()
    {
        for (int i = 0; i < 5; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Answers the next modal dialog (a message box, a colour dialog) with the given result and
    /// returns its text.
    /// </summary>
    public static Func<string> Answer(DialogResult result)
    {
        string seen = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        Form[] before = Application.OpenForms.Cast<Form>().ToArray();
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f));
            if (dialog == null)
                return;
            timer.Stop();
            seen = string.Join(" ", new[] { dialog.Text }.Concat(dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(field => field.FieldType == typeof(string)).Select(field => (string)field.GetValue(dialog))));
            dialog.DialogResult = result;
        };
        timer.Start();
        return () => seen;
    }

    public static object Field(object target, string name)
    {
        return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
    }

    public static void Call(object target, string name, params object[] args)
    {
        Type type = target.GetType();
        MethodInfo method = null;
        while (method == null)
        {
            method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            type = type.BaseType;
        }
        method.Invoke(target, args);
    }
}
