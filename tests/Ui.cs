using System;
using System.Collections.Generic;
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

    /// <summary>
    /// Starts MainForm; with proxy, turns on the option that reads pages through http_proxy.
    /// </summary>
    public static MainForm Start(bool proxy = false)
    {
        MainForm.myOptionData = new MainForm.OptionData();
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        if (proxy) Click(form, "ProxyToolStripMenuItem");
        return form;
    }

    public static T Get<T>(object owner, string name)
    {
        FieldInfo field = null;
        for (Type type = owner.GetType(); field == null; type = type.BaseType)
            field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        return (T)field.GetValue(owner);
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

    /// <summary>
    /// Answers the next message box and returns the list its text will be added to.
    /// </summary>
    public static List<string> Answer(DialogResult answer)
    {
        List<string> texts = new List<string>();
        WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
        {
            texts.Add(Get<string>(f, "msgbox_text"));
            f.DialogResult = answer;
        });
        return texts;
    }

    /// <summary>
    /// Types url into the toolbar box and clicks レビュー取得, as a user does.
    /// </summary>
    public static void Fetch(MainForm form, string url)
    {
        Get<ToolStripComboBox>(form, "urlToolStripComboBox").Text = url;
        Click(form, "getreviewToolStripButton");
        Application.DoEvents();
    }

    /// <summary>
    /// The grid's rows as text, and its column names first.
    /// </summary>
    public static List<string[]> Grid(MainForm form)
    {
        DataGridView grid = Get<DataGridView>(form, "dataGridView1");
        List<string[]> rows = new List<string[]>();
        rows.Add(grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray());
        foreach (DataGridViewRow row in grid.Rows)
            rows.Add(row.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray());
        return rows;
    }

    public static string Label(MainForm form, string name)
    {
        return Get<ToolStripItem>(form, name).Text;
    }

    /// <summary>
    /// A date of the stand-in's data, kept there as days before today.
    /// </summary>
    public static string Day(int days, string format = "yyyy/MM/dd")
    {
        return DateTime.Today.AddDays(-days).ToString(format);
    }

    public static void WhenShown<T>(Action<T> act) where T : Form
    {
        WhenShown(f => f is T, f => act((T)f));
    }
}
