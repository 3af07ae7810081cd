/*
 * Checks the Amazon review grid for a Japanese and a US product. The product page URL and the
 * review list URL must both give the same header, rows and status labels. A set date range must
 * keep only the reviews inside it, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RakuRev;
using Xunit;

public class AmazonTests
{
    [Theory]
    [InlineData("www.amazon.co.jp/Stainless-Bottle-500ml/dp/B0TESTJP01/", "https://www.amazon.co.jp/product-reviews/B0TESTJP01/?ie=UTF8",
        "B0TESTJP01|ステンレス 真空断熱 水筒 500ml|https://www.amazon.co.jp/dp/B0TESTJP01/|2|4.0|Kei|https://www.amazon.co.jp/gp/pdp/profile/AJPKEI0002/ref=cm_cr_pr_pdp|ベスト1000レビュアー||Vine先取りプログラム|1234|軽くて丈夫|通勤で毎日使っています。",
        "Kei,tomo,まり,鈴木,山田,ken,佐藤", "鈴木|9|3.0|ベスト500レビュアー|色: ブラック｜容量: 350ml|Amazonで購入|5", "総合評価：★★★☆☆(3.4)", "レビュー総数：7件")]
    [InlineData("www.amazon.com/dp/B0TESTUS01/", "https://www.amazon.com/product-reviews/B0TESTUS01/?ie=UTF8",
        "B0TESTUS01|Ceramic Coffee Mug, 12 oz|https://www.amazon.com/dp/B0TESTUS01/|3|3.0|Sam|https://www.amazon.com/gp/pdp/profile/AUSSAM0002/ref=cm_cr_pr_pdp|Top 500レビュアー||Vine先取りプログラム|2048|Just okay|The handle is a bit small.",
        "Sam,Casey,Alex,Riley,Jordan", "Jordan|5|4.0||Color: White｜Size: 16 oz|Amazonで購入|", "総合評価：★★★☆☆(3.8)", "レビュー総数：5件")]
    public void ReviewsFromTheProductPageAndTheReviewList(string product, string list, string first, string names, string other, string rating, string total)
    {
        Ui.Home("amazon");
        using (MainForm form = Ui.Start(true))
        {
            foreach (string url in new[] { product, list })
            {
                Ui.Fetch(form, url);
                List<string[]> grid = Ui.Grid(form);
                Assert.Equal(new[] { "ASIN", "商品名", "商品URL", "投稿日", "評価", "投稿者", "プロフィールURL", "ベストレビュアーランキング", "バリエーション", "購入元", "参考になった人数", "レビューのタイトル", "レビュー本文" }, grid[0]);
                // Every page's list, and the top review box above the list left out.
                Assert.Equal(names.Split(','), grid.Skip(1).Select(r => r[5]));
                string[] expected = first.Split('|');
                // Column 3 (投稿日) holds a number in the test data, and the expected text is what
                // Ui.Day returns for it with the format yyyy/M/d.
                expected[3] = Ui.Day(int.Parse(expected[3]), "yyyy/M/d");
                Assert.Equal(expected, grid[1]);
                // Single requires the named reviewer to appear exactly once in the grid.
                string[] row = grid.Single(r => r[5] == other.Split('|')[0]);
                // The remaining fields map to columns 4, 7, 8, 9 and 10 (評価, ranking, variation,
                // source, helpful count); for the US case these are 4.0, empty, the variation,
                // Amazonで購入 and empty. The variation uses a full-width ｜, so the '|' split leaves
                // it whole.
                Assert.Equal(other.Split('|').Skip(2), new[] { 4, 7, 8, 9, 10 }.Select(i => row[i]));
                Assert.Equal(Ui.Day(int.Parse(other.Split('|')[1]), "yyyy/M/d"), row[3]);
                // The product name label must match the 商品名 of the first row.
                Assert.Equal(expected[1], Ui.Label(form, "ContentNameToolStripLabel"));
                Assert.Equal(rating, Ui.Label(form, "EvalTotalToolStripLabel"));
                Assert.Equal(total, Ui.Label(form, "ReviewTotalToolStripLabel"));
            }
        }
    }

    [Theory]
    [InlineData("https://www.amazon.co.jp/product-reviews/B0TESTJP01/?ie=UTF8", 2, 4)]
    [InlineData("https://www.amazon.com/product-reviews/B0TESTUS01/?ie=UTF8", 3, 5)]
    public void RangeReadsNewestFirstAndStopsAtTheFirstOlder(string list, int newest, int oldest)
    {
        Ui.Home("amazon-range");
        using (MainForm form = Ui.Start(true))
        {
            // Only the dates are set here, and exactly two rows are expected, in the order newest
            // then oldest.
            MainForm.myOptionData.StartDate = DateTime.Today.AddDays(-5);
            MainForm.myOptionData.EndDate = DateTime.Today.AddDays(-2);
            Ui.Fetch(form, list);
            Assert.Equal(new[] { Ui.Day(newest, "yyyy/M/d"), Ui.Day(oldest, "yyyy/M/d") }, Ui.Grid(form).Skip(1).Select(r => r[3]));
        }
    }
}
