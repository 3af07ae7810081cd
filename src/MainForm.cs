/*
 * Fetches customer reviews from Rakuten shop pages, Rakuten item pages and Amazon (.co.jp and
 * .com) review pages, and shows them as rows in a grid that can be copied, searched or saved as
 * CSV. Each page is scraped with regular expressions read from a pattern file, which is downloaded
 * into the per-user application-data folder at startup and split into one list per site. The
 * constructor first restores options from an XML file, then loads the patterns. A fetch starts in
 * getreviewToolStripButton_Click, which picks a scraper from the URL text. Each scraper downloads
 * one page, appends rows to the shared DataTable dt, and calls itself with the next-page URL until
 * there is no next link, the date range is passed, or the user confirms a cancel after pressing
 * Escape. The options, including the URL history and the last save folder, are written back when
 * the form closes.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RakuRev
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Options persisted with XmlSerializer, so only these public fields survive a restart. A
        /// default (all-zero) StartDate is the marker for "no date range"; the constructor, the
        /// status bar, DateRangeCheck and both item scrapers all test for it with CompareTo(new
        /// DateTime()).
        /// </summary>
        public struct OptionData
        {
            /// <summary>
            /// URL history shown in the combo box, newest at index 0 and capped at ten entries by
            /// saveUrlCareer.
            /// </summary>
            public List<string> UrlCareer;
            public bool ReviewClearFlag;
            /// <summary>
            /// When positive, SetDateRange turns this into a window of that many days ending today
            /// or yesterday; zero or less leaves StartDate and EndDate exactly as stored.
            /// </summary>
            public int PastDays;
            /// <summary>
            /// When true, the window computed by SetDateRange ends yesterday instead of today.
            /// </summary>
            public bool NonTodayFlg;
            public DateTime StartDate;
            public DateTime EndDate;
            public bool ProxyFlag;
            public string SaveFolder;
        }
        /// <summary>
        /// Static and shared by the whole process: the constructor fills it, the menu handlers and
        /// SetDateRange change it, and FormClosing serializes it.
        /// </summary>
        public static OptionData myOptionData;
        /// <summary>
        /// Full path of the settings file, set once in the constructor and reused by FormClosing.
        /// </summary>
        string xmlFileName;
        /// <summary>
        /// A single client reused for every scraping request; each scraper sets its Encoding and
        /// user-agent header just before downloading, and SettingProxy sets its Proxy.
        /// </summary>
        WebClient wc = new CustomWebClient();
        /// <summary>
        /// Table behind the grid. Its TableName records which scraper built the current columns, so
        /// a fetch of a different site kind rebuilds the schema and drops all existing rows even
        /// when results are not cleared.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// True while a fetch is running. Pressing Escape sets it to false through
        /// MainForm_KeyDown, and each scraper checks it after adding a row.
        /// </summary>
        bool executionFlg = false;
        /// <summary>
        /// Total review count reported by the site. Zero tells a scraper that the header
        /// information (name, total, rating) has not been read yet in this fetch, so it is parsed
        /// on the first page only, or again on later pages if the total could not be read.
        /// </summary>
        int allReviewCount;
        /// <summary>
        /// Number of rows added during the current fetch, shown in the status bar.
        /// </summary>
        int ReviewCount;
        /// <summary>
        /// Link opened by clicking the content name label. The Rakuten item scraper also cuts the
        /// item code out of it for every row.
        /// </summary>
        string ContentUrl;
        /// <summary>
        /// ASIN read from the first Amazon page and copied into the first column of every Amazon
        /// row.
        /// </summary>
        string itemcode = "";
        /// <summary>
        /// Each pattern list is indexed by the order its lines appear under the matching section of
        /// the pattern file, so the scrapers depend on that order.
        /// </summary>
        List<string> patternInAdvance = new List<string>();      //レビュー取得を補助するパターン
        List<string> patternRakutenShop = new List<string>();       //楽天・ショップ
        List<string> patternRakutenItem = new List<string>();       //楽天・商品
        List<string> patternAmazonItem = new List<string>();        //Amazon・商品.co.jp
        List<string> patternAmazoncomItem = new List<string>();     //Amazon・商品.com
        /// <summary>
        /// Value of the [UserAgent] section; when the section has several lines the last one wins.
        /// </summary>
        string useragent = "";
        /// <summary>
        /// Placeholder shown in gray in the URL box while it is empty and unfocused; the fetch and
        /// open-page handlers ignore it.
        /// </summary>
        const string DEF_TOOLBAR_URLMESSAGE = "ここにレビューURLを入力してください";

        #region 起動時の処理
        /// <summary>
        /// MainForm
        /// </summary>
        public MainForm()
        {
            // Must run first, since every following step sets properties on controls it creates.
            InitializeComponent();

            // The file is ProductName.cfg inside ApplicationData\CompanyName\ProductName, a folder
            // GetFileSystemPath creates if it is missing.
            xmlFileName = GetFileSystemPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + ".cfg";
            if (File.Exists(xmlFileName))
            {
                // Deserialization replaces every field of the options. Nothing here catches an
                // exception from a malformed file, so it propagates out of the constructor.
                XmlSerializer ser = new XmlSerializer(typeof(OptionData));
                using (FileStream fs = new FileStream(xmlFileName, FileMode.Open))
                    myOptionData = (OptionData)ser.Deserialize(fs);
            }
            else
            {
                // First-run defaults. PastDays and both dates keep their zero defaults, which
                // means no date range.
                myOptionData.UrlCareer = new List<string>();
                myOptionData.ReviewClearFlag = true;
                myOptionData.NonTodayFlg = false;
                myOptionData.ProxyFlag = false;
                myOptionData.SaveFolder = "";
            }
            // Recomputes a rolling window from today before the status bar shows it, so a saved
            // PastDays is always relative to the current date.
            SetDateRange();

            // The designer starts both items checked; the stored flags overwrite that.
            reviewClearToolStripMenuItem.Checked = myOptionData.ReviewClearFlag;
            ProxyToolStripMenuItem.Checked = myOptionData.ProxyFlag;

            // Selecting index 0 puts the most recent URL in the box at startup.
            drowUrlCareer();
            if (myOptionData.UrlCareer.Count > 0)
                urlToolStripComboBox.SelectedIndex = 0;

            // Clears the sample texts the designer puts in these labels.
            ContentNameToolStripLabel.Text = "";
            EvalTotalToolStripLabel.Text = "";
            ReviewTotalToolStripLabel.Text = "";

            UpdateStatusBar();
            // The grid is bound through bindingSource1, and a fetch later points bindingSource1 at
            // dt.
            dataGridView1.DataSource = bindingSource1;

            // Only configures wc; the pattern download below uses its own WebClient and is not
            // affected.
            SettingProxy();
            // Runs last. A missing pattern file shows an error, but the form still opens with
            // empty pattern lists.
            loadPatternFile();              //正規表現パターンのロード
        }

        /// <summary>
        /// 保存先パスを取得
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        private static string GetFileSystemPath(Environment.SpecialFolder folder)
        {
            // Builds "<special folder>\<CompanyName>\<ProductName>", with no trailing backslash;
            // callers append "\\" themselves.
            string folderName = string.Format(@"{0}\{1}\{2}", Environment.GetFolderPath(folder), Application.CompanyName, Application.ProductName);
            // Locking on the Application type serializes the check-and-create within this process.
            lock (typeof(Application))
            {
                if (!Directory.Exists(folderName))
                    Directory.CreateDirectory(folderName);
            }
            return folderName;
        }

        /// <summary>
        /// True uses the system proxy (the one named in the menu text), while null makes wc connect
        /// directly.
        /// </summary>
        private void SettingProxy()
        {
            if (myOptionData.ProxyFlag)
                wc.Proxy = WebRequest.GetSystemWebProxy();
            else
                wc.Proxy = null;
        }

        /// <summary>
        /// Example: with PastDays 7 and NonTodayFlg false, EndDate is today and StartDate is today
        /// minus 6, giving 7 days inclusive; with NonTodayFlg true both dates move one day earlier.
        /// </summary>
        private void SetDateRange()
        {
            // When PastDays is zero or negative, a fixed range stored elsewhere is kept unchanged.
            if (myOptionData.PastDays > 0)
            {
                myOptionData.EndDate = DateTime.Today;
                if (myOptionData.NonTodayFlg)
                    myOptionData.EndDate = myOptionData.EndDate.AddDays(-1);
                myOptionData.StartDate = myOptionData.EndDate.AddDays(myOptionData.PastDays * (-1) + 1);
            }
        }
        /// <summary>
        /// Clears the count text and shows the date range, or hides the condition label when no
        /// range is set.
        /// </summary>
        private void UpdateStatusBar()
        {
            DateTime dtmin;
            dtmin = new DateTime();

            countToolStripStatusLabel.Text = "";
            conditionToolStripStatusLabel.Visible = true;
            // The day of the week in "(ddd)" is formatted with the current culture.
            if (myOptionData.StartDate.CompareTo(dtmin) != 0)
                conditionToolStripStatusLabel.Text = "取得条件：" + myOptionData.StartDate.Date.ToString("yyyy/MM/dd(ddd)") + " ～ " + myOptionData.EndDate.Date.ToString("yyyy/MM/dd(ddd)");
            else
                conditionToolStripStatusLabel.Visible = false;
        }
        /// <summary>
        /// Edits the stored history list in place, so the change reaches myOptionData without an
        /// assignment.
        /// </summary>
        private void saveUrlCareer(string url)
        {
            List<string> urllist = myOptionData.UrlCareer;

            // Removes earlier copies of url so that it ends up in the list only once.
            for (int i = 0; i < urllist.Count; i++)
                if (urllist[i] == url)
                    urllist.RemoveAt(i);
            // Reversing puts the oldest entry at index 0, so Add appends the newest entry and
            // RemoveAt(0) drops the oldest once there are more than ten. The second Reverse
            // restores newest-first order. Example: [a, b] plus c becomes [b, a, c], then [c, b,
            // a].
            urllist.Reverse();
            urllist.Add(url);
            if (myOptionData.UrlCareer.Count > 10) myOptionData.UrlCareer.RemoveAt(0);
            urllist.Reverse();
            drowUrlCareer();

        }
        /// <summary>
        /// Rebuilds the combo items from the history, keeping the same order.
        /// </summary>
        private void drowUrlCareer()
        {
            List<string> urllist = myOptionData.UrlCareer;

            urlToolStripComboBox.Items.Clear();
            for (int i = 0; i < urllist.Count; i++)
                urlToolStripComboBox.Items.Add(urllist[i]);
        }
        #endregion

        #region エラーメッセージの表示

        /// <summary>
        /// Error box owned by this form, with the product name as its title.
        /// </summary>
        private void ShowErrMsgBox(string msg)
        {
            MessageBox.Show(this, msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 正規表現パターンファイルの処理
        /// <summary>
        /// 正規表現パターンファイルを読み込む
        /// </summary>
        /// <returns></returns>
        private bool loadPatternFile()
        {
            // Section header lines switch the current key, and each later line is appended to that
            // key's list. Lines before the first header have key "" and are dropped.
            string fname = "pattern.dat";

            // The download runs first and overwrites the local copy. If it fails, an earlier copy
            // on disk is still read below.
            DownloadPatternFile(fname);

            string fpath = GetFileSystemPath(Environment.SpecialFolder.ApplicationData) + "\\";
            if (!File.Exists(fpath + fname))
            {
                ShowErrMsgBox("パターンファイルが見つかりません。");
                return false;
            }
            // Encoding.Default is the system ANSI code page on .NET Framework, so the file must be
            // saved in that encoding.
            StreamReader myReader = new StreamReader(fpath + fname, Encoding.Default);
            try
            {
                String line, key = "";
                while (!myReader.EndOfStream)
                {
                    line = myReader.ReadLine();
                    //キーを見付けたら、①キーを記憶する、②キーのすぐ下の「//」をスキップする。
                    //それ以外ならば、キーの種類に応じて保存しておく
                    if (line == "[UserAgent]" || line == "[InAdvance]" || line == "[RakutenShop]" || line == "[RakutenItem]" || line == "[AmazonItem]" || line == "[Amazon.comItem]")
                    {
                        key = line;
                    }
                    else
                    {
                        // Blank lines and lines that start with "//" are treated as comments and
                        // skipped.
                        if (line == "" || line.Substring(0, 2) == "//")
                        {
                            continue;
                        }
                        if (key == "[UserAgent]")
                            useragent = line;
                        else if (key == "[InAdvance]")
                            patternInAdvance.Add(line);
                        else if (key == "[RakutenShop]")
                            patternRakutenShop.Add(line);
                        else if (key == "[RakutenItem]")
                            patternRakutenItem.Add(line);
                        else if (key == "[AmazonItem]")
                            patternAmazonItem.Add(line);
                        else if (key == "[Amazon.comItem]")
                            patternAmazoncomItem.Add(line);
                    }
                }
            }
            finally
            {
                // Closes the reader even when reading throws.
                myReader.Close();
            }
            // Returns true whenever the file exists, even if some sections were missing and their
            // lists are empty.
            return true;
        }
        /// <summary>
        /// Uses a new WebClient, so wc's proxy choice and user agent do not apply to this download.
        /// </summary>
        private bool DownloadPatternFile(string filename)
        {
            string saveFolder = GetFileSystemPath(Environment.SpecialFolder.ApplicationData) + "\\";
            string url = "https://drive.google.com/uc?export=download&id=YOUR_FILE_ID";
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // If the OpenRead probe throws a WebException, the method exits before
                    // DownloadFile opens the target, so an existing local copy stays as it is.
                    var stream = wc.OpenRead(url);
                    stream.Dispose();
                    wc.DownloadFile(url, saveFolder + filename);
                }
            }
            catch (WebException err)
            {
                // A 404 fails silently. Any other failure, including one with no HTTP response,
                // shows its message. Either way the method returns false, and loadPatternFile goes
                // on with whatever copy is on disk.
                HttpWebResponse res = err.Response as HttpWebResponse;
                if (res == null || res.StatusCode != HttpStatusCode.NotFound)
                {
                    ShowErrMsgBox(err.Message);
                }
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Runs on the button and on Enter in the URL box. It prepares the UI, sends the URL to one
        /// scraper, and binds dt to the grid only when that scraper returns true.
        /// </summary>
        private void getreviewToolStripButton_Click(object sender, EventArgs e)
        {
            string url = urlToolStripComboBox.Text;
            // An empty box or the placeholder text does nothing.
            if (url == "" || url == DEF_TOOLBAR_URLMESSAGE) return;

            if (!url.Contains("http"))
            {
                if (url.Contains("amazon.co.jp") || url.Contains("amazon.com"))
                    url = "https://" + url;
                else
                    url = "http://" + url;
                urlToolStripComboBox.Text = url;
            }

            ContentNameToolStripLabel.Text = "";
            EvalTotalToolStripLabel.Text = "";
            ReviewTotalToolStripLabel.Text = "";
            // Clearing replaces dt with an empty table whose TableName is "", so the scraper
            // rebuilds its columns. Without clearing, rows build up across fetches of the same
            // site kind.
            if (myOptionData.ReviewClearFlag)
            {
                dt.Dispose();
                dt = new DataTable();
                dataGridView1.Columns.Clear();
            }
            bool rtn;

            Cursor CursorOld;
            CursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Disabling the button and calling DoEvents lets the disabled state paint before the
            // blocking downloads begin.
            getreviewToolStripButton.Enabled = false;
            Application.DoEvents();

            // Zero makes the first scraper call read the header information for this fetch.
            allReviewCount = 0;
            ReviewCount = 0;
            executionFlg = true;

            try
            {
                // Shop URLs are checked before item URLs. Product page URLs are converted to their
                // review page URL first, and that converted URL is the one later stored in the
                // history.
                if (url.Contains("review.rakuten.co.jp/shop/"))
                {
                    rtn = GetShopReview(url);
                }
                else if (url.Contains("review.rakuten.co.jp/item/") || url.Contains("review.rakuten.co.jp/rd/") || url.Contains("item.rakuten.co.jp/"))
                {
                    if (url.Contains("item.rakuten.co.jp/"))
                        url = GetItemReviewURL(url);
                    rtn = GetItemReview(url);
                }
                else if (url.Contains("www.amazon.co.jp"))
                {
                    // Any Amazon URL without "/product-reviews/" is treated as a product page and
                    // converted.
                    if (!url.Contains("/product-reviews/"))
                        url = GetItemReviewURL(url);
                    rtn = GetAmazonItemReview(url, patternAmazonItem);
                }
                else if (url.Contains("www.amazon.com"))
                {
                    if (!url.Contains("/product-reviews/"))
                        url = GetItemReviewURL(url);
                    rtn = GetAmazonItemReview(url, patternAmazoncomItem);
                }
                else
                {
                    // Unsupported hosts leave rtn false, so the grid and history stay unchanged.
                    MessageBox.Show("楽天市場、Amazonのレビューページではありません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    executionFlg = false;
                    rtn = false;
                }
            }
            catch (Exception err)
            {
                // A failed download or parse ends the fetch with its message.
                ShowErrMsgBox(err.Message);
                // A thrown exception also leaves rtn false, so the table is not rebound and the
                // URL is not added to the history.
                rtn = false;
            }

            // These reset steps run after success, failure and cancel alike.
            Cursor.Current = CursorOld;
            getreviewToolStripButton.Enabled = true;
            executionFlg = false;
            if (rtn)
            {
                bindingSource1.DataSource = dt;
                // Mono's grid builds its columns only when its own DataSource is set.
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = bindingSource1;
                dataGridView1.Select();
                // Row header numbers are 1-based; dataGridView1_Sorted renumbers them after each
                // sort.
                for (int ii = 0; ii < dataGridView1.Rows.Count; ii++)
                {
                    dataGridView1.Rows[ii].HeaderCell.Value = (ii + 1).ToString();
                }
                // Mono's grid throws when it sizes the headers of no rows.
                if (dataGridView1.Rows.Count > 0)
                    dataGridView1.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
                // Saves the URL after any conversion to a review page URL, not necessarily the
                // text that was typed.
                saveUrlCareer(url);
                countToolStripStatusLabel.Text = "レビュー取得数：" + ReviewCount + "件";
                // This also shows when every review on the first page fell outside the date range.
                if (dataGridView1.Rows.Count == 0)
                {
                    MessageBox.Show("取得件数が0件でした。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        //商品URLからレビューURLを取得する
        // itemurl : 商品ページのURL
        // rtn : レビューページのURL
        //**************************************************
        string GetItemReviewURL(string itemurl)
        {
            string pattern = null;
            if (itemurl.Contains("rakuten.co.jp"))
            {
                // Rakuten pages are decoded as EUC-JP and Amazon pages as UTF-8.
                wc.Encoding = System.Text.Encoding.GetEncoding("EUC-JP");
                pattern = patternInAdvance[0];   //楽天市場用
            }
            else if (itemurl.Contains("amazon.co.jp"))
            {
                wc.Encoding = System.Text.Encoding.GetEncoding("UTF-8");
                pattern = patternInAdvance[1];   //Amazon.co.jp
            }
            else if (itemurl.Contains("amazon.com"))
            {
                wc.Encoding = System.Text.Encoding.GetEncoding("UTF-8");
                pattern = patternInAdvance[2];   //Amazon.com
            }
            wc.Headers.Add("user-agent", useragent);
            Match m;
            string odata = wc.DownloadString(itemurl);
            // Removing line breaks and "<br />" turns the page into one line, so patterns can
            // match across what were separate lines.
            odata = odata.Replace("\r", "").Replace("\n", "").Replace("<br />", "");
            m = Regex.Match(odata, pattern);
            if (m.Success)
            {
                // Reads the review page URL from the named group "url". An Amazon.co.jp path
                // without the host gets the https host in front.
                string str = m.Groups["url"].Value;
                if ((itemurl.Contains("amazon.co.jp")) && (!str.Contains("amazon.co.jp")))
                    str = "https://www.amazon.co.jp" + str;
                return str;
            }
            else return "";
        }
        bool GetSerchInShop(string itemurl)
        {
            return true;
        }
        //ショップレビューページURLからレビュー数とレビュー内容を取得
        //**************************************************
        bool GetShopReview(string shopurl)
        {
            // Recursion ends with false when a next-page or converted URL came back empty.
            if (shopurl == "") return false;

            // A protocol-relative link such as "//host/path" is made absolute with "https:".
            if (shopurl.Substring(0, 2) == "//") shopurl = "https:" + shopurl;
            wc.Encoding = System.Text.Encoding.GetEncoding("EUC-JP");
            wc.Headers.Add("user-agent", useragent);

            Match m;
            string odata = wc.DownloadString(shopurl);
            odata = odata.Replace("\r", "").Replace("\n", "").Replace("<br />", "");

            // Builds 14 string columns. Rows below are filled by position through the counter ii,
            // so the column order must match the field order in the loop.
            if (dt.TableName != "ShopReview")
            {
                dt.TableName = "";
                dt.Clear();
                dt.Columns.Clear();
                dt.TableName = "ShopReview";
                dt.Columns.Add("投稿日", typeof(string));
                dt.Columns.Add("評価", typeof(string));
                dt.Columns.Add("名前", typeof(string));
                dt.Columns.Add("プロフィールURL", typeof(string));
                dt.Columns.Add("件数", typeof(string));
                dt.Columns.Add("年代", typeof(string));
                dt.Columns.Add("性別", typeof(string));
                dt.Columns.Add("レビュー本文", typeof(string));
                dt.Columns.Add("商品管理番号", typeof(string));
                dt.Columns.Add("商品名", typeof(string));
                dt.Columns.Add("商品URL", typeof(string));
                dt.Columns.Add("商品評価", typeof(string));
                dt.Columns.Add("商品レビュー略", typeof(string));
                dt.Columns.Add("商品レビューURL", typeof(string));
            }

            MatchCollection mc;
            //最初のページの場合
            if (allReviewCount == 0)
            {
                //レビューの全件数を取得 
                m = Regex.Match(odata, patternRakutenShop[0]);
                if (m.Success)
                {
                    // Commas are removed before parsing, so "1,234" gives 1234, which N0 shows
                    // again as "1,234".
                    allReviewCount = int.Parse(m.Groups["allrows"].Value.Replace(",", ""));
                    ReviewTotalToolStripLabel.Text = "レビュー総数：" + allReviewCount.ToString("N0") + "件";
                }
                else
                    ReviewTotalToolStripLabel.Text = "レビュー総数：取得に失敗しました";

                //ショップ名・ショップURLの取得
                m = Regex.Match(odata, patternRakutenShop[1]);
                if (m.Success)
                {
                    ContentUrl = m.Groups["shopurl"].Value;
                    if (ContentUrl.Substring(0, 2) == "//")
                    {
                        ContentUrl = "http:" + ContentUrl;
                    }
                    string shopname = m.Groups["shopname"].Value;
                    // Cuts the name off before the label span. Example: "ShopName <span
                    // class=\"shop39Label\">…" becomes "ShopName".
                    if (shopname.Contains("shop39Label"))
                    {
                        shopname = shopname.Substring(0, shopname.IndexOf("<span class=\"shop39Label\">")).Trim();
                    }
                    ContentNameToolStripLabel.Text = shopname;
                }
                else
                {
                    // Without a shop name and link the whole fetch stops and returns false.
                    ShowErrMsgBox("店舗名、店舗URLの取得に失敗しました");
                    return false;
                }

                //評価の取得
                m = Regex.Match(odata, patternRakutenShop[2]);
                if (m.Success)
                {
                    // The integer part of the rating sets the filled stars. Example: "4.35" gives
                    // 4, shown as "★★★★☆(4.35)". double.Parse uses the current culture.
                    int stars = (int)double.Parse(m.Groups["eval_total"].Value);
                    EvalTotalToolStripLabel.Text = "総合評価：" + new string('★', stars) + new string('☆', 5 - stars) + "(" + m.Groups["eval_total"].Value + ")";
                }
                else
                {
                    EvalTotalToolStripLabel.Text = "総合評価：条件に満たないため、評価は表示できません。";
                }
            }

            // Entry 3 matches one review block each. The field patterns after it are then matched
            // only inside that block's text.
            mc = Regex.Matches(odata, patternRakutenShop[3]);

            //取得したMatch毎に処理
            foreach (Match mcm in mc)
            {
                string mcs = mcm.ToString();
                DataRow dr = dt.NewRow();
                string str;
                // Column cursor. Every branch below advances it by the number of columns its field
                // owns, even when nothing matches, so later fields still land in the right
                // columns.
                int ii = 0;


                //投稿日
                m = Regex.Match(mcs, patternRakutenShop[4]);
                if (m.Success)
                {
                    //取得期間の確認
                    int drc = DateRangeCheck(DateTime.ParseExact(m.Groups["date"].Value, "yyyy-MM-dd", null));
                    // 0 means newer than EndDate, so the review is skipped without counting it or
                    // checking for cancel. -1 means older than StartDate: returning true ends this
                    // page, and because the method only recurses after the loop, it ends every
                    // later page too.
                    if (drc == 0)
                    {
                        continue;
                    }
                    else if (drc == -1)
                    {
                        return true;
                    }
                    // Stored as "yyyy/MM/dd" by swapping the hyphens for slashes.
                    dr[ii] = m.Groups["date"].Value.Replace("-", "/");
                }
                else
                {
                    // A review block without a date stops the fetch with false.
                    ShowErrMsgBox("投稿日の取得に失敗しました");
                    return false;
                }
                ii++;

                //投稿者評価
                m = Regex.Match(mcs, patternRakutenShop[5]);
                if (m.Success) dr[ii] = m.Groups["eval"].Value;
                ii++;

                //投稿者の名前
                m = Regex.Match(mcs, patternRakutenShop[6]);
                // Owns two columns, name and profile URL. An anonymous buyer gets "購入者さん" and an
                // empty URL; both paths advance ii twice in total.
                if (m.Success)
                {
                    str = m.Groups["name"].Value.TrimStart().TrimEnd();
                    if (str.Contains(">購入者</span>さん"))
                    {
                        dr[ii] = "購入者さん";
                        ii++;
                    }
                    else
                    {
                        //プロフィールURL
                        m = Regex.Match(str, patternRakutenShop[7]);
                        // Entry 7 is matched against the name fragment, not the whole block. If it
                        // fails, the group values are empty strings, so both columns stay blank.
                        dr[ii] = m.Groups["name"].Value;
                        ii++;
                        dr[ii] = m.Groups["url"].Value;
                        // Protocol-relative profile links get "http:" in front.
                        if (dr[ii].ToString().StartsWith("//"))
                            dr[ii] = "http:" + dr[ii].ToString();
                    }
                    ii++;
                }
                else
                {
                    ii++;
                    ii++;
                }

                //件数
                m = Regex.Match(mcs, patternRakutenShop[8]);
                // The parsed integer is stored in a string column, so it is kept as its text
                // without commas.
                if (m.Success) dr[ii] = int.Parse(m.Groups["eval"].Value.Replace(",", ""));
                ii++;

                //年代・性別
                m = Regex.Match(mcs, patternRakutenShop[9]);
                if (m.Success)
                {
                    str = m.Groups["reviewer"].Value;
                    if (str == "")
                    {
                        ii++;
                    }
                    else
                    {
                        // Takes the character before "0代" plus those two characters. Example: "30代
                        // 男性" gives "30代" and then "男性" in the next column. An empty reviewer text
                        // skips both columns.
                        if (str.Contains("0代")) dr[ii] = str.Substring(str.IndexOf("0代") - 1, 3);
                        ii++;
                        if (str.Contains("男性")) dr[ii] = "男性";
                        if (str.Contains("女性")) dr[ii] = "女性";
                    }
                    ii++;
                }
                else
                {
                    ii++;
                    ii++;
                }

                //レビュー本文
                m = Regex.Match(mcs, patternRakutenShop[17]);
                if (m.Success) dr[ii] = m.Groups["text"].Value;
                ii++;

                //商品の情報
                m = Regex.Match(mcs, patternRakutenShop[18]);
                if (m.Success)
                {
                    string itemurl = m.Groups["itemurl"].Value;
                    string itemname = m.Groups["itemname"].Value;
                    int iss = itemurl.Substring(0, itemurl.Length - 1).LastIndexOf("/") + 1;
                    dr[ii] = itemurl.Substring(iss, itemurl.Length - 1 - iss);
                    ii++;
                    dr[ii] = itemname;
                    ii++;
                    // The code above is taken before the scheme is added, and only the stored URL
                    // gets "http:".
                    if (itemurl.Substring(0, 2) == "//")
                        itemurl = "http:" + itemurl;
                    dr[ii] = itemurl;
                    ii++;

                    //商品の評価１項目
                    m = Regex.Match(mcs, patternRakutenShop[19]);
                    if (m.Success) dr[ii] = m.Groups["itemeval"].Value;
                    ii++;

                    //商品のレビュー内容
                    m = Regex.Match(mcs, patternRakutenShop[20]);
                    if (m.Success) dr[ii] = m.Groups["itemtext"].Value;
                    ii++;

                    //商品のレビューのURL
                    m = Regex.Match(mcs, patternRakutenShop[21]);
                    if (m.Success)
                    {
                        dr[ii] = m.Groups["reviewurl"].Value;
                        if (dr[ii].ToString().Substring(0, 2) == "//")
                            dr[ii] = "http:" + dr[ii].ToString();
                    }
                    ii++;
                }

                // DoEvents lets the status text paint and lets an Escape keypress reach
                // MainForm_KeyDown, which works because the form has KeyPreview set.
                dt.Rows.Add(dr);
                ReviewCount++;
                countToolStripStatusLabel.Text = "レビュー取得中... " + ReviewCount.ToString() + "件取得" + "　※処理を中止する場合はESCキーを押してください";
                statusStrip1.Refresh();
                Application.DoEvents();
                //処理の中止を確認する
                if (executionFlg == false)
                {
                    // Yes keeps the rows collected so far and ends the fetch as a success. No sets
                    // the flag again and goes on.
                    DialogResult ret = MessageBox.Show("取得処理を中止しますか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ret == DialogResult.Yes) return true;
                    executionFlg = true;
                }
            }

            if (dt == null) return false;


            //次のページを取得する
            m = Regex.Match(odata, patternRakutenShop[22]);
            if (m.Success)
            {
                if (!GetShopReview(m.Groups["nexturl"].Value))
                    return false;
            }
            return true;
        }

        //楽天市場の商品機レビューを取得する
        //**************************************************
        bool GetItemReview(string itemurl)
        {
            // Same entry steps as GetShopReview: an empty URL ends the chain, a protocol-relative
            // URL gets https, and the page is decoded as EUC-JP.
            if (itemurl == "") return false;

            if (itemurl.Substring(0, 2) == "//") itemurl = "https:" + itemurl;
            wc.Encoding = System.Text.Encoding.GetEncoding("EUC-JP");
            wc.Headers.Add("user-agent", useragent);

            Match m;
            string odata = wc.DownloadString(itemurl);
            odata = odata.Replace("\r", "").Replace("\n", "").Replace("<br />", "");

            // Builds 15 string columns filled by position, starting with the item code, name and
            // URL copied from the header.
            if (dt.TableName != "ItemReview")
            {
                dt.TableName = "";
                dt.Clear();
                dt.Columns.Clear();
                dt.TableName = "ItemReview";
                dt.Columns.Add("商品管理番号", typeof(string));
                dt.Columns.Add("商品名", typeof(string));
                dt.Columns.Add("商品URL", typeof(string));
                dt.Columns.Add("投稿日", typeof(string));
                dt.Columns.Add("評価", typeof(string));
                dt.Columns.Add("名前", typeof(string));
                dt.Columns.Add("プロフィールURL", typeof(string));
                dt.Columns.Add("件数", typeof(string));
                dt.Columns.Add("年代", typeof(string));
                dt.Columns.Add("性別", typeof(string));
                dt.Columns.Add("使いみち", typeof(string));
                dt.Columns.Add("使う人", typeof(string));
                dt.Columns.Add("購入した回数", typeof(string));
                dt.Columns.Add("レビューのタイトル", typeof(string));
                dt.Columns.Add("レビュー本文", typeof(string));
            }

            //期間指定時は新しい順に並べ替えたURLで取得し直す
            if (!itemurl.Contains("/sort6/") && myOptionData.StartDate.CompareTo(new DateTime()) != 0)
            {
                m = Regex.Match(odata, patternRakutenItem[0]);
                itemurl = m.Groups["sorturl"].Value;

                if (!GetItemReview(itemurl)) return false;
                return true;
            }

            MatchCollection mc;
            //最初のページの場合
            if (allReviewCount == 0)
            {
                //レビューの全件数を取得 
                m = Regex.Match(odata, patternRakutenItem[1]);
                if (m.Success)
                {
                    allReviewCount = int.Parse(m.Groups["allrows"].Value.Replace(",", ""));
                    ReviewTotalToolStripLabel.Text = "レビュー総数：" + allReviewCount.ToString("N0") + "件";
                }
                else
                    ReviewTotalToolStripLabel.Text = "レビュー総数：取得に失敗しました";

                //商品名・商品URLの取得
                m = Regex.Match(odata, patternRakutenItem[2]);
                // Without an item name and link the fetch stops with false.
                if (!m.Success)
                {
                    ShowErrMsgBox("商品名、商品URLの取得に失敗しました");
                    return false;
                }
                ContentUrl = m.Groups["itemurl"].Value;
                if (ContentUrl.Substring(0, 2) == "//")
                    ContentUrl = "http:" + ContentUrl;

                ContentNameToolStripLabel.Text = m.Groups["itemname"].Value;

                //評価の取得
                m = Regex.Match(odata, patternRakutenItem[3]);
                if (m.Success)
                {
                    int stars = (int)double.Parse(m.Groups["eval_total"].Value);
                    EvalTotalToolStripLabel.Text = "総合評価：" + new string('★', stars) + new string('☆', 5 - stars) + "(" + m.Groups["eval_total"].Value + ")";
                }
                else
                    EvalTotalToolStripLabel.Text = "総合評価：条件に満たないため、評価は表示できません。";

            }
            mc = Regex.Matches(odata, patternRakutenItem[4]);
            foreach (Match mcm in mc)
            {
                string mcs = mcm.ToString();
                DataRow dr = dt.NewRow();
                string str;
                int ii = 0;

                //商品名のレビューページから商品管理番号の抜き出し
                int iss = ContentUrl.Substring(0, ContentUrl.Length - 1).LastIndexOf("/") + 1;
                dr[ii] = ContentUrl.Substring(iss, ContentUrl.Length - 1 - iss);
                ii++;
                dr[ii] = ContentNameToolStripLabel.Text;
                ii++;
                dr[ii] = ContentUrl;
                ii++;

                //投稿日
                m = Regex.Match(mcs, patternRakutenItem[5]);
                // Unlike the shop scraper, a missing date leaves the column empty and the row is
                // still added.
                if (m.Success)
                {
                    //取得期間の確認
                    int drc = DateRangeCheck(DateTime.ParseExact(m.Groups["date"].Value, "yyyy-MM-dd", null));
                    if (drc == 0)
                    {
                        continue;
                    }
                    else if (drc == -1)
                    {
                        return true;
                    }
                    dr[ii] = m.Groups["date"].Value.Replace("-", "/");
                }
                ii++;

                //投稿者評価
                m = Regex.Match(mcs, patternRakutenItem[6]);
                if (m.Success) dr[ii] = m.Groups["eval"].Value;
                ii++;

                //投稿者の名前
                m = Regex.Match(mcs, patternRakutenItem[7]);
                // Same two-column name and profile-URL handling as in the shop scraper, using
                // entries 7 and 8.
                if (m.Success)
                {
                    str = m.Groups["name"].Value.TrimStart().TrimEnd();
                    if (str.Contains(">購入者</span>さん"))
                    {
                        dr[ii] = "購入者さん";
                        ii++;
                    }
                    else
                    {
                        //プロフィールURL
                        m = Regex.Match(str, patternRakutenItem[8]);
                        dr[ii] = m.Groups["name"].Value;
                        ii++;
                        dr[ii] = m.Groups["url"].Value;
                        if (dr[ii].ToString().StartsWith("//"))
                            dr[ii] = "http:" + dr[ii].ToString();
                    }
                    ii++;
                }
                else
                {
                    ii++;
                    ii++;
                }

                //件数
                m = Regex.Match(mcs, patternRakutenItem[9]);
                if (m.Success) dr[ii] = int.Parse(m.Groups["eval"].Value.Replace(",", ""));
                ii++;

                //年代・性別
                m = Regex.Match(mcs, patternRakutenItem[10]);
                if (m.Success)
                {
                    str = m.Groups["reviewer"].Value;
                    if (str == "")
                    {
                        ii++;
                    }
                    else
                    {
                        if (str.Contains("0代")) dr[ii] = str.Substring(str.IndexOf("0代") - 1, 3);
                        ii++;
                        if (str.Contains("男性")) dr[ii] = "男性";
                        if (str.Contains("女性")) dr[ii] = "女性";
                    }
                    ii++;
                }
                else
                {
                    ii++;
                    ii++;
                }

                //使いみち
                m = Regex.Match(mcs, patternRakutenItem[12]);
                if (m.Success) dr[ii] = m.Groups["use"].Value;
                ii++;

                //使う人
                m = Regex.Match(mcs, patternRakutenItem[13]);
                if (m.Success) dr[ii] = m.Groups["user"].Value;
                ii++;

                //購入した回数
                m = Regex.Match(mcs, patternRakutenItem[14]);
                if (m.Success) dr[ii] = m.Groups["repeat"].Value;
                ii++;

                //記事のタイトル
                m = Regex.Match(mcs, patternRakutenItem[15]);
                if (m.Success) dr[ii] = m.Groups["reviewTitle"].Value;
                ii++;

                //本文
                m = Regex.Match(mcs, patternRakutenItem[16]);
                if (m.Success) dr[ii] = m.Groups["text"].Value;
                ii++;

                dt.Rows.Add(dr);
                ReviewCount++;
                countToolStripStatusLabel.Text = "レビュー取得中... " + ReviewCount.ToString() + "件取得" + "　※処理を中止する場合はESCキーを押してください";
                statusStrip1.Refresh();
                Application.DoEvents();

                //処理の中止を確認する
                if (executionFlg == false)
                {
                    DialogResult ret = MessageBox.Show("取得処理を中止しますか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ret == DialogResult.Yes) return true;
                    executionFlg = true;
                }
            }
            if (dt == null) return false;


            //次のページを取得する
            m = Regex.Match(odata, patternRakutenItem[17]);
            if (m.Success)
            {
                if (!GetItemReview(m.Groups["nexturl"].Value))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// pattern is either the Amazon.co.jp list or the Amazon.com list; both must follow the
        /// same index layout.
        /// </summary>
        bool GetAmazonItemReview(string itemurl, List<string> pattern)
        {
            if (itemurl == "") return false;

            // Next-page links come from HTML attributes, so "&amp;" is decoded before the URL is
            // used.
            itemurl = itemurl.Replace("&amp;", "&");

            Match m;
            bool paramchg = false;
            // With a date range set, the URL is forced to sort by most recent. Example:
            // "…&sortBy=helpful" becomes "…&sortBy=recent".
            if ((!itemurl.Contains("&sortBy=recent")) && (myOptionData.StartDate.CompareTo(new DateTime()) != 0))
            {
                itemurl = itemurl.Replace("&sortBy=helpful", "") + "&sortBy=recent";
                paramchg = true;
            }
            // Viewpoints are always turned off through "&showViewpoints=0".
            if (!itemurl.Contains("&showViewpoints=0"))
            {
                itemurl = itemurl.Replace("&showViewpoints=1", "") + "&showViewpoints=0";
                paramchg = true;
            }
            // Retries once with the rewritten URL. That call finds both parameters already
            // present, so it goes on to download instead of recursing again.
            if (paramchg)
            {
                if (!GetAmazonItemReview(itemurl, pattern))
                {
                    return false;
                }
                return true;
            }

            wc.Encoding = System.Text.Encoding.GetEncoding("UTF-8");
            wc.Headers.Add("user-agent", useragent);

            string odata;
            odata = wc.DownloadString(itemurl);
            odata = odata.Replace("\r", "").Replace("\n", "").Replace("<br />", "");

            // Builds 13 string columns filled by position, starting with the ASIN, item name and
            // item URL.
            if (dt.TableName != "AmazonItemReview")
            {
                dt.TableName = "";
                dt.Clear();
                dt.Columns.Clear();
                dt.TableName = "AmazonItemReview";
                dt.Columns.Add("ASIN", typeof(string));
                dt.Columns.Add("商品名", typeof(string));
                dt.Columns.Add("商品URL", typeof(string));
                dt.Columns.Add("投稿日", typeof(string));
                dt.Columns.Add("評価", typeof(string));
                dt.Columns.Add("投稿者", typeof(string));
                dt.Columns.Add("プロフィールURL", typeof(string));
                dt.Columns.Add("ベストレビュアーランキング", typeof(string));
                dt.Columns.Add("バリエーション", typeof(string));
                dt.Columns.Add("購入元", typeof(string));
                dt.Columns.Add("参考になった人数", typeof(string));
                dt.Columns.Add("レビューのタイトル", typeof(string));
                dt.Columns.Add("レビュー本文", typeof(string));
            }

            //最初のページの場合
            if (allReviewCount == 0)
            {
                //商品名を取得 
                m = Regex.Match(odata, pattern[0]);
                // The name and ASIN matches are not checked; on failure their group values are
                // empty strings.
                ContentNameToolStripLabel.Text = m.Groups["itemname"].Value;

                //ASINを取得 
                m = Regex.Match(odata, pattern[1]);
                itemcode = m.Groups["asin"].Value;
                ContentUrl = "https://www.amazon" + (itemurl.Contains(".co.jp") ? ".co.jp/dp/" : ".com/dp/") + itemcode + "/";

                //総合評価とレビューの全件数を取得 
                m = Regex.Match(odata, pattern[2]);
                // One pattern supplies both the rating and the total count. If it fails,
                // allReviewCount stays zero and the header is read again on the next page.
                if (m.Success)
                {
                    int stars = (int)double.Parse(m.Groups["eval_total"].Value);
                    EvalTotalToolStripLabel.Text = "総合評価：" + new string('★', stars) + new string('☆', 5 - stars) + "(" + m.Groups["eval_total"].Value + ")";
                    allReviewCount = int.Parse(m.Groups["allrows"].Value.Replace(",", ""));
                    ReviewTotalToolStripLabel.Text = "レビュー総数：" + allReviewCount.ToString("N0") + "件";
                }
                else
                {
                    EvalTotalToolStripLabel.Text = "総合評価：取得に失敗しました";
                    ReviewTotalToolStripLabel.Text = "レビュー総数：取得に失敗しました";
                }
            }
            // Entries 14 and 15 are plain marker strings, found with IndexOf rather than as
            // regexes. When the first marker appears after position 0, the page is cut to the text
            // between the markers, and both the review blocks and the next-page link are then
            // searched only there.
            if (odata.IndexOf(pattern[14]) > 0)
                odata = odata.Substring(odata.IndexOf(pattern[14]), odata.IndexOf(pattern[15]) - odata.IndexOf(pattern[14]));

            MatchCollection mc;

            mc = Regex.Matches(odata, pattern[3]);
            foreach (Match mcm in mc)
            {
                string mcs = mcm.ToString();
                DataRow dr = dt.NewRow();
                int ii = 0;

                //商品ASコード
                dr[ii] = itemcode;
                ii++;

                dr[ii] = ContentNameToolStripLabel.Text;
                ii++;
                dr[ii] = ContentUrl;
                ii++;

                //投稿日
                m = Regex.Match(mcs, pattern[4]);
                if (m.Success)
                {
                    //取得期間の確認
                    string strdate = m.Groups["date"].Value;
                    // The date text is parsed with the current culture and stored as "yyyy/M/d".
                    // Skip and stop work as in DateRangeCheck.
                    int drc = DateRangeCheck(DateTime.Parse(strdate));
                    if (drc == 0)
                    {
                        continue;
                    }
                    else if (drc == -1)
                    {
                        return true;
                    }
                    dr[ii] = DateTime.Parse(strdate).ToString("yyyy/M/d");
                }
                ii++;

                //投稿者評価
                m = Regex.Match(mcs, pattern[5]);
                if (m.Success) dr[ii] = m.Groups["eval"].Value;
                ii++;

                //投稿者の名前
                m = Regex.Match(mcs, pattern[6]);
                // The "uid" group from this same match feeds the profile URL in the next column.
                dr[ii] = m.Groups["name"].Value;
                ii++;

                //プロフィールのURL
                dr[ii] = "https://www.amazon" + (itemurl.Contains(".co.jp") ? ".co.jp" : ".com") + "/gp/pdp/profile/" + m.Groups["uid"].Value + "/ref=cm_cr_pr_pdp";
                ii++;

                //ベストレビュアーランキング
                m = Regex.Match(mcs, pattern[7]);
                if (m.Success) dr[ii] = m.Groups["badge"].Value + "レビュアー";
                ii++;

                //バリエーション
                m = Regex.Match(mcs, pattern[16]);
                if (m.Success)
                {
                    string svariation = m.Groups["variation"].Value;
                    // Each occurrence of the separator string in entry 17 is replaced with a
                    // full-width bar.
                    dr[ii] = svariation.Replace(pattern[17], "｜");
                }
                ii++;

                //Amazonで購入どうか
                m = Regex.Match(mcs, pattern[8]);
                // The Vine check runs second, so it overwrites the purchase label when both
                // patterns match.
                if (m.Success) dr[ii] = "Amazonで購入";
                m = Regex.Match(mcs, pattern[9]);
                if (m.Success) dr[ii] = "Vine先取りプログラム";
                ii++;

                //参考となった数
                m = Regex.Match(mcs, pattern[10]);
                if (m.Success)
                {
                    // Commas are removed before parsing, so "1,234" is stored as 1234.
                    dr[ii] = int.Parse(m.Groups["helpful"].Value.Replace(",", ""));
                }
                ii++;

                //レビューのタイトル
                m = Regex.Match(mcs, pattern[11]);
                if (m.Success)
                {
                    dr[ii] = m.Groups["reviewTitle"].Value;
                }
                ii++;

                //本文
                m = Regex.Match(mcs, pattern[12]);
                if (m.Success)
                {
                    dr[ii] = m.Groups["text"].Value;
                }
                ii++;

                dt.Rows.Add(dr);
                ReviewCount++;
                countToolStripStatusLabel.Text = "レビュー取得中... " + ReviewCount.ToString() + "件取得" + "　※処理を中止する場合はESCキーを押してください";
                statusStrip1.Refresh();
                Application.DoEvents();

                //処理の中止を確認する
                if (executionFlg == false)
                {
                    DialogResult ret = MessageBox.Show("取得処理を中止しますか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ret == DialogResult.Yes)
                    {
                        return true;
                    }
                    executionFlg = true;
                }
            }
            if (dt == null) return false;

            //次のページを取得する
            m = Regex.Match(odata, pattern[13]);
            if (m.Success)
            {
                // The next link is appended to the site root. Any "&amp;" it contains is decoded
                // when the recursive call starts.
                if (!GetAmazonItemReview("https://www.amazon" + (itemurl.Contains(".co.jp") ? ".co.jp/" : ".com/") + m.Groups["nexturl"].Value, pattern))
                    return false;
            }
            return true;
        }

        //期間内の投稿日かどうか収集可能な場合は取得期間を確認する
        //int : 取得対象＝1、取得終了＝-1、スキップ＝0
        // *************************************************
        int DateRangeCheck(DateTime reviewDate)
        {
            if (myOptionData.StartDate.CompareTo(new DateTime()) != 0)
            {
                if (reviewDate.Date > myOptionData.EndDate.Date) return 0;
                else if ((myOptionData.StartDate.Date <= reviewDate.Date) && (reviewDate.Date <= myOptionData.EndDate.Date)) return 1;
                else return -1;
            }
            else return 1;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared by the menu item and the toolbar button.
        /// </summary>
        private void csvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "CSV形式でエクスポート";
            // Falls back to Documents when no folder was saved yet or the saved folder no longer
            // exists.
            if (myOptionData.SaveFolder == "" || !Directory.Exists(myOptionData.SaveFolder))
                sfd.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            else
                sfd.InitialDirectory = myOptionData.SaveFolder;
            sfd.Filter = "CSV ファイル (*.csv; *.txt)|*.csv;*.txt";
            if (sfd.ShowDialog(this) != DialogResult.OK) return;
            string sfile = sfd.FileName;
            // Remembers the chosen folder before any extension is added; it is persisted when the
            // form closes.
            myOptionData.SaveFolder = Path.GetDirectoryName(sfile);
            // ".csv" is appended only when neither ".csv" nor ".txt" appears anywhere in the
            // chosen name.
            if (!(sfile.Contains(".csv") || sfile.Contains(".txt"))) sfile += ".csv";

            Cursor CursorOld;
            CursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            CsvExport csvex = new CsvExport();
            // Exports dt directly, with a comma as the delimiter.
            csvex.CreateCsvFromDataTable(dt, sfile, ",");
            Cursor.Current = CursorOld;
            DialogResult ret = MessageBox.Show(this, "CSVの保存が完了しました。\r\n保存したファイルを開きますか？",
            this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            if (ret == DialogResult.Yes)
            {
                // The quoted path opens the file with its associated program through the shell.
                System.Diagnostics.Process.Start("\"" + sfile + "\"");
            }
        }

        /// <summary>
        /// Shows the gray placeholder whenever the box loses focus while empty.
        /// </summary>
        private void urlToolStripComboBox_Leave(object sender, EventArgs e)
        {
            if (urlToolStripComboBox.Text == "")
            {
                urlToolStripComboBox.ForeColor = Color.Gray;
                urlToolStripComboBox.Text = DEF_TOOLBAR_URLMESSAGE;
            }
        }

        private void urlToolStripComboBox_Enter(object sender, EventArgs e)
        {
            // Removes the placeholder on focus and switches back to black text.
            if (urlToolStripComboBox.Text == DEF_TOOLBAR_URLMESSAGE)
            {
                urlToolStripComboBox.ForeColor = Color.Black;
                urlToolStripComboBox.Text = "";
            }
        }

        /// <summary>
        /// Every export, copy and find command is enabled only while dt has rows. This is checked
        /// on each binding completion.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            if (dt.Rows.Count == 0)
            {
                csvToolStripMenuItem.Enabled = false;
                csvToolStripButton.Enabled = false;
                findToolStripMenuItem.Enabled = false;
                allCopyToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
                FindToolStripContextMenuItem.Enabled = false;
                AllCopyToolStripContextMenuItem.Enabled = false;
                CopyToolStripContextMenuItem.Enabled = false;
            }
            else
            {
                csvToolStripMenuItem.Enabled = true;
                csvToolStripButton.Enabled = true;
                findToolStripMenuItem.Enabled = true;
                allCopyToolStripMenuItem.Enabled = true;
                copyToolStripMenuItem.Enabled = true;
                FindToolStripContextMenuItem.Enabled = true;
                AllCopyToolStripContextMenuItem.Enabled = true;
                CopyToolStripContextMenuItem.Enabled = true;
            }
        }

        private void csvToolStripButton_Click(object sender, EventArgs e)
        {
            csvToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Enter in the URL box starts a fetch, the same as pressing the button.
        /// </summary>
        private void urlToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (urlToolStripComboBox.Text != "")
                {
                    getreviewToolStripButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Case-insensitive search, done through ToUpper on both sides. It starts at the row after
        /// the first selected cell and wraps to the top, and the first matching cell becomes the
        /// current cell. Example: with 5 rows and row 2 selected, rows 3 and 4 are scanned, then
        /// rows 0 to 2.
        /// </summary>
        public void FindDataGridView(string str)
        {
            int i = 0, j = 0;
            int iRow = 0;

            Cursor CursorOld;
            CursorOld = Cursor.Current;
            try
            {

                Cursor.Current = Cursors.WaitCursor;

                if (dataGridView1.SelectedCells.Count > 0)
                {
                    i = dataGridView1.SelectedCells[0].RowIndex + 1;
                    j = 0;
                }

                // Remembers where the wrap-around pass must stop.
                iRow = i;
                for (; i < dataGridView1.Rows.Count; i++)
                {
                    for (; j < dataGridView1.Columns.Count; j++)
                    {
                        if (dataGridView1[j, i].Value.ToString().ToUpper().Contains(str.ToUpper()))
                        {
                            dataGridView1.CurrentCell = dataGridView1[j, i];
                            return;
                        }
                    }
                    j = 0;
                }
                for (i = j = 0; i < iRow; i++)
                {
                    for (; j < dataGridView1.Columns.Count; j++)
                    {
                        if (dataGridView1[j, i].Value.ToString().ToUpper().Contains(str.ToUpper()))
                        {
                            dataGridView1.CurrentCell = dataGridView1[j, i];
                            return;
                        }
                    }
                    j = 0;
                }
                MessageBox.Show(this, str + " は見つかりませんでした。", "検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            catch (Exception er)
            {
                // Any exception during the search is shown in a plain message box, and the cursor
                // is restored in finally.
                MessageBox.Show(er.Message);
            }
            finally
            {
                Cursor.Current = CursorOld;
            }
        }

        private void reviewClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check mark and copies it into the options; the next fetch reads it.
            reviewClearToolStripMenuItem.Checked = !reviewClearToolStripMenuItem.Checked;
            myOptionData.ReviewClearFlag = reviewClearToolStripMenuItem.Checked;
        }
        private void ProxyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProxyToolStripMenuItem.Checked = !ProxyToolStripMenuItem.Checked;
            myOptionData.ProxyFlag = ProxyToolStripMenuItem.Checked;
            // Applied right away, so the next request uses the new proxy setting.
            SettingProxy();
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            XmlSerializer ser = new XmlSerializer(typeof(OptionData));
            // FileMode.Create overwrites the previous settings file on every close.
            FileStream fs = new FileStream(xmlFileName, FileMode.Create);
            ser.Serialize(fs, myOptionData);
            fs.Close();
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            // The find dialog opens only when the grid has rows.
            FindForm f = new FindForm();
            f.ShowDialog(this);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            ab.ShowDialog(this);
        }

        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            // Header cell values stay with their rows, so after a sort they are renumbered to
            // match the new row positions.
            for (int ii = 0; ii < dataGridView1.Rows.Count; ii++)
            {
                dataGridView1.Rows[ii].HeaderCell.Value = (ii + 1).ToString();
            }
        }

        /// <summary>
        /// Copies a header line plus every cell as tab-separated text. The header is built here
        /// because the designer sets ClipboardCopyMode to EnableWithoutHeaderText.
        /// </summary>
        private void AllCopy()
        {
            if (dataGridView1.Rows.Count == 0) return;

            StringBuilder sb = new StringBuilder();
            Hashtable orderHash = new Hashtable();
            // Maps each column's display position to its name, so the header follows the order the
            // user dragged the columns into. Example: columns A and B with B shown first give
            // "B\tA\r\n".
            foreach (DataGridViewColumn col in dataGridView1.Columns)
                orderHash[col.DisplayIndex] = col.Name;

            for (int ii = 0; ii < dataGridView1.ColumnCount; ii++)
                sb.Append((string)orderHash[ii]).Append("\t");

            // Removes the trailing tab and ends the header line with CRLF.
            sb.Remove(sb.Length - 1, 1).Append("\r\n");
            orderHash = null;

            // Selects all cells so GetClipboardContent returns the whole grid, then clears the
            // selection afterwards.
            dataGridView1.SelectAll();
            Clipboard.SetText(sb.ToString() + dataGridView1.GetClipboardContent().GetText() + "\r\n", TextDataFormat.Text);
            dataGridView1.ClearSelection();
            sb = null;
        }

        private void allCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AllCopy();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                executionFlg = false;
        }

        private void OptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConditionForm cf = new ConditionForm();
            cf.ShowDialog(this);
            SetDateRange();
            UpdateStatusBar();
        }

        private void CopyToolStripContextMenuItem_Click(object sender, EventArgs e)
        {
            string strdata;
            // With nothing selected, GetClipboardContent returns null, which becomes "" here and
            // clears the clipboard instead of setting empty text.
            strdata = dataGridView1.GetClipboardContent()?.GetText() ?? "";
            if (strdata == "")
                Clipboard.Clear();
            else
                Clipboard.SetText(strdata, TextDataFormat.Text);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strdata;
            strdata = dataGridView1.GetClipboardContent()?.GetText() ?? "";
            if (strdata == "")
                Clipboard.Clear();
            else
                Clipboard.SetText(strdata, TextDataFormat.Text);
        }

        private void AllCopyToolStripContextMenuItem_Click(object sender, EventArgs e)
        {
            AllCopy();
        }

        private void FindToolStripContextMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            FindForm f = new FindForm();
            f.ShowDialog(this);
        }

        private void ContentNameToolStripLabel_Click(object sender, EventArgs e)
        {
            // Opens the link only when it is an absolute http or https URL; it stays null until a
            // first page has been parsed.
            if (ContentUrl != null && (ContentUrl.StartsWith("http://") || ContentUrl.StartsWith("https://")))
                System.Diagnostics.Process.Start(ContentUrl);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Opens the text of the URL box with the shell's default handler.
            if (urlToolStripComboBox.Text == "" || urlToolStripComboBox.Text == DEF_TOOLBAR_URLMESSAGE) return;
            System.Diagnostics.Process.Start(urlToolStripComboBox.Text);
        }

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            // Places the grid right under the menu and the two tool strips and above the status
            // bar, using their actual heights, on every repaint.
            dataGridView1.Top = menuStrip1.Height + toolStrip1.Height + toolStrip2.Height;
            dataGridView1.Height = this.ClientSize.Height - dataGridView1.Top - statusStrip1.Height;
        }

        /// <summary>
        /// デバッグログ出力
        /// </summary>
        /// <param name="message"></param>
        private void PrintDebugLog(string message)
        {
            // Appends one timestamped line to rakurev.log on the desktop, creating the file if
            // needed.
            var filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\rakurev.log";
            System.IO.File.AppendAllText(filePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

    }
}
