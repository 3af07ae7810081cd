using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RakuRev;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts MainForm as Program does and reaches its controls by their designer names.
/// </summary>
static class Ui
{
    public static string Repo([CallerFilePath] string path = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(path));
    }

    /// <summary>
    /// Settings in a folder of their own, emptied first.
    /// </summary>
    public static string Home(string name)
    {
        string home = Path.Combine(Path.GetTempPath(), "rakurev-tests", name);
        if (Directory.Exists(home)) Directory.Delete(home, true);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        return home;
    }

    public static MainForm Start()
    {
        MainForm.myOptionData = new MainForm.OptionData();
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    public static void Click(object owner, string name)
    {
        Get<ToolStripItem>(owner, name).PerformClick();
    }

    /// <summary>
    /// Runs act on the first shown form that fits, from inside the modal loop that shows it.
    /// </summary>
    public static void WhenShown(Func<Form, bool> fits, Action<Form> act)
    {
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && fits(f));
            if (form == null) return;
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    public static void WhenShown<T>(Action<T> act) where T : Form
    {
        WhenShown(f => f is T, f => act((T)f));
    }
}
