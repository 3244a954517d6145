/*
 * Drives the real search form end to end against a Python stub Web service, which is started once
 * per fixture on a free loopback port and reached by pointing the process-wide default Web proxy
 * at it. Each test gets a fresh, shown form and waits for its startup images before acting. Tests
 * then read controls by their designer names and compare texts, list columns and image locations.
 * DialogsWhenCutOff briefly swaps the proxy for a local listener that sends a truncated reply,
 * while a timer closes and counts modal dialogs, so error reporting can be checked without
 * blocking.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace YahooShoppingSearch.Tests
{
    /// <summary>本物のフォームを stubs/ の Web サービスの代役に対して操作するテスト</summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class YahooShoppingSearchTests
    {
        /// <summary>
        /// Expected ImageLocation of pictureBox1 at start and still after a row is selected; it
        /// must match the form's banner address exactly.
        /// </summary>
        private const string Banner = "http://ad.jp.ap.valuecommerce.com/servlet/gifbanner?sid=YOUR_VC_SID&pid=YOUR_VC_PID";
        // 二つ目の Hit の Name の後で切れた答え
        private const string CutAnswer = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ResultSet totalResultsAvailable=\"2\" totalResultsReturned=\"2\" "
            + "firstResultPosition=\"1\"><Result><Hit index=\"1\"><Name>ふじりんご 5kg</Name></Hit><Hit index=\"2\"><Name>コシヒカリ 新米 10kg</Name>";
        /// <summary>
        /// Started in StartStub and killed in StopStub, so one stub process serves every test in
        /// the fixture.
        /// </summary>
        private Process stub;
        /// <summary>
        /// Replaced for every test by OpenForm and disposed by CloseForm, so no form state carries
        /// from one test to the next.
        /// </summary>
        private YahooShoppingSearch form;

        [OneTimeSetUp]
        public void StartStub()
        {
            string root = TestContext.CurrentContext.TestDirectory;
            // Walks up from the test output directory until a folder holding stubs is found. If
            // none exists, GetDirectoryName ends at null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            // Binding port 0 makes the OS choose a free port, and stopping the listener right away
            // frees that port for the stub to bind.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The relative script path resolves against root through WorkingDirectory, and the
            // chosen port is passed as the script's only argument.
            stub = Process.Start(new ProcessStartInfo("python3", "stubs/yahoo_shopping_api.py " + port)
            {
                WorkingDirectory = root,
                UseShellExecute = false
            });
            // プログラムを http_proxy で代役に向けるのと同じ
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            // Polls up to 100 times at 100 ms, about 10 seconds, until a TCP connect succeeds,
            // which means the stub is listening.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // Reached only when every connection attempt has failed.
            Assert.Fail("the stand-in did not start");
        }

        [OneTimeTearDown]
        public void StopStub()
        {
            stub.Kill();
        }

        [SetUp]
        public void OpenForm()
        {
            // Constructing and showing the form sends its startup requests, as the first test
            // checks, so the stub must already be running.
            form = new YahooShoppingSearch();
            form.Show();
            // Startup loads images into pictureBox1 and pictureBox4, and each test begins only
            // after both report completion.
            WaitForImages("pictureBox1", "pictureBox4");
        }

        [TearDown]
        public void CloseForm()
        {
            form.Dispose();
        }

        /// <summary>
        /// Looks up a direct child of the form by name; Controls[name] does not search nested
        /// containers, and an unknown name gives null, which the cast passes through.
        /// </summary>
        private T Control<T>(string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        private ListView List
        {
            get { return Control<ListView>("listView1"); }
        }

        private TextBox SearchBox
        {
            get { return Control<TextBox>("SearchtextBox1"); }
        }

        private string[] Column(int index)
        {
            // Returns one cell text per list row from the given column, in display order; the
            // tests use column 0 for the item name and column 1 for the price.
            return List.Items.Cast<ListViewItem>().Select(row => row.SubItems[index].Text).ToArray();
        }

        private int[] Prices()
        {
            // Strips the trailing 円 from each price cell and parses it, so 12160円 gives 12160; a
            // cell in any other form makes int.Parse throw.
            return Column(1).Select(price => int.Parse(price.TrimEnd('円'))).ToArray();
        }

        private string[] Texts(params string[] names)
        {
            return names.Select(name => form.Controls[name].Text).ToArray();
        }

        // 人と同じく画像の読み込みを待つ (Mono の PictureBox は読み込み中に次の ImageLocation を受け付けない)
        private void WaitForImages(params string[] names)
        {
            // The counter drops once for each LoadCompleted raised by the named boxes. The
            // handlers stay subscribed after this returns, so repeated calls stack handlers on the
            // same boxes.
            int pending = names.Length;
            AsyncCompletedEventHandler loaded = (sender, e) => Interlocked.Decrement(ref pending);
            foreach (string name in names)
            {
                Control<PictureBox>(name).LoadCompleted += loaded;
            }
            // Pumps messages so that pending loads can finish and raise their events, for up to
            // 200 rounds of 25 ms, about 5 seconds.
            for (int i = 0; i < 200 && pending > 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            // Fails when any named box has not reported a finished load, so callers list only
            // boxes they expect to reload.
            Assert.AreEqual(0, pending, "images still loading");
        }

        private void SelectRow(ListViewItem row)
        {
            // Selecting a row makes the form load the banner, the item image and the store image,
            // so all three are awaited before details are read.
            row.Selected = true;
            WaitForImages("pictureBox1", "pictureBox2", "StoreImagepictureBox1");
        }

        private TreeNode SelectCategory(string title)
        {
            TreeView tree = Control<TreeView>("treeView1");
            // Searches only the root's first-level children, and First throws when no child has
            // that title. Setting SelectedNode runs the form's selection handling, which fills the
            // list.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(node => node.Text == title);
            return tree.SelectedNode;
        }

        // 答えを answer まで送って接続を切る Web サービスに向けて action を行い、その間に開いたダイアログを閉じて数える
        private int DialogsWhenCutOff(string answer, Action action)
        {
            // A second listener on its own free port serves as the proxy for this call only.
            TcpListener cut = new TcpListener(IPAddress.Loopback, 0);
            cut.Start();
            new Thread(() =>
            {
                try
                {
                    // Answers every connection the same way until cut.Stop() makes AcceptTcpClient
                    // throw.
                    while (true)
                    {
                        using (TcpClient client = cut.AcceptTcpClient())
                        {
                            StreamReader request = new StreamReader(client.GetStream());
                            // Reads request lines up to the blank line that ends the headers; the
                            // request content itself is ignored.
                            while (!string.IsNullOrEmpty(request.ReadLine()))
                            {
                            }
                            // HTTP/1.0 without Content-Length ends the body when the connection
                            // closes, so disposing the client ends the reply right after answer,
                            // whether answer is empty or cut mid-element.
                            byte[] bytes = Encoding.UTF8.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\n\r\n" + answer);
                            client.GetStream().Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // cut.Stop() で終わる
                }
            }) { IsBackground = true }.Start();
            // Saved so that the finally block can restore the stub proxy even when action throws.
            IWebProxy stubProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)cut.LocalEndpoint).Port);
            int shown = 0;
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's
            // message loop, so each error box is counted and closed instead of blocking action
            // forever.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                // ToArray takes a snapshot because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToArray())
                {
                    shown++;
                    dialog.Close();
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped first so that no later dialog is counted, then the proxy is
                // restored, and stopping the listener ends the serving thread.
                closer.Dispose();
                WebRequest.DefaultWebProxy = stubProxy;
                cut.Stop();
            }
            return shown;
        }

        private void Raise(Control control, string method, EventArgs e)
        {
            // Calls a protected On method by reflection, as if the user had clicked, left the box
            // or pressed a key; a misspelled name makes GetMethod return null and the call throw.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Test]
        public void Start_ShowsTheRootCategoryItsChildrenAndTheStatus()
        {
            TreeNode root = Control<TreeView>("treeView1").Nodes[0];
            Assert.AreEqual("ヤフーショッピングサーチ！", form.Text);
            Assert.AreEqual("すべてのカテゴリ", root.Text);
            CollectionAssert.AreEqual(new[] { "食品", "パソコン、周辺機器", "本、雑誌、コミック" },
                root.Nodes.Cast<TreeNode>().Select(node => node.Text));
            CollectionAssert.AreEqual(new[] { "Available:3", "Returned:3", "First item position:1" },
                Control<StatusStrip>("statusStrip1").Items.Cast<ToolStripItem>().Select(item => item.Text));
            Assert.AreEqual(Banner, Control<PictureBox>("pictureBox1").ImageLocation);
            // Web サービスが答えないときは、そう知らせる
            using (YahooShoppingSearch unanswered = new YahooShoppingSearch())
            {
                // A second form, shown while the proxy gives an empty reply, must raise exactly
                // one dialog.
                Assert.AreEqual(1, DialogsWhenCutOff("", unanswered.Show));
            }
        }

        [Test]
        public void Browse_ListsTheCategorysItemsAndLoadsItsSubcategoriesOnce()
        {
            TreeNode food = SelectCategory("食品");
            // The category has 54 hits, but only 50 are listed per page, as both labels confirm.
            Assert.AreEqual(50, List.Items.Count);
            CollectionAssert.AreEqual(new[] { "わらび餅 きなこ付き", "12160円", "さくらマート" },
                List.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(cell => cell.Text));
            CollectionAssert.AreEqual(new[] { "該当件数:54", "表示件数50" }, Texts("TotalCountlabel1", "DisplayCountlabel"));
            TreeNode computers = SelectCategory("パソコン、周辺機器");
            SelectCategory("本、雑誌、コミック");
            SelectCategory("食品");
            // Visiting other categories and returning to 食品 must not add its children again, so it
            // keeps exactly two.
            CollectionAssert.AreEqual(new[] { "スイーツ、お菓子", "ドリンク、水、お酒" }, food.Nodes.Cast<TreeNode>().Select(node => node.Text));
            // 「その他」は二つのカテゴリにあり、選んだノードのカテゴリの商品を並べる
            Control<TreeView>("treeView1").SelectedNode = computers.Nodes[0];
            // A child of the same name exists under more than one category, so the list must come
            // from the selected node's own category and not from its title.
            CollectionAssert.AreEqual(new[] { "LANケーブル 5m" }, Column(0));
            // 答えが途中で切れたら、そう知らせ、詳細のそろった商品だけを並べる
            Assert.AreEqual(1, DialogsWhenCutOff(CutAnswer, () => SelectCategory("本、雑誌、コミック")));
            // In the cut answer only the first Hit is closed, so only that item is listed.
            CollectionAssert.AreEqual(new[] { "ふじりんご 5kg" }, Column(0));
        }

        [Test]
        public void KeywordSearch_ListsJustTheMatchingItemsByButtonAndByEnterKey()
        {
            SearchBox.Text = "りんご";
            Control<Button>("button1").PerformClick();
            CollectionAssert.AreEquivalent(new[] { "ふじりんご 5kg", "りんごのタルト 6号", "青森りんごジュース 1L×6本", "りんごの絵本" }, Column(0));
            SearchBox.Text = "ジュース";
            // Pressing Return in the box starts the same search as the button.
            Raise(SearchBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
            CollectionAssert.AreEquivalent(new[] { "青森りんごジュース 1L×6本", "みかんジュース 1L×6本" }, Column(0));
            Assert.AreEqual(1, DialogsWhenCutOff(CutAnswer, () => Control<Button>("button1").PerformClick()));
            CollectionAssert.AreEqual(new[] { "ふじりんご 5kg" }, Column(0));
        }

        [Test]
        public void KeywordSearch_AfterChoosingACategoryStaysWithinIt()
        {
            SelectCategory("食品");
            SearchBox.Text = "りんご";
            Control<Button>("button1").PerformClick();
            // Unlike the plain search, the book item is left out because 食品 is the chosen
            // category.
            CollectionAssert.AreEquivalent(new[] { "ふじりんご 5kg", "りんごのタルト 6号", "青森りんごジュース 1L×6本" }, Column(0));
        }

        [Test]
        public void KeywordSearch_WithAnEmptyKeywordLeavesTheListAndItsDetails()
        {
            SelectCategory("食品");
            SearchBox.Text = "";
            // An empty keyword starts no search, so the category's 50 rows and their details
            // remain usable.
            Raise(SearchBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.AreEqual(50, List.Items.Count);
            SelectRow(List.Items[0]);
            Assert.AreEqual("わらび餅 きなこ付き", Texts("NametextBox1")[0]);
        }

        [Test]
        public void SearchBox_ClickClearsItAndLeavingItEmptyRestoresTheHint()
        {
            // Clicking the box clears the hint, leaving it empty puts the hint back, and leaving
            // it with text keeps that text.
            Raise(SearchBox, "OnClick", EventArgs.Empty);
            Assert.AreEqual("", SearchBox.Text);
            Raise(SearchBox, "OnLeave", EventArgs.Empty);
            Assert.AreEqual("検索商品キーワード入力", SearchBox.Text);
            SearchBox.Text = "りんご";
            Raise(SearchBox, "OnLeave", EventArgs.Empty);
            Assert.AreEqual("りんご", SearchBox.Text);
        }

        [Test]
        public void Details_SelectingARowFillsThePanel()
        {
            SelectCategory("食品");
            SelectRow(List.Items.Cast<ListViewItem>().First(row => row.Text == "りんごのタルト 6号"));
            CollectionAssert.AreEqual(new[] { "りんごのタルト 6号", "りんごのタルト 6号です。", "期間限定セール", "価格：23690円", "在庫あり",
                    "総合評価：3.80", "JANコード：4500000001000", "236ポイント獲得", "ポイント1倍", "ストア：さくらマート", "ストアID：sakura-mart" },
                Texts("NametextBox1", "DescriptiontextBox1", "HeadlinetextBox1", "PricetextBox1", "StocktextBox1",
                    "ReviewRatetextBox1", "JanCodetextBox1", "PointAmounttextBox1", "PointTimestextBox1", "StoreNametextBox1", "StoreIDtextBox1"));
            Assert.AreEqual("http://item-shopping.c.yimg.jp/i/g/sakura-mart_a021", Control<PictureBox>("pictureBox2").ImageLocation);
            // ストアの当日配送・お急ぎ便の情報はストア画像を上書きしない (カテゴリ検索でもキーワード検索でも)
            Assert.AreEqual("http://shopping.c.yimg.jp/lib/sakura-mart/logo.gif", Control<PictureBox>("StoreImagepictureBox1").ImageLocation);
            // Selecting a row keeps the banner unchanged.
            Assert.AreEqual(Banner, Control<PictureBox>("pictureBox1").ImageLocation);
            SearchBox.Text = "りんごのタルト";
            Control<Button>("button1").PerformClick();
            SelectRow(List.Items[0]);
            Assert.AreEqual("http://shopping.c.yimg.jp/lib/sakura-mart/logo.gif", Control<PictureBox>("StoreImagepictureBox1").ImageLocation);
        }

        [Test]
        public void Details_ShowOutOfStockAndUnrated()
        {
            SelectCategory("食品");
            SelectRow(List.Items[0]);
            Assert.AreEqual("総合評価：未評価", Texts("ReviewRatetextBox1")[0]);
            // The first row is deselected so that only the second row is selected when its details
            // are read.
            List.Items[0].Selected = false;
            SelectRow(List.Items[1]);
            Assert.AreEqual("在庫なし", Texts("StocktextBox1")[0]);
        }

        [Test]
        public void OpenInBrowser_StartsTheSelectedItemsUrlOnly()
        {
            SelectCategory("食品");
            Button open = Control<Button>("button2");
            // With no row selected the button does nothing and throws nothing.
            Assert.DoesNotThrow(() => open.PerformClick());
            SelectRow(List.Items[0]);
            // Mono 6.8 は URL を shell-execute できず (mono/mono#19836)、Process.Start に届くと Win32Exception になる
            Assert.Throws<Win32Exception>(() => open.PerformClick());
        }

        [Test]
        public void Paging_PageTwoStartsAtTheFiftyFirstItem()
        {
            NumericUpDown page = Control<NumericUpDown>("numericUpDown1");
            // 2 ページ目でカテゴリを選ぶと、そのカテゴリの 1 ページ目を並べる (検索の前でも、キーワード検索の後でも)
            page.Value = 2;
            SelectCategory("食品");
            Assert.AreEqual(50, List.Items.Count);
            page.Value = 2;
            // Page two of 54 hits holds the remaining 4, starting with the 51st item.
            Assert.AreEqual(4, List.Items.Count);
            Assert.AreEqual("紀州南高梅 はちみつ梅干し", List.Items[0].Text);
            SearchBox.Text = "りんご";
            Control<Button>("button1").PerformClick();
            SelectCategory("パソコン、周辺機器");
            // Choosing a category after a keyword search lists that category's first page, here 5
            // items.
            Assert.AreEqual(5, List.Items.Count);
        }

        [Test]
        public void Sort_CheapestFirstThenDearestFirst()
        {
            SelectCategory("食品");
            ComboBox sort = Control<ComboBox>("comboBox1");
            // Index 2 sorts cheapest first and index 3 dearest first, checked on the parsed
            // prices, while the page still holds 50 rows.
            sort.SelectedIndex = 2;
            Assert.AreEqual(50, List.Items.Count);
            CollectionAssert.IsOrdered(Prices());
            sort.SelectedIndex = 3;
            // An ascending reversed sequence shows that the prices run from dearest to cheapest.
            CollectionAssert.IsOrdered(Prices().Reverse());
        }
    }
}
