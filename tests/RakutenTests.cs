/*
 * xUnit tests that drive MainForm the way a user does, through the Ui helpers. Each test first
 * gives its settings a fresh folder with Ui.Home and starts the form with the proxy option on. It
 * then types URLs with Ui.Fetch and checks the grid text, the toolbar labels and the static
 * MainForm.myOptionData. Message boxes and dialogs are modal, so Ui.Answer or Ui.WhenShown must be
 * armed before the action that opens them; their timers then act from inside the dialog's own
 * loop. Ui.Start replaces the static option data, so the tests depend on running one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RakuRev;
using Xunit;

public class RakutenTests
{
    /// <summary>
    /// Review list of one shop with seven reviews; several tests expect eight grid rows from it,
    /// the column-name row plus seven.
    /// </summary>
    const string Shop = "https://review.rakuten.co.jp/shop/4/201001/1.1/";
    const string Sencha = "https://review.rakuten.co.jp/item/1/201001_10000001/1.1/";
    /// <summary>
    /// Prefix of every expected profile URL; each reviewer's id and a slash are appended to it.
    /// </summary>
    const string Profile = "http://review.rakuten.co.jp/profile/";
    const string SenchaUrl = "http://item.rakuten.co.jp/sakuraya/sencha-100/";
    const string SenchaName = "静岡深蒸し煎茶 100g";

    [Fact]
    public void ShopReviewsFillTheGridPageAfterPage()
    {
        // Deletes the test's folder and points XDG_CONFIG_HOME at it, so saved history and options
        // from earlier runs cannot leak in.
        Ui.Home("rakuten-shop");
        using (MainForm form = Ui.Start(true))
        {
            Ui.Fetch(form, Shop);
            List<string[]> grid = Ui.Grid(form);
            Assert.Equal(new[] { "投稿日", "評価", "名前", "プロフィールURL", "件数", "年代", "性別", "レビュー本文", "商品管理番号", "商品名", "商品URL", "商品評価", "商品レビュー略", "商品レビューURL" }, grid[0]);
            // Ui.Day turns days-before-today into the grid's date text. Grid row 0 holds column
            // names, so Skip(1) compares only review dates, which come newest first here.
            Assert.Equal(new[] { 0, 2, 3, 5, 7, 10, 20 }.Select(d => Ui.Day(d)), grid.Skip(1).Select(r => r[0]));
            Assert.Equal(new[] { Ui.Day(0), "5", "はなこ", Profile + "a1b2c3/", "1234", "30代", "女性", "発送が早く助かりました。", "sencha-100", SenchaName, SenchaUrl, "5", "香りがよく毎朝飲んでいます。", "http://review.rakuten.co.jp/rd/2_201001_10000001_0/" }, grid[1]);
            // The anonymous buyer and a missing age leave their own columns empty.
            Assert.Equal(new[] { Ui.Day(2), "4", "購入者さん", "", "", "", "", "梱包がしっかりしていました。", "hojicha-50" }, grid[2].Take(9));
            Assert.Equal(new[] { Ui.Day(3), "3", "たろう", Profile + "d4e5f6/", "12", "", "男性", "連絡が少し遅かったです。", "sencha-100" }, grid[3].Take(9));
            Assert.Equal("お茶のさくら屋", Ui.Label(form, "ContentNameToolStripLabel"));
            Assert.Equal("http://www.rakuten.co.jp/sakuraya/", Ui.Get<string>(form, "ContentUrl"));
            Assert.Equal("総合評価：★★★★☆(4.29)", Ui.Label(form, "EvalTotalToolStripLabel"));
            Assert.Equal("レビュー総数：7件", Ui.Label(form, "ReviewTotalToolStripLabel"));
            Assert.Equal("レビュー取得数：7件", Ui.Label(form, "countToolStripStatusLabel"));
            // After a fetch, the first history entry is the URL that was fetched.
            Assert.Equal(Shop, MainForm.myOptionData.UrlCareer[0]);

            // A reviewer with no profile link keeps the row, with no URL.
            Ui.Get<List<string>>(form, "patternRakutenShop")[7] = "(?!)";
            Ui.Fetch(form, Shop);
            // Skip(3).Take(2) reads the profile URL and review count columns of the first review:
            // the URL is empty, but the count is still read.
            Assert.Equal(new[] { "", "1234" }, Ui.Grid(form)[1].Skip(3).Take(2));
            // A page that fails to load shows its error, and the button works again.
            List<string> shown = Ui.Answer(DialogResult.OK);
            Ui.Fetch(form, "https://review.rakuten.co.jp/shop/4/999999/1.1/");
            Assert.Contains("404", shown.Single());
            Assert.True(Ui.Get<ToolStripItem>(form, "getreviewToolStripButton").Enabled);
            Ui.Fetch(form, Shop);
            // Eight rows again (names plus seven), so the failed fetch and the earlier one added
            // nothing extra.
            Assert.Equal(8, Ui.Grid(form).Count);
        }
    }

    [Fact]
    public void ItemReviewsFromTheListTheItemPageAndARedirect()
    {
        Ui.Home("rakuten-item");
        using (MainForm form = Ui.Start(true))
        {
            // A URL without a scheme is still accepted.
            Ui.Fetch(form, "review.rakuten.co.jp/item/1/201001_10000001/1.1/");
            List<string[]> grid = Ui.Grid(form);
            Assert.Equal(new[] { "商品管理番号", "商品名", "商品URL", "投稿日", "評価", "名前", "プロフィールURL", "件数", "年代", "性別", "使いみち", "使う人", "購入した回数", "レビューのタイトル", "レビュー本文" }, grid[0]);
            // The item list is not in date order, so the dates read 8, 1, 4, 3 and 15 days back;
            // the date is column 3 in this layout.
            Assert.Equal(new[] { 8, 1, 4, 3, 15 }.Select(d => Ui.Day(d)), grid.Skip(1).Select(r => r[3]));
            Assert.Equal(new[] { "sencha-100", SenchaName, SenchaUrl, Ui.Day(1), "5", "はなこ", Profile + "a1b2c3/", "1234", "30代", "女性", "自分用", "家族へ", "リピート", "いつもの味", "香りがよく毎朝飲んでいます。" }, grid[2]);
            Assert.Equal(new[] { Ui.Day(4), "4", "たろう", Profile + "d4e5f6/", "12", "", "男性", "贈り物" }, grid[3].Skip(3).Take(8));
            Assert.Equal(new[] { Ui.Day(3), "3", "購入者さん", "", "", "", "", "自分用", "自分", "はじめて", "普通" }, grid[4].Skip(3).Take(11));
            Assert.Equal(SenchaName, Ui.Label(form, "ContentNameToolStripLabel"));
            Assert.Equal("総合評価：★★★☆☆(3.80)", Ui.Label(form, "EvalTotalToolStripLabel"));
            Assert.Equal("レビュー総数：5件", Ui.Label(form, "ReviewTotalToolStripLabel"));

            // An item page URL works too. The history keeps the review-list URL it leads to, not
            // the text that was typed, and five rows are the names plus four reviews.
            Ui.Fetch(form, "item.rakuten.co.jp/sakuraya/hojicha-50/");
            grid = Ui.Grid(form);
            Assert.Equal(5, grid.Count);
            Assert.Equal("京都ほうじ茶 ティーバッグ 50袋", grid[1][1]);
            Assert.Equal("https://review.rakuten.co.jp/item/1/201001_10000002/1.1/", MainForm.myOptionData.UrlCareer[0]);

            // The review link stored in the shop grid leads back to the sencha list: names plus
            // five reviews.
            Ui.Fetch(form, "https://review.rakuten.co.jp/rd/2_201001_10000001_0/");
            Assert.Equal(6, Ui.Grid(form).Count);
            Assert.Equal(SenchaName, Ui.Label(form, "ContentNameToolStripLabel"));

            // A reviewer with no profile link keeps the row, with no URL.
            List<string> patterns = Ui.Get<List<string>>(form, "patternRakutenItem");
            // Entry 8 of the item patterns is the profile link; Skip(6).Take(2) reads the profile
            // URL and count of the second review.
            patterns[8] = "(?!)";
            Ui.Fetch(form, Sencha);
            Assert.Equal(new[] { "", "1234" }, Ui.Grid(form)[2].Skip(6).Take(2));
            // A first page without the item's name and link stops with a message.
            patterns[2] = "(?!)";
            List<string> shown = Ui.Answer(DialogResult.OK);
            Ui.Fetch(form, Sencha);
            Assert.Equal(new[] { "商品名、商品URLの取得に失敗しました" }, shown);
        }
    }

    [Fact]
    public void RangeSkipsNewerReviewsAndStopsAtTheFirstOlder()
    {
        Ui.Home("rakuten-range");
        using (MainForm form = Ui.Start(true))
        {
            // With a range from five to two days back, the item list yields the reviews 3 and 4
            // days old, and the shop yields those 2, 3 and 5 days old, so both ends of the range
            // are kept.
            MainForm.myOptionData.StartDate = DateTime.Today.AddDays(-5);
            MainForm.myOptionData.EndDate = DateTime.Today.AddDays(-2);
            // The standard order starts with an older review: only the newest-first list gives these.
            Ui.Fetch(form, Sencha);
            Assert.Equal(new[] { Ui.Day(3), Ui.Day(4) }, Ui.Grid(form).Skip(1).Select(r => r[3]));
            // The total label still counts every review, not only those inside the range.
            Assert.Equal("レビュー総数：5件", Ui.Label(form, "ReviewTotalToolStripLabel"));
            Ui.Fetch(form, Shop);
            Assert.Equal(new[] { Ui.Day(2), Ui.Day(3), Ui.Day(5) }, Ui.Grid(form).Skip(1).Select(r => r[0]));
            // A range with no reviews in it says so, and the next fetch still fills the grid.
            MainForm.myOptionData.StartDate = MainForm.myOptionData.EndDate = new DateTime(2020, 12, 13);
            List<string> shown = Ui.Answer(DialogResult.OK);
            Ui.Fetch(form, Shop);
            Assert.Equal(new[] { "取得件数が0件でした。" }, shown);
            Assert.Single(Ui.Grid(form));
            // Default dates on both ends turn the range off, so all seven shop reviews come back.
            MainForm.myOptionData.StartDate = MainForm.myOptionData.EndDate = new DateTime();
            Ui.Fetch(form, Shop);
            Assert.Equal(8, Ui.Grid(form).Count);
        }
    }

    [Fact]
    public void ClearOptionReplacesOrAppendsRows()
    {
        Ui.Home("rakuten-clear");
        using (MainForm form = Ui.Start(true))
        {
            Ui.Fetch(form, Sencha);
            Ui.Fetch(form, "https://review.rakuten.co.jp/item/1/201001_10000002/1.1/");
            // Without the clear option, the second fetch replaces the first: four reviews of the
            // second item.
            Assert.Equal(4, Ui.Grid(form).Count - 1);
            // Toggling this item makes a fetch append: the four rows stay first, and the five
            // sencha rows follow, ending at row 9.
            Ui.Click(form, "reviewClearToolStripMenuItem");
            Ui.Fetch(form, Sencha);
            List<string[]> grid = Ui.Grid(form);
            Assert.Equal(9, grid.Count - 1);
            Assert.Equal("hojicha-50", grid[1][0]);
            Assert.Equal("sencha-100", grid[9][0]);
        }
    }

    [Fact]
    public void EscapeAsksAndYesKeepsTheRowsSoFar()
    {
        Ui.Home("rakuten-escape");
        using (MainForm form = Ui.Start(true))
        {
            // No lets the fetch run on to all seven reviews; Yes stops it with the rows read so
            // far.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                ToolStripItem button = Ui.Get<ToolStripItem>(form, "getreviewToolStripButton");
                // A Forms timer ticks on the UI thread while the fetch pumps messages. It waits
                // until the button is disabled and the private table dt has a row, then disposes
                // itself so Escape is sent only once.
                Timer escape = new Timer();
                escape.Interval = 1;
                escape.Tick += (s, e) =>
                {
                    if (button.Enabled || Ui.Get<System.Data.DataTable>(form, "dt").Rows.Count == 0) return;
                    escape.Dispose();
                    Ui.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.Escape));
                };
                escape.Start();
                List<string> asked = Ui.Answer(answer);
                Ui.Fetch(form, Shop);
                Assert.Equal(new[] { "取得処理を中止しますか？" }, asked);
                int rows = Ui.Grid(form).Count - 1;
                // Yes leaves some rows but fewer than seven; No leaves all seven.
                Assert.True(answer == DialogResult.Yes ? rows > 0 && rows < 7 : rows == 7);
                Assert.Equal("レビュー取得数：" + rows + "件", Ui.Label(form, "countToolStripStatusLabel"));
            }
        }
    }

    [Fact]
    public void OtherUrlsAreRefusedAndAnEmptyBoxFetchesNothing()
    {
        Ui.Home("rakuten-other");
        using (MainForm form = Ui.Start(true))
        {
            List<string> shown = Ui.Answer(DialogResult.OK);
            // Hosts other than the two supported sites are refused with one message.
            Ui.Fetch(form, "https://www.example.com/review/1/");
            Assert.Equal(new[] { "楽天市場、Amazonのレビューページではありません。" }, shown);
            Ui.Fetch(form, "");
            Ui.Fetch(form, "ここにレビューURLを入力してください");
            // The empty box and the placeholder text show no message and add nothing to the
            // history.
            Assert.Single(shown);
            Assert.Empty(MainForm.myOptionData.UrlCareer);
        }
    }

    [Fact]
    public void FindCopyAndExportWorkOnFetchedRows()
    {
        string home = Ui.Home("rakuten-grid");
        using (MainForm form = Ui.Start(true))
        {
            Ui.Fetch(form, Shop);
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            grid.CurrentCell = grid[0, 0];

            // sencha-100 stands in rows 0, 2, 3 and 6: each search goes on from the selected row.
            List<int> found = new List<int>();
            List<string> notFound = null;
            Ui.WhenShown<FindForm>(f =>
            {
                // Upper-case search text still finds lower-case cells. Four searches from row 0
                // give rows 2, 3 and 6, then wrap back to 0.
                Ui.Get<TextBox>(f, "findTextBox").Text = "SENCHA-100";
                for (int i = 0; i < 4; i++)
                {
                    Ui.Get<Button>(f, "findNextButton").PerformClick();
                    found.Add(grid.CurrentCell.RowIndex);
                }
                // Armed inside the find dialog, just before the search that shows the not-found
                // box.
                notFound = Ui.Answer(DialogResult.OK);
                Ui.Get<TextBox>(f, "findTextBox").Text = "抹茶";
                Ui.Get<Button>(f, "findNextButton").PerformClick();
                Ui.Get<Button>(f, "closeButton").PerformClick();
            });
            Ui.Click(form, "findToolStripMenuItem");
            Assert.Equal(new[] { 2, 3, 6, 0 }, found);
            Assert.Equal(new[] { "抹茶 は見つかりませんでした。" }, notFound);

            grid.ClearSelection();
            grid[2, 0].Selected = true;
            grid[4, 0].Selected = true;
            Ui.Click(form, "copyToolStripMenuItem");
            // Columns 2 and 4 are selected; unselected column 3 lies between them and is copied as
            // an empty slot.
            Assert.Equal("はなこ\t\t1234", Clipboard.GetText().TrimEnd());

            // Copy All writes its header in display order, so moving a column must show up there.
            grid.Columns["名前"].DisplayIndex = 1;
            Ui.Click(form, "allCopyToolStripMenuItem");
            string[] lines = Clipboard.GetText().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(8, lines.Length);
            Assert.Equal(string.Join("\t", grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name)), lines[0]);
            Assert.Contains("\tはなこ\t", lines[1]);
            // Copy All leaves nothing selected, so a copy then empties the clipboard.
            Ui.Click(form, "copyToolStripMenuItem");
            Assert.Equal("", Clipboard.GetText());

            // Given without an extension; the export adds .csv.
            string file = Path.Combine(home, "reviews");
            List<string> saved = null;
            Ui.WhenShown(f => f.GetType().Name == "DialogForm", f =>
            {
                // The save dialog's private owner field holds the FileDialog. The file name is
                // typed in, No is armed to decline opening the file, and the save button is
                // clicked last.
                FileDialog dialog = Ui.Get<FileDialog>(f, "owner");
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                saved = Ui.Answer(DialogResult.No);
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            });
            Ui.Click(form, "csvToolStripMenuItem");
            Assert.Equal(new[] { "CSVの保存が完了しました。\r\n保存したファイルを開きますか？" }, saved);
            // Read with the system default encoding, the encoding the export is expected to write.
            string[] csv = File.ReadAllLines(file + ".csv", Encoding.Default);
            Assert.Equal(8, csv.Length);
            Assert.Equal("投稿日,評価,名前,プロフィールURL,件数,年代,性別,レビュー本文,商品管理番号,商品名,商品URL,商品評価,商品レビュー略,商品レビューURL", csv[0]);
            // The anonymous buyer's row keeps empty fields for profile URL, count, age and gender.
            Assert.Equal(Ui.Day(2) + ",4,購入者さん,,,,,梱包がしっかりしていました。,hojicha-50,", csv[2].Substring(0, csv[2].IndexOf("hojicha-50,") + 11));
            // Saving remembers the folder of the saved file.
            Assert.Equal(home, MainForm.myOptionData.SaveFolder);
        }
    }
}
