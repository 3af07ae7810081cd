/*
 * Exercises MainForm through its menus and dialogs: the pattern file on start, each
 * fetch-condition choice, the assembly details in the about box, options and URL history across a
 * restart, and CSV quoting. The tests look up private fields, methods and controls by their names,
 * so renaming one in the forms breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using RakuRev;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void StartDownloadsAndReadsThePatternFile()
    {
        string home = Ui.Home("start");
        using (MainForm form = Ui.Start())
        {
            string shipped = File.ReadAllText(Path.Combine(Ui.Repo(), "src", "pattern.dat"));
            // The saved copy must equal the one shipped in src and sits under RakuRev\RakuRev in
            // the home folder.
            string saved = Path.Combine(home, "RakuRev", "RakuRev", "pattern.dat");
            Assert.Equal(shipped, File.ReadAllText(saved));
            string[] lines = shipped.Split('\n');
            // The user agent is the first line after the [UserAgent] header that is neither empty
            // nor starting with //.
            string agent = lines.SkipWhile(l => l != "[UserAgent]").Skip(1).First(l => l != "" && !l.StartsWith("//"));
            Assert.StartsWith("Mozilla/5.0", agent);
            Assert.Equal(agent, Ui.Get<string>(form, "useragent"));
        }
    }

    [Fact]
    public void ConditionDialogStoresEachChoice()
    {
        Ui.Home("condition");
        using (MainForm form = Ui.Start())
        {
            ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(form, "conditionToolStripStatusLabel");
            Assert.False(status.Visible);

            Ui.WhenShown<ConditionForm>(f =>
            {
                Ui.Get<RadioButton>(f, "pastDaysRadioButton").Checked = true;
                Ui.Get<NumericUpDown>(f, "pastDaysNumericUpDown").Value = 7;
                Ui.Get<CheckBox>(f, "nonTodayCheckBox").Checked = true;
                Ui.Get<Button>(f, "okButton").PerformClick();
            });
            Ui.Click(form, "OptionToolStripMenuItem");
            // Worked example: 7 past days with today excluded end yesterday and start six days
            // earlier, since end-6 through end counts both ends as 7 days.
            DateTime end = DateTime.Today.AddDays(-1);
            Assert.Equal(7, MainForm.myOptionData.PastDays);
            Assert.Equal(end.AddDays(-6), MainForm.myOptionData.StartDate);
            Assert.Equal(end, MainForm.myOptionData.EndDate);
            Assert.True(status.Visible);
            Assert.Equal("取得条件：" + end.AddDays(-6).ToString("yyyy/MM/dd(ddd)") + " ～ " + end.ToString("yyyy/MM/dd(ddd)"), status.Text);

            // The dialog opens on the stored choice, and キャンセル keeps it.
            bool shownPastDays = false;
            Ui.WhenShown<ConditionForm>(f =>
            {
                shownPastDays = Ui.Get<RadioButton>(f, "pastDaysRadioButton").Checked && Ui.Get<NumericUpDown>(f, "pastDaysNumericUpDown").Value == 7;
                // Switching to all and then cancelling must leave PastDays at 7, because the
                // dialog writes only on OK.
                Ui.Get<RadioButton>(f, "allRadioButton").Checked = true;
                Ui.Get<Button>(f, "cancelButton").PerformClick();
            });
            Ui.Click(form, "OptionToolStripMenuItem");
            Assert.True(shownPastDays);
            Assert.Equal(7, MainForm.myOptionData.PastDays);

            DateTime from = new DateTime(2024, 5, 1), to = new DateTime(2024, 5, 31);
            Ui.WhenShown<ConditionForm>(f =>
            {
                Ui.Get<RadioButton>(f, "rangeRadioButton").Checked = true;
                Ui.Get<DateTimePicker>(f, "startDateTimePicker").Value = from;
                Ui.Get<DateTimePicker>(f, "endDateTimePicker").Value = to;
                Ui.Get<Button>(f, "okButton").PerformClick();
            });
            Ui.Click(form, "OptionToolStripMenuItem");
            // A range clears the day count, and the picked dates are stored unchanged because they
            // carry no time part.
            Assert.Equal(0, MainForm.myOptionData.PastDays);
            Assert.Equal(from, MainForm.myOptionData.StartDate);
            Assert.Equal(to, MainForm.myOptionData.EndDate);
            Assert.Equal("取得条件：" + from.ToString("yyyy/MM/dd(ddd)") + " ～ " + to.ToString("yyyy/MM/dd(ddd)"), status.Text);

            Ui.WhenShown<ConditionForm>(f =>
            {
                Ui.Get<RadioButton>(f, "allRadioButton").Checked = true;
                Ui.Get<Button>(f, "okButton").PerformClick();
            });
            Ui.Click(form, "OptionToolStripMenuItem");
            Assert.Equal(0, MainForm.myOptionData.PastDays);
            Assert.Equal(new DateTime(), MainForm.myOptionData.StartDate);
            Assert.Equal(new DateTime(), MainForm.myOptionData.EndDate);
            Assert.False(status.Visible);
        }
    }

    [Fact]
    public void AboutBoxShowsTheAssemblyDetails()
    {
        Ui.Home("about");
        using (MainForm form = Ui.Start())
        {
            string shown = null;
            // AboutBox1 has no access modifier and so is internal, which is why it is matched by
            // type name rather than with the generic form used for ConditionForm.
            Ui.WhenShown(f => f.GetType().Name == "AboutBox1", f =>
            {
                shown = f.Text + "|" + string.Join("|", new[] { "labelProductName", "labelVersion", "labelCopyright", "labelCompanyName", "textBoxDescription" }.Select(n => Ui.Get<Control>(f, n).Text));
                Ui.Get<Button>(f, "okButton").PerformClick();
            });
            Ui.Click(form, "aboutToolStripMenuItem");
            Assert.Equal("バージョン情報|RakuRev|バージョン 1.0.0.0|Copyright © 2026 RakuRev|RakuRev|楽天市場・Amazonの商品やショップのレビューを一覧に取得し、CSVで保存します。", shown);
        }
    }

    [Fact]
    public void OptionsAndUrlHistoryOutliveARestart()
    {
        Ui.Home("options");
        using (MainForm form = Ui.Start())
        {
            // The private WebClient has no proxy until the proxy menu item is clicked.
            Assert.Null(Ui.Get<WebClient>(form, "wc").Proxy);
            Ui.Click(form, "reviewClearToolStripMenuItem");
            Ui.Click(form, "ProxyToolStripMenuItem");
            Assert.False(MainForm.myOptionData.ReviewClearFlag);
            Assert.NotNull(Ui.Get<WebClient>(form, "wc").Proxy);
            for (int i = 1; i <= 12; i++)
                Ui.Call(form, "saveUrlCareer", "http://review.rakuten.co.jp/item/1/shop_" + i + "/");
            Ui.Call(form, "saveUrlCareer", "http://review.rakuten.co.jp/item/1/shop_5/");
            form.Close();
        }
        // A second form must restore the menu checks and the proxy from what the first one saved.
        using (MainForm form = Ui.Start())
        {
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "reviewClearToolStripMenuItem").Checked);
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "ProxyToolStripMenuItem").Checked);
            Assert.NotNull(Ui.Get<WebClient>(form, "wc").Proxy);
            ToolStripComboBox urls = Ui.Get<ToolStripComboBox>(form, "urlToolStripComboBox");
            // Worked example: saving 1 to 12 leaves 12 down to 1, newest first. Saving 5 again
            // moves it to the front with no duplicate, giving 5, 12…6, 4…1, and keeping ten drops
            // 2 and 1.
            string[] expected = new[] { 5, 12, 11, 10, 9, 8, 7, 6, 4, 3 }.Select(i => "http://review.rakuten.co.jp/item/1/shop_" + i + "/").ToArray();
            Assert.Equal(expected, urls.Items.Cast<string>().ToArray());
            Assert.Equal(expected[0], urls.Text);
        }
    }

    [Fact]
    public void CsvExportQuotesOnlyWhatNeedsIt()
    {
        DataTable table = new DataTable();
        table.Columns.Add("投稿日");
        table.Columns.Add("名前,URL");
        table.Rows.Add("2024/05/01", "a \"b\" c");
        table.Rows.Add("2024/05/02", "line1\nline2");
        string file = Path.GetTempFileName();
        // Filling the file with 500 x characters first checks that a shorter export replaces the
        // file and leaves no old bytes at its end.
        File.WriteAllText(file, new string('x', 500));
        new CsvExport().CreateCsvFromDataTable(table, file, ",");
        string nl = Environment.NewLine;
        // The header name with a comma is quoted, quotes inside a value are doubled, and a bare \n
        // stays inside its quotes while each line ends with Environment.NewLine.
        Assert.Equal("投稿日,\"名前,URL\"" + nl + "2024/05/01,\"a \"\"b\"\" c\"" + nl + "2024/05/02,\"line1\nline2\"" + nl,
            File.ReadAllText(file, Encoding.Default));
        new CsvExport().CreateCsvFromDataTable(table, file, "\t");
        // With a tab separator the comma no longer forces quotes, but the value holding a quote is
        // still quoted.
        Assert.StartsWith("投稿日\t名前,URL" + nl + "2024/05/01\t\"a", File.ReadAllText(file, Encoding.Default));
        File.Delete(file);
    }
}
