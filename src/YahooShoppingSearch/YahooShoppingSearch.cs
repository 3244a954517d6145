using System;
using System.IO;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace YahooShoppingSearch
{
    public partial class YahooShoppingSearch : Form
    {
        /// <summary>
        /// Category id of the current search, passed as category_id to both kinds of search. It
        /// stays null until the first tree selection or category search; a null value concatenates
        /// as an empty string, so the request then carries an empty category_id. Selecting the root
        /// node sets it to "1" without fetching anything.
        /// </summary>
        private string strCurrentSearchCategoryId;
        /// <summary>
        /// Decides which search the page and sort handlers re-run: a non-empty value re-runs the
        /// keyword search, "" re-runs the category search. It is null until the first search; null
        /// is not equal to "", so the keyword path is taken and AddSearchedKeywordItemsToListView
        /// returns at its null check.
        /// </summary>
        private string strCurrentSearchKeyword;
        /// <summary>
        /// Appended as the raw value of the sort parameter, so it must already be URL-encoded;
        /// comboBox1_SelectedIndexChanged replaces it, and Form1_Load gives the starting value.
        /// </summary>
        private string strCurrentSortOrder;
        private string strCurrentSortOrderDirection;
        private int intCurrentDisplayOffset;
        private string strCurrentDisplayOffsetPage;

        /// <summary>
        /// Each request URL is one of the three base URLs, then the appid parameter, then further
        /// parameters each beginning with "&amp;", which is why every later parameter string starts
        /// with an ampersand.
        /// </summary>
        private string YAHOO_SHOPPING_ITEM_SEARCH_URL = "http://shopping.yahooapis.jp/ShoppingWebService/V1/itemSearch?";
        private string YAHOO_SHOPPING_CATEGORY_SEARCH_URL = "http://shopping.yahooapis.jp/ShoppingWebService/V1/categorySearch?";
        private string YAHOO_SHOPPING_APPID = "appid=YOUR_APP_ID";
        private string YAHOO_SHOPPING_ITEM_CODE_SEARCH_URL = "http://shopping.yahooapis.jp/ShoppingWebService/V1/itemLookup?";
        /// <summary>
        /// The page size of 50 requested here must match the factor of 50 in both offset
        /// calculations, where page n begins at (n - 1) * 50; changing one without the other makes
        /// pages overlap or leave gaps.
        /// </summary>
        private string MAX_HITS_NUMBER = "&hits=50";

        /// <summary>検索アフィリエイトリンク部分の文字列</summary>
        private string strAffURL = "&affiliate_type=vc&affiliate_id=http%3A%2F%2Fck.jp.ap.valuecommerce.com%2Fservlet%2Freferral%3Fsid%3DYOUR_VC_SID%26pid%3DYOUR_VC_PID%26vc_url%3D";
        /// <summary>アフィリエイト表示部分の文字列</summary>
        private string strAffGifURL = "http://ad.jp.ap.valuecommerce.com/servlet/gifbanner?sid=YOUR_VC_SID&pid=YOUR_VC_PID";

        /// <summary>
        /// Flat list of every child category loaded so far, in load order, across all levels of the
        /// tree. It is never cleared, and treeView1_AfterSelect scans it to map a node's Name back
        /// to a category id.
        /// </summary>
        private List<SearchCategoryStruct> ShoppingCategoryNameList = new List<SearchCategoryStruct>();

        /// <summary>
        /// Detail records for the rows now in listView1, in the same order and of the same count.
        /// Every add and every clear of listView1.Items is paired with the same operation here, so
        /// SelectedIndices[0] indexes both.
        /// </summary>
        private List<ListViewItemDetailStruct> ShoppingListViewItemList = new List<ListViewItemDetailStruct>();


        /// <summary>
        /// Builds the form; controls and event wiring come from InitializeComponent, and the
        /// category tree is fetched later in Form1_Load.
        /// </summary>
        public YahooShoppingSearch()
        {
            // Creates all controls and attaches handlers such as treeView1_AfterSelect,
            // listView1_ItemSelectionChanged and numericUpDown1_ValueChanged; none of them run
            // until the user acts or the form loads.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads: it fetches the top-level categories into a new root node
        /// and sets the starting sort order and page state. Keyword and category id are left null,
        /// so paging before any search does nothing.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //ツリーに基礎になるノードを追加
            TreeNode subNode = new TreeNode();
            // Suspends tree redrawing while the root and its first-level children are added, so
            // the tree is painted once after the request finishes instead of once per added node.
            treeView1.BeginUpdate();
            // The root is added before it is filled so AddCategoryTreeToNode can set its text from
            // the response's Current title and append children beneath it. It has no Name, so
            // selecting it later matches no entry in ShoppingCategoryNameList.
            treeView1.Nodes.Add(subNode);
            // The root request uses category id "1"; the response's current-category title renames
            // this root node and each listed child becomes a first-level node.
            AddCategoryTreeToNode(subNode, "1", false);//第一階層を追加

            // Ends the update started above; this runs even when the fetch failed, because
            // AddCategoryTreeToNode catches its own exceptions and returns normally.
            treeView1.EndUpdate();
            
            // Starting sort order, sent in the sort parameter of every item search until a choice
            // in comboBox1 replaces it.
            strCurrentSortOrder = "%2Bscore";
            // Page state for the first page; both searches overwrite these with the values they
            // compute from the requested page number.
            intCurrentDisplayOffset = 1;
            strCurrentDisplayOffsetPage = "";
        }

        /// <summary>
        /// Fetches one category through the category search service and attaches its children to
        /// tn. It reads the response as a stream, renames tn from the current category's Short
        /// title and, for every Child in Children, creates a node whose Name is the child id and
        /// records the id, Short title and URL in ShoppingCategoryNameList. The status strip labels
        /// are updated from the ResultSet attributes. Errors are shown in a message box and not
        /// rethrown.
        /// </summary>
        private void AddCategoryTreeToNode(TreeNode tn, string categoryId, bool bRecursive)
        {
            // For categoryId "1" the URL is the category base URL, the appid parameter,
            // "&category_id=1" and then the affiliate parameter string.
            string strCategoryUrl = YAHOO_SHOPPING_CATEGORY_SEARCH_URL + YAHOO_SHOPPING_APPID + "&category_id=" + categoryId + strAffURL;

            // strResult only collects text from the response as it is read; nothing in this method
            // reads it back.
            string strResult = "";

            // Declared outside the try so the finally block can close the reader whether
            // construction, the download or parsing fails.
            System.Xml.XmlTextReader objXmlTextReader = null;
            try
            {
                // Giving XmlTextReader a URL makes it download the response itself; the request
                // and parsing run synchronously here on the UI thread.
                objXmlTextReader = new System.Xml.XmlTextReader(strCategoryUrl);
                // DtdProcessing.Ignore skips any DOCTYPE in the response instead of processing it
                // or throwing, as the Prohibit setting would.
                objXmlTextReader.DtdProcessing = System.Xml.DtdProcessing.Ignore;

                // Each Read moves to the next node; the nested loops below also call Read
                // themselves, so one pass of this loop can consume a whole Result element.
                while (objXmlTextReader.Read())
                {
                    // MoveToContent skips whitespace, comments, processing instructions and the
                    // XML declaration, so the Name checks below land on an element or text node.
                    objXmlTextReader.MoveToContent();
                    // The NodeType test keeps the closing ResultSet tag from being treated as the
                    // opening one, which would re-read attributes that an end tag does not have.
                    if (objXmlTextReader.Name == "ResultSet" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (objXmlTextReader.HasAttributes)
                        {
                            for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                            {
                                // After MoveToAttribute the reader's Name and Value refer to that
                                // attribute rather than to the ResultSet element.
                                objXmlTextReader.MoveToAttribute(i);
                                if (objXmlTextReader.Name == "totalResultsAvailable")
                                {
                                    // Each of the three ResultSet counts goes to its own status
                                    // strip label with an English prefix, for example "Available:"
                                    // followed by the attribute's text as received.
                                    totalAvailabletoolStripStatusLabel1.Text = "Available:" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                                if (objXmlTextReader.Name == "totalResultsReturned")
                                {
                                    totalReturnedtoolStripStatusLabel2.Text = "Returned:" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                                if (objXmlTextReader.Name == "firstResultPosition")
                                {
                                    firstPositiontoolStripStatusLabel1.Text = "First item position:" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                            }
                        }
                        // Returns the reader from the last attribute to the ResultSet element, so
                        // the following Name checks compare against the element and not against an
                        // attribute name.
                        objXmlTextReader.MoveToElement();

                    }
                    // Result is entered only on its opening tag; the code below then steps node by
                    // node and expects Categories, then Current and Children, as the next nodes
                    // read.
                    if (objXmlTextReader.Name == "Result")
                    {
                        if (objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement)
                        {
                            strResult = strResult + "Result" + "\r\n";
                            // Steps to the very next node; if that node is not Categories, for
                            // example a whitespace node, the whole Categories block is skipped for
                            // this Result.
                            objXmlTextReader.Read();
                            if (objXmlTextReader.Name == "Categories")
                            {
                                if (objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement)
                                {
                                    strResult = strResult + "Categories" + "\r\n";
                                    objXmlTextReader.Read();
                                    // Current describes the requested category itself; its
                                    // Title/Short is what gives tn its display text.
                                    if (objXmlTextReader.Name == "Current")
                                    {
                                        if (objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement)
                                        {
                                            strResult = strResult + "Current" + "\r\n";
                                            // Reads nodes until the closing Current tag; each pass
                                            // checks the node for Id, ParentId, Url, Title and
                                            // Path.
                                            do
                                            {
                                                objXmlTextReader.Read();
                                                // ReadString on an element returns its text content
                                                // and leaves the reader on that element's end tag,
                                                // so the next pass's Read moves past it.
                                                if (objXmlTextReader.Name == "Id")
                                                {
                                                    strResult = strResult + "Id=" + objXmlTextReader.ReadString() + "\r\n";
                                                }
                                                if (objXmlTextReader.Name == "ParentId")
                                                {
                                                    strResult = strResult + "ParentId" + objXmlTextReader.ReadString() + "\r\n";
                                                }
                                                if (objXmlTextReader.Name == "Url")
                                                {
                                                    strResult = strResult + "Url=" + objXmlTextReader.ReadString() + "\r\n";
                                                }
                                                if (objXmlTextReader.Name == "Title")
                                                {
                                                    // Reads forward until the closing Title tag, picking
                                                    // out Short, Medium and Long; only Short affects the
                                                    // tree.
                                                    strResult = strResult + "Title" + "\r\n";
                                                    do
                                                    {
                                                        objXmlTextReader.Read();
                                                        if (objXmlTextReader.Name == "Short")
                                                        {
                                                            // Renames the node passed in. For the root this is
                                                            // how it gets its label; for a node selected later
                                                            // the same text is written back from the fresh
                                                            // response.
                                                            tn.Text = objXmlTextReader.ReadString();
                                                            strResult = strResult + "Short=" + tn.Text + "\r\n";
                                                        }
                                                        if (objXmlTextReader.Name == "Medium")
                                                        {
                                                            strResult = strResult + "Medium=" + objXmlTextReader.ReadString() + "\r\n";
                                                        }
                                                        if (objXmlTextReader.Name == "Long")
                                                        {
                                                            strResult = strResult + "Long=" + objXmlTextReader.ReadString() + "\r\n";
                                                        }
                                                    } while ((objXmlTextReader.Name != "Title") || objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement);
                                                }
                                                // Path is checked only on its opening tag, then the
                                                // reader steps once and expects Category as the next
                                                // node.
                                                if (objXmlTextReader.Name == "Path")
                                                {
                                                    if (objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement)
                                                    {
                                                        strResult = strResult + "Path" + "\r\n";
                                                        objXmlTextReader.Read();
                                                        // Only the first Category inside Path is walked by
                                                        // this branch; its loop runs until that Category's
                                                        // closing tag.
                                                        if (objXmlTextReader.Name == "Category")
                                                        {
                                                            strResult = strResult + "Category" + "\r\n";
                                                            if (objXmlTextReader.HasAttributes)
                                                            {
                                                                for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                                                                {
                                                                    objXmlTextReader.MoveToAttribute(i);
                                                                    // The depth attribute is read only into strResult;
                                                                    // the tree does not use it.
                                                                    if (objXmlTextReader.Name == "depth")
                                                                    {
                                                                        strResult = strResult + "depth=" + objXmlTextReader.Value + "\r\n";
                                                                    }
                                                                }
                                                            }
                                                            // Reads until the closing Category tag, picking out
                                                            // Id, ParentId and the Name inside Title.
                                                            do
                                                            {
                                                                objXmlTextReader.Read();
                                                                if (objXmlTextReader.Name == "Id")
                                                                {
                                                                    strResult = strResult + "Id" + objXmlTextReader.ReadString() + "\r\n";
                                                                }
                                                                if (objXmlTextReader.Name == "ParentId")
                                                                {
                                                                    strResult = strResult + "ParentId=" + objXmlTextReader.ReadString() + "\r\n";
                                                                }
                                                                // A nested Title is entered only on its opening tag,
                                                                // and Name is expected as the node right after it.
                                                                if (objXmlTextReader.Name == "Title")
                                                                {
                                                                    if (objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement)
                                                                    {
                                                                        strResult = strResult + "Title" + "\r\n";
                                                                        objXmlTextReader.Read();
                                                                        if (objXmlTextReader.Name == "Name")
                                                                        {
                                                                            strResult = strResult + "Name=" + objXmlTextReader.ReadString() + "\r\n";
                                                                        }
                                                                    }
                                                                }
                                                            } while ((objXmlTextReader.Name != "Category") ||
                                                            objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement);
                                                        }
                                                    }
                                                }
                                            } while ((objXmlTextReader.Name != "Current") ||
                                            objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement);
                                            // Moves past the closing Current tag so the Children
                                            // check below sees the node that follows it.
                                            objXmlTextReader.Read();
                                        }
                                    }
                                    // Children holds the subcategories; each Child inside it
                                    // becomes one tree node and one ShoppingCategoryNameList
                                    // entry.
                                    if (objXmlTextReader.Name == "Children")
                                    {
                                        if (objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement)
                                        {
                                            strResult = strResult + "Children" + "\r\n";
                                            // Declared outside the Child loop, so values carry
                                            // over from one Child to the next; a Child lacking Id
                                            // or Url reuses the previous child's value.
                                            string strCategoryId = "";
                                            string strChildCategoryUrl = "";
                                            string strCategoryTitleShort = "";
                                            string strCategoryTitleMedium = "";
                                            string strCategoryTitleLong = "";

                                            // Reads until the closing Children tag; Id and Url are
                                            // captured as they pass, and the node is built when a
                                            // child's Title closes.
                                            do
                                            {
                                                objXmlTextReader.Read();
                                                // Child itself is only inspected for its sortOrder
                                                // attribute, which goes into strResult; nodes are
                                                // added in response order, not by that attribute.
                                                if (objXmlTextReader.Name == "Child")
                                                {
                                                    strResult = strResult + "Child" + "\r\n";
                                                    if (objXmlTextReader.HasAttributes)
                                                    {
                                                        for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                                                        {
                                                            objXmlTextReader.MoveToAttribute(i);
                                                            if (objXmlTextReader.Name == "sortOrder")
                                                            {
                                                                strResult = strResult + "sortOrder=" + objXmlTextReader.Value + "\r\n";
                                                            }
                                                        }
                                                    }
                                                }
                                                // The child id read here becomes both the node's
                                                // Name and the list entry's CategoryId, which is the
                                                // pair treeView1_AfterSelect matches on.
                                                if (objXmlTextReader.Name == "Id")
                                                {
                                                    strCategoryId = objXmlTextReader.ReadString();
                                                    strResult = strResult + "Id=" + strCategoryId + "\r\n";
                                                }
                                                if (objXmlTextReader.Name == "Url")
                                                {
                                                    strChildCategoryUrl = objXmlTextReader.ReadString();
                                                    strResult = strResult + "Url=" + strChildCategoryUrl + "\r\n";
                                                }
                                                // The node is built inside this Title branch, so a
                                                // child's Id and Url must appear before its Title;
                                                // anything after Title in the same Child is not
                                                // attached to that node.
                                                if (objXmlTextReader.Name == "Title")
                                                {
                                                    if (objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement)
                                                    {
                                                        strResult = strResult + "Title" + "\r\n";
                                                        // Reads until the closing Title tag; Short becomes
                                                        // the node text, while Medium and Long are only kept
                                                        // in local strings.
                                                        do
                                                        {
                                                            objXmlTextReader.Read();
                                                            if (objXmlTextReader.Name == "Short")
                                                            {
                                                                strCategoryTitleShort = objXmlTextReader.ReadString();
                                                                strResult = strResult + "Short=" + strCategoryTitleShort + "\r\n";
                                                            }
                                                            if (objXmlTextReader.Name == "Medium")
                                                            {
                                                                strCategoryTitleMedium = objXmlTextReader.ReadString();
                                                                strResult = strResult + "Medium=" + strCategoryTitleMedium + "\r\n";
                                                            }
                                                            if (objXmlTextReader.Name == "Long")
                                                            {
                                                                strCategoryTitleLong = objXmlTextReader.ReadString();
                                                                strResult = strResult + "Long=" + strCategoryTitleLong + "\r\n";
                                                            }
                                                        } while ((objXmlTextReader.Name != "Title") || objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement);
                                                        // Runs once per Child, after its Title has closed,
                                                        // using the values gathered so far.
                                                        TreeNode ChildTn = new TreeNode();
                                                        ChildTn.Text = strCategoryTitleShort;
                                                        // Name holds the category id, not a label;
                                                        // treeView1_AfterSelect compares it against
                                                        // CategoryId in ShoppingCategoryNameList.
                                                        ChildTn.Name = strCategoryId;
                                                        // Declared without new and then assigned field by
                                                        // field; the compiler accepts this only because
                                                        // every field of the struct is assigned before the
                                                        // value is added to the list.
                                                        SearchCategoryStruct newCategory;
                                                        newCategory.CategoryId = strCategoryId;
                                                        newCategory.Name = strCategoryTitleShort;
                                                        newCategory.Url = strChildCategoryUrl;
                                                        //リストに値を追加する
                                                        ShoppingCategoryNameList.Add(newCategory);

                                                        tn.Nodes.Add(ChildTn);//子ノードを追加する
                                                        // Expanding after each child shows the new children
                                                        // as soon as the tree is redrawn.
                                                        tn.Expand();
                                                    }
                                                }
                                            } while ((objXmlTextReader.Name != "Children") ||
                                            objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement);
                                        }
                                    }

                                }

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while downloading or parsing, such as a network error or malformed
                // XML, shows only the message; nodes and list entries added before the failure
                // remain.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (objXmlTextReader != null)
                {
                    // Closing releases the underlying stream and connection on success and failure
                    // alike.
                    objXmlTextReader.Close();
                }
            }
        }

        /// <summary>
        /// Handles a click on a category node. It finds the node's category in
        /// ShoppingCategoryNameList by id, fetches its children the first time, clears both result
        /// lists and shows the category's first page. When the page control is not on 1, it loads
        /// the page indirectly by resetting the page control and letting
        /// numericUpDown1_ValueChanged run the search.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // SelectedNode is the node that was just selected when AfterSelect fires.
            TreeNode tn = treeView1.SelectedNode;

            // The root has no parent and no Name, so this only scopes later keyword searches to
            // category "1"; the loop below finds no match for it and no items are fetched.
            if (tn.Parent == null)
            {
                strCurrentSearchCategoryId = "1";
            }
            // Linear scan over every loaded category; there is no break, so each entry whose id
            // equals the node's Name triggers the work below.
            for (int i = 0; i < ShoppingCategoryNameList.Count; i++)//カテゴリーのリストから値が一致するものを探す
            {
                if (tn.Name == ShoppingCategoryNameList[i].CategoryId)//ノードのカテゴリIDが一致するか
                {
                    // Children are fetched only while the node has none, so a category whose
                    // response lists no children is requested again on every later selection.
                    if (tn.Nodes.Count == 0)
                    {
                        AddCategoryTreeToNode(tn, ShoppingCategoryNameList[i].CategoryId, false);
                    }
                    // Both lists are cleared together, since AddSearchedCategoryItemsToListView
                    // only appends and never clears.
                    listView1.Items.Clear();
                    ShoppingListViewItemList.Clear();
                    // On page 1 no ValueChanged event would fire, so the search is run directly
                    // with page "1".
                    if (numericUpDown1.Value == 1)// ページが1の場合
                    {
                        // This call also stores the category id and sets the keyword to "", so
                        // later paging and sorting re-run this category search.
                        AddSearchedCategoryItemsToListView(ShoppingCategoryNameList[i].CategoryId, "1");
                    }
                    else
                    {
                        // State is set before the page value changes because setting Value raises
                        // ValueChanged right away, and that handler reads these two fields.
                        strCurrentSearchCategoryId = ShoppingCategoryNameList[i].CategoryId;
                        strCurrentSearchKeyword = "";
                        // Setting the page back to 1 raises numericUpDown1_ValueChanged; with the
                        // keyword now "", that handler runs the category search for page 1. For
                        // example, from page 4 the next request goes out with offset 0.
                        numericUpDown1.Value = 1;
                    }
                }
            }
        }

        // カテゴリIDに該当する商品をリストビューに追加
        private void AddSearchedCategoryItemsToListView(string strCategoryID, string strPageNumber)
        {
            // Page "1" gives offset 0, page "3" gives (3 - 1) * 50 = 100. int.Parse is outside the
            // try block, so a non-numeric page string throws to the caller.
            int intOffsetPageStartNumber=(int.Parse(strPageNumber)-1)*50;
            intCurrentDisplayOffset=intOffsetPageStartNumber;
            // The page as a string is kept next to the computed offset; both are overwritten by
            // every search.
            strCurrentDisplayOffsetPage = strPageNumber;
            
            //  / v1 /  itemSearch ?[パラメータ名１=値１][&パラメータ名２=値２] ・・・

            string strSearchKeywordCategoryIdUrl = YAHOO_SHOPPING_ITEM_SEARCH_URL + YAHOO_SHOPPING_APPID
                + "&category_id=" + strCategoryID
                + strAffURL + MAX_HITS_NUMBER
                + "&offset=" + intOffsetPageStartNumber + "&sort=" + strCurrentSortOrder;

            // The request built above combines the base URL, appid, category_id, the affiliate
            // string, hits=50, the offset and the current sort value; for category "2" on page 2
            // it ends with "&offset=50&sort=" and the sort value.
            ListViewItem objListViewItem;
            // カテゴリID検索
            string strResult = "";

            // Declared outside the try so the finally block can close it whatever fails.
            System.Xml.XmlTextReader objXmlTextReader = null;
            try
            {
                // The URL is only stored by the constructor here; the download and parsing happen
                // as Read is called in the loop below.
                objXmlTextReader = new System.Xml.XmlTextReader(strSearchKeywordCategoryIdUrl);
                objXmlTextReader.DtdProcessing = System.Xml.DtdProcessing.Ignore;

                // Storing the id and clearing the keyword marks this as the current search, so
                // numericUpDown1_ValueChanged and comboBox1_SelectedIndexChanged re-run the
                // category search.
                strCurrentSearchCategoryId = strCategoryID;
                strCurrentSearchKeyword = "";
                
                // Reads the whole response node by node; each Hit is consumed by the inner do loop
                // before this loop reads the next node.
                while (objXmlTextReader.Read())
                {

                    // Skips whitespace and similar nodes so the checks below see element or text
                    // nodes.
                    objXmlTextReader.MoveToContent();
                    // The ResultSet attributes give the total available count, the number returned
                    // on this page and the first position; they are shown in the status strip and
                    // in two text boxes.
                    if (objXmlTextReader.Name == "ResultSet" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (objXmlTextReader.HasAttributes)
                        {
                            for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                            {
                                objXmlTextReader.MoveToAttribute(i);
                                if (objXmlTextReader.Name == "totalResultsAvailable")
                                {
                                    totalAvailabletoolStripStatusLabel1.Text = "Available:" +objXmlTextReader.Value;
                                    Convert.ToInt32(objXmlTextReader.Value);
                                    // TotalCountlabel1 is a read-only-looking text box, not a
                                    // label; it shows the total number of matches across all
                                    // pages.
                                    TotalCountlabel1.Text = "該当件数:" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                                if (objXmlTextReader.Name == "totalResultsReturned")
                                {
                                    totalReturnedtoolStripStatusLabel2.Text = "Returned:" +objXmlTextReader.Value;                                   
                                    Convert.ToInt32(objXmlTextReader.Value);
                                    // Shows how many items this page returned, at most the 50
                                    // requested by MAX_HITS_NUMBER.
                                    DisplayCountlabel.Text = "表示件数"+objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                                if (objXmlTextReader.Name == "firstResultPosition")
                                {
                                    firstPositiontoolStripStatusLabel1.Text = "First item position:" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                            }
                            // Moves back from the last attribute to the element so later Name
                            // checks compare against ResultSet.
                            objXmlTextReader.MoveToElement();

                        }
                    }
                    // 検索結果を個数を取得した時点で終了します
                    if (objXmlTextReader.Name == "Result" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                    {
                        // Leaves the whole read loop, so no node after the first closing Result
                        // tag is read.
                        break;
                    }

                    // Entered on the opening Hit tag; the do loop below reads up to the matching
                    // closing tag and builds one row and one detail record.
                    if (objXmlTextReader.Name == "Hit")
                    {
                        string strHitValue = "";
                        // Every field not found in the Hit keeps its default value, so the detail
                        // pane can show empty values for missing fields.
                        ListViewItemDetailStruct newListViewItem = new ListViewItemDetailStruct();

                        // A new ListViewItem already has subitem 0, its own text, so the three
                        // placeholders sit at indices 1 to 3. Indices 0, 1 and 2 are overwritten
                        // below with product name, price and store name for the Title, price and
                        // store columns.
                        objListViewItem = new ListViewItem();
                        objListViewItem.SubItems.Add("タイトル");
                        objListViewItem.SubItems.Add("価格");
                        objListViewItem.SubItems.Add("ストア");

                        strResult = strResult + "Hit" + "\r\n";
                        if (objXmlTextReader.HasAttributes)
                        {
                            for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                            {
                                objXmlTextReader.MoveToAttribute(i);
                                if (objXmlTextReader.Name == "index")
                                {
                                    strResult = strResult + "index=" + objXmlTextReader.Value + "\r\n";
                                }
                            }
                        }
                        // Stays true until ProductId is read; after that, later elements in the
                        // same Hit named Name, Description, Headline, Url, Availability, Code,
                        // Condition, PersonId or ProductId are ignored instead of overwriting the
                        // item's own values.
                        bool blnReplaceProductName = true;
                        // One node per pass: each check below tests the node just read, and the
                        // nested while loops consume whole subelements such as Image, Review,
                        // Price labels, Point, Shipping and Store.
                        do
                        {
                            // The return value of Read is not checked here; the loop ends only on
                            // the closing Hit tag.
                            objXmlTextReader.Read();
                            if (objXmlTextReader.Name == "Name")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Name = strHitValue;
                                    // Subitem 0 is the row's text and fills the Title column.
                                    objListViewItem.SubItems[0].Text = strHitValue;
                                    strResult = strResult + "Name:" + strHitValue + "\r\n";
                                }
                            }
                            if (objXmlTextReader.Name == "Description")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Description = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Headline")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Headline = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Url")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Url = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Availability")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Availability = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Code")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Code = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Condition")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Condition = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "PersonId")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.PersonId = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "ProductId")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.ProductId = strHitValue;
                                    // Clearing the flag here fixes the item's top-level fields, so
                                    // the response's ProductId must come after them for them to be
                                    // captured.
                                    blnReplaceProductName = false;
                                }
                            }
                            // Consumes the item's Image element up to its closing tag; Medium
                            // becomes the detail picture's URL and Small is only stored.
                            if (objXmlTextReader.Name == "Image")
                            {
                                // The check on the node name does not look at node type, so this
                                // loop starts at the opening Image tag and stops at its closing
                                // tag.
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Small")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Image_Small_Url = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Medium")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Image_Medium_Url = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Image" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Consumes Review up to its closing tag; Rate feeds the rating shown
                            // in the detail pane, where "0.00" is shown as unrated.
                            if (objXmlTextReader.Name == "Review")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Rate")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Review_Rate = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Count")
                                    {
                                        strHitValue =objXmlTextReader.ReadString();
                                        newListViewItem.Review_Count = strHitValue;
                                    }
                                    // This Url belongs to Review and is consumed inside this loop,
                                    // so it never reaches the top-level Url check and cannot
                                    // replace the item's Url.
                                    if (objXmlTextReader.Name == "Url")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Review_Url = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Review" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // The currency attribute is read first, then the element text becomes
                            // the price, because the suffix chosen below depends on the currency.
                            if (objXmlTextReader.Name == "Price")
                            {
                                if (objXmlTextReader.HasAttributes)
                                {
                                    for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                                    {
                                        objXmlTextReader.MoveToAttribute(i);
                                        if (objXmlTextReader.Name == "currency")
                                        {
                                            strHitValue = objXmlTextReader.Value;
                                            strResult += "currency=" + strHitValue  + "\r\n";

                                            newListViewItem.Price_Currency = strHitValue;
                                        }
                                    }
                                }
                                // ReadString returns the element's text content, for example
                                // "1980".
                                strHitValue = objXmlTextReader.ReadString();
                                objListViewItem.SubItems[1].Text = strHitValue;

                                // With currency "JPY" the column shows "1980円"; any other currency
                                // code is appended as is, and a missing currency attribute leaves
                                // the stored currency unset, so nothing is appended.
                                if (newListViewItem.Price_Currency == "JPY")
                                {
                                    objListViewItem.SubItems[1].Text = objListViewItem.SubItems[1].Text + "円";
                                }
                                else
                                {
                                    objListViewItem.SubItems[1].Text =objListViewItem.SubItems[1].Text+ newListViewItem.Price_Currency;
                                }
                                // The detail record keeps the bare number, and
                                // listView1_ItemSelectionChanged adds its own prefix and suffix.
                                newListViewItem.Price = strHitValue;

                            }
                            // PriceLabel's taxIncluded attribute and its price and period children
                            // are all stored as received; the detail pane does not display them.
                            if (objXmlTextReader.Name == "PriceLabel")
                            {
                                if (objXmlTextReader.HasAttributes)
                                {
                                    for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                                    {
                                        objXmlTextReader.MoveToAttribute(i);
                                        if (objXmlTextReader.Name == "taxIncluded")
                                        {
                                            strHitValue = objXmlTextReader.Value;
                                            strResult = strResult + "taxIncluded=" + strHitValue + "\r\n";
                                            newListViewItem.PriceLabel_TaxIncluded = strHitValue;
                                        }
                                    }
                                }
                                // Reads until the closing PriceLabel tag, capturing the fixed,
                                // default and sale prices and the period start and end.
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "FixedPrice")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_FixedPrice = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "DefaultPrice")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_DefaultPrice = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "SalePrice")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_SalePrice = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "PeriodStart")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_PeriodStart = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "PeriodEnd")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_PeriodEnd = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "PriceLabel" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Point's Amount and Times become the two point text boxes in the
                            // detail pane.
                            if (objXmlTextReader.Name == "Point")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Amount")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Point_Amount = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Times")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Point_Times = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Point" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Consumes Shipping up to its closing tag; its Code and Name are read
                            // here, so they never reach the top-level Code and Name checks.
                            if (objXmlTextReader.Name == "Shipping")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Code")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Shipping_Code = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Name")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Shipping_Name = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Shipping" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // JanCode, Model and IsbnCode are not guarded by
                            // blnReplaceProductName, so a later element with the same name in the
                            // Hit would overwrite them.
                            if (objXmlTextReader.Name == "JanCode")
                            {
                                strHitValue = objXmlTextReader.ReadString();
                                newListViewItem.JanCode = strHitValue;
                            }
                            if (objXmlTextReader.Name == "Model")
                            {
                                strHitValue = objXmlTextReader.ReadString();
                                newListViewItem.Model = strHitValue;
                            }
                            if (objXmlTextReader.Name == "IsbnCode")
                            {
                                strHitValue = objXmlTextReader.ReadString();
                                newListViewItem.IsbnCode = strHitValue;
                            }
                            // Consumes the whole Store element here, so the store's own Id, Name,
                            // Url and Image never reach the top-level checks; this keeps the store
                            // image out of Image_Medium_Url.
                            if (objXmlTextReader.Name == "Store")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Id")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Store_ID = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Name")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        // Subitem 2 fills the store column of the row.
                                        objListViewItem.SubItems[2].Text = strHitValue;
                                        newListViewItem.Store_Name = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Url")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Store_URL = strHitValue;
                                    }
                                    // Payment is skipped entirely: the loop reads past its
                                    // children without storing anything until its closing tag.
                                    if (objXmlTextReader.Name == "Payment")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Payment" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    if (objXmlTextReader.Name == "IsBestStore")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Store_IsBestStore = strHitValue;
                                    }
                                    // Store rating Rate and Count are stored per item; Rating is
                                    // read fully before the Store loop continues.
                                    if (objXmlTextReader.Name == "Rating")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Rate")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Ratings_Rate = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Count")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Ratings_Count = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Rating" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // The store's own Image; its Medium URL is what the store
                                    // picture box loads when the row is selected.
                                    if (objXmlTextReader.Name == "Image")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Id")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Image_ID = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Medium")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Image_Medium = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Image" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // Same-day delivery areas, deadline and conditions are stored
                                    // as received and not displayed by this form.
                                    if (objXmlTextReader.Name == "SameDayDelivery")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Areas")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_SameDayDelivery_Areas = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Deadline")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_SameDayDelivery_Deadline = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Conditions")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_SameDayDelivery_Conditions = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "SameDayDelivery" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // Express delivery fields are handled the same way as same-day
                                    // delivery and are not displayed either.
                                    if (objXmlTextReader.Name == "ExpressDelivery")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Areas")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_ExpressDelivery_Areas = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Deadline")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_ExpressDelivery_Deadline = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Conditions")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_ExpressDelivery_Conditions = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "ExpressDelivery" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // Ends the Store loop at its closing tag; the Hit loop then
                                    // reads the next node after it.
                                    if (objXmlTextReader.Name == "Store" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                        } while ((objXmlTextReader.Name != "Hit") || objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement);

                        // The row and its detail record are added together only after the whole
                        // Hit was read, keeping the two lists the same length and order.
                        listView1.Items.Add(objListViewItem);
                        ShoppingListViewItemList.Add(newListViewItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Download or parse errors only show a message; rows from complete Hits read
                // before the failure stay in both lists, and a Hit being read when it failed is
                // added to neither.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (objXmlTextReader != null)
                {
                    // Closing releases the stream and connection on success and failure alike.
                    objXmlTextReader.Close();
                }
            }
        }

        /// <summary>
        /// Copies the selected row's detail record into the detail pane. The record is found by the
        /// row's index, which works only because both searches add to listView1 and
        /// ShoppingListViewItemList in the same order and every clear empties both.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires for the row being deselected, with IsSelected false; only
            // selection refreshes the pane, so the previously shown values stay until another row
            // is selected.
            if (e.IsSelected)
            {
                //リストビューアクション
                DescriptiontextBox1.Text = ShoppingListViewItemList[listView1.SelectedIndices[0]].Description;
                // Setting ImageLocation makes the picture box load the product's medium image from
                // that URL.
                pictureBox2.ImageLocation = ShoppingListViewItemList[listView1.SelectedIndices[0]].Image_Medium_Url;
                NametextBox1.Text = ShoppingListViewItemList[listView1.SelectedIndices[0]].Name;
                // Only JPY gets the yen suffix here; any other currency is shown as the bare
                // number, for example "価格：1980円" versus "価格：10".
                PricetextBox1.Text = "価格："
                    + ShoppingListViewItemList[listView1.SelectedIndices[0]].Price;
                if (ShoppingListViewItemList[listView1.SelectedIndices[0]].Price_Currency == "JPY")
                {
                    PricetextBox1.Text = PricetextBox1.Text + "円";
                }
                // Only "instock" and "outofstock" change the stock text; any other value leaves
                // whatever text was there before.
                if (ShoppingListViewItemList[listView1.SelectedIndices[0]].Availability == "instock")
                {
                    StocktextBox1.Text = "在庫あり";
                }
                else if (ShoppingListViewItemList[listView1.SelectedIndices[0]].Availability == "outofstock")
                {
                    StocktextBox1.Text = "在庫なし";
                }

                // A rate of exactly "0.00" is shown as unrated; any other string, including an
                // empty one, is shown after the prefix as received.
                if (ShoppingListViewItemList[listView1.SelectedIndices[0]].Review_Rate == "0.00")
                {
                    ReviewRatetextBox1.Text="総合評価："+ "未評価";
                }
                else
                {
                    ReviewRatetextBox1.Text = "総合評価：" + ShoppingListViewItemList[listView1.SelectedIndices[0]].Review_Rate;
                }
                // JAN, model and ISBN are shown with their prefixes even when empty, leaving only
                // the prefix text.
                JanCodetextBox1.Text = "JANコード：" + ShoppingListViewItemList[listView1.SelectedIndices[0]].JanCode;
                ModeltextBox1.Text="型番："+ ShoppingListViewItemList[listView1.SelectedIndices[0]].Model;
                ISBNtextBox1.Text = "ISBNコード：" + ShoppingListViewItemList[listView1.SelectedIndices[0]].IsbnCode;
                // For example, an Amount of "19" and Times of "1" show as "19ポイント獲得" and "ポイント1倍".
                PointAmounttextBox1.Text = ShoppingListViewItemList[listView1.SelectedIndices[0]].Point_Amount + "ポイント獲得";
                PointTimestextBox1.Text = "ポイント"+ShoppingListViewItemList[listView1.SelectedIndices[0]].Point_Times+"倍";
                StoreNametextBox1.Text = "ストア：" + ShoppingListViewItemList[listView1.SelectedIndices[0]].Store_Name;
                StoreIDtextBox1.Text = "ストアID：" + ShoppingListViewItemList[listView1.SelectedIndices[0]].Store_ID;
                // Loads the store's medium image from the Store/Image element of this Hit.
                StoreImagepictureBox1.ImageLocation = ShoppingListViewItemList[listView1.SelectedIndices[0]].Store_Image_Medium;
                pictureBox1.ImageLocation = "";
                // pictureBox1 is hidden by the designer settings, so this image loads without
                // being shown on the form.
                pictureBox1.ImageLocation = strAffGifURL;
                // The headline is set last, with the other top-level text fields of the record.
                HeadlinetextBox1.Text = ShoppingListViewItemList[listView1.SelectedIndices[0]].Headline;
            }
        }

        /// <summary>
        /// Opens the selected item's page. Nothing happens when no row is selected, the URL is
        /// empty or null, it is not an absolute URI, or its scheme is neither http nor https.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count != 0)
            {
                // A null Url passes this test, but Uri.TryCreate then returns false, so nothing is
                // started.
                if (ShoppingListViewItemList[listView1.SelectedIndices[0]].Url != "")
                {
                    Uri objItemUri;
                    // Only absolute http or https URIs get through, so other schemes such as file
                    // or mailto coming from the response are never started.
                    if (Uri.TryCreate(ShoppingListViewItemList[listView1.SelectedIndices[0]].Url, UriKind.Absolute, out objItemUri)
                        && (objItemUri.Scheme == Uri.UriSchemeHttp || objItemUri.Scheme == Uri.UriSchemeHttps))
                    {
                        // Starts the normalized absolute URI, not the raw string from the
                        // response.
                        System.Diagnostics.Process.Start(objItemUri.AbsoluteUri);
                    }
                }
            }
        }

        /// <summary>
        /// Pressing Enter in the search box runs the keyword search for page 1, the same as
        /// button1_Click; the page control's value is left unchanged.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddSearchedKeywordItemsToListView(SearchtextBox1.Text, "1");
            }
        }

        /// <summary>
        /// Every click empties the search box, including a keyword the user already typed.
        /// </summary>
        private void SearchtextBox1_Click(object sender, EventArgs e)
        {
            SearchtextBox1.Text = "";
        }

        /// <summary>
        /// An empty box gets the hint text back when focus leaves; if that text is then searched,
        /// it is sent as the keyword.
        /// </summary>
        private void SearchtextBox1_Leave(object sender, EventArgs e)
        {
            if (SearchtextBox1.Text == "")
            {
                SearchtextBox1.Text = "検索商品キーワード入力";
            }
        }

        /// <summary>
        /// Runs the keyword search for page 1 with whatever text is in the search box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            AddSearchedKeywordItemsToListView(SearchtextBox1.Text, "1");
        }

        // キーワードに該当する商品をリストビューに追加
        private void AddSearchedKeywordItemsToListView(string strSearchKeyword, string strPageNumber)
        {
            // An empty or null keyword returns before anything is cleared, so the current list
            // stays as it is; this is also where paging ends up before any search has run.
            if (strSearchKeyword == "" || strSearchKeyword == null)
            {
                return;
            }

            // Storing the keyword makes it the current search, so paging and sort changes re-run
            // this keyword search until a category search sets it back to "".
            strCurrentSearchKeyword = strSearchKeyword;
            // Unlike the category search, this method clears both lists itself, keeping them empty
            // together before new rows arrive.
            listView1.Items.Clear();
            ShoppingListViewItemList.Clear();

            byte[] bytKeyword;
            // The keyword is sent as UTF-8 bytes, each written out as a percent-encoded byte
            // below.
            bytKeyword = Encoding.UTF8.GetBytes(strSearchKeyword);

            string strUrlEncodedKeyword = "";
            // Every byte is encoded, letters included: "a" (byte 0x61) becomes "%61", and "あ"
            // (bytes E3 81 82) becomes "%E3%81%82".
            for (int i = 0; i < bytKeyword.Length; i++)
            {
                strUrlEncodedKeyword = strUrlEncodedKeyword
                    + "%" + bytKeyword[i].ToString("X");
            }

            // Page "2" gives (2 - 1) * 50 = 50; int.Parse runs outside the try, so a non-numeric
            // page string throws to the caller.
            int intOffsetPageStartNumber = (int.Parse(strPageNumber) - 1) * 50;
            intCurrentDisplayOffset = intOffsetPageStartNumber;
            strCurrentDisplayOffsetPage = strPageNumber;

            //  / v1 /  itemSearch ?[パラメータ名１=値１][&パラメータ名２=値２] ・・・

            string strSearchKeywordCategoryIdUrl = YAHOO_SHOPPING_ITEM_SEARCH_URL + YAHOO_SHOPPING_APPID
                + "&category_id=" +strCurrentSearchCategoryId
                + "&query=" + strUrlEncodedKeyword
                + strAffURL + MAX_HITS_NUMBER + "&offset=" + intOffsetPageStartNumber
                +"&sort=" + strCurrentSortOrder;

            // The request built above is scoped by strCurrentSearchCategoryId, the category last
            // selected or searched; while that field is still null the category_id parameter goes
            // out empty.
            string strResult = "";

            // Declared outside the try so the finally block can close it whatever fails.
            System.Xml.XmlTextReader objXmlTextReader = null;
            try
            {
                // The download and parsing start when Read is first called in the loop below, not
                // when the reader is created.
                objXmlTextReader = new System.Xml.XmlTextReader(strSearchKeywordCategoryIdUrl);
                objXmlTextReader.DtdProcessing = System.Xml.DtdProcessing.Ignore;

                ListViewItem objListViewItem;

                // Parsing below matches the category search element by element; a change to the
                // response handling has to be made in both methods to keep the detail records
                // alike.
                while (objXmlTextReader.Read())
                {
                    // Skips whitespace and similar nodes so the checks below see element or text
                    // nodes.
                    objXmlTextReader.MoveToContent();
                    // The ResultSet counts update the status strip and the two count text boxes,
                    // as in the category search.
                    if (objXmlTextReader.Name == "ResultSet" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (objXmlTextReader.HasAttributes)
                        {
                            for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                            {
                                objXmlTextReader.MoveToAttribute(i);
                                if (objXmlTextReader.Name == "totalResultsAvailable")
                                {
                                    totalAvailabletoolStripStatusLabel1.Text = "Available:" + objXmlTextReader.Value;
                                    Convert.ToInt32(objXmlTextReader.Value);
                                    TotalCountlabel1.Text = "該当件数:" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                                if (objXmlTextReader.Name == "totalResultsReturned")
                                {
                                    totalReturnedtoolStripStatusLabel2.Text = "Returned:" + objXmlTextReader.Value;
                                    Convert.ToInt32(objXmlTextReader.Value);
                                    DisplayCountlabel.Text = "表示件数" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                                if (objXmlTextReader.Name == "firstResultPosition")
                                {
                                    firstPositiontoolStripStatusLabel1.Text = "First item position:" + objXmlTextReader.Value;
                                    strResult = objXmlTextReader.Value;
                                }
                            }
                            // Returns from the last attribute to the ResultSet element before the
                            // next Name checks.
                            objXmlTextReader.MoveToElement();

                        }
                    }
                    // 検索結果を個数を取得した時点で終了します
                    if (objXmlTextReader.Name == "Result" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                    {
                        // Stops reading at the first closing Result tag; later nodes are never
                        // read.
                        break;
                    }
                    // Entered on the opening Hit tag; the do loop below consumes everything up to
                    // the matching closing tag.
                    if (objXmlTextReader.Name == "Hit")
                    {
                        string strHitValue = "";
                        // Fields missing from the Hit keep their default values in the record.
                        ListViewItemDetailStruct newListViewItem = new ListViewItemDetailStruct();

                        // Subitem 0 is the row text; indices 1 and 2 become the price and store
                        // columns below.
                        objListViewItem = new ListViewItem();
                        objListViewItem.SubItems.Add("タイトル");
                        objListViewItem.SubItems.Add("価格");
                        objListViewItem.SubItems.Add("ストア");

                        strResult = strResult + "Hit" + "\r\n";
                        if (objXmlTextReader.HasAttributes)
                        {
                            for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                            {
                                objXmlTextReader.MoveToAttribute(i);
                                if (objXmlTextReader.Name == "index")
                                {
                                    strResult = strResult + "index=" + objXmlTextReader.Value + "\r\n";
                                }
                            }
                        }
                        // After ProductId is read, later elements in this Hit with the guarded
                        // top-level names no longer overwrite the item's values.
                        bool blnReplaceProductName = true;
                        do
                        {
                            // One node per pass; nested loops below consume whole subelements
                            // before the checks continue.
                            objXmlTextReader.Read();
                            if (objXmlTextReader.Name == "Name")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Name = strHitValue;
                                    // Fills the Title column with the product name.
                                    objListViewItem.SubItems[0].Text = strHitValue;
                                    strResult = strResult + "Name:" + strHitValue + "\r\n";
                                }
                            }
                            if (objXmlTextReader.Name == "Description")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Description = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Headline")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Headline = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Url")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Url = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Availability")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Availability = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Code")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Code = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "Condition")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.Condition = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "PersonId")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.PersonId = strHitValue;
                                }
                            }
                            if (objXmlTextReader.Name == "ProductId")
                            {
                                if (blnReplaceProductName)
                                {
                                    strHitValue = objXmlTextReader.ReadString();
                                    newListViewItem.ProductId = strHitValue;
                                    // From here on the guarded top-level fields of this item are
                                    // fixed.
                                    blnReplaceProductName = false;
                                }
                            }
                            // Consumes the item's Image element; Medium becomes the detail picture
                            // URL.
                            if (objXmlTextReader.Name == "Image")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Small")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Image_Small_Url = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Medium")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Image_Medium_Url = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Image" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Consumes Review to its closing tag, so its Url cannot replace the
                            // item's Url.
                            if (objXmlTextReader.Name == "Review")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Rate")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Review_Rate = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Count")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Review_Count = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Url")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Review_Url = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Review" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // The currency attribute is read before the price text because the
                            // column suffix depends on it.
                            if (objXmlTextReader.Name == "Price")
                            {
                                if (objXmlTextReader.HasAttributes)
                                {
                                    for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                                    {
                                        objXmlTextReader.MoveToAttribute(i);
                                        if (objXmlTextReader.Name == "currency")
                                        {
                                            strHitValue = objXmlTextReader.Value;
                                            strResult += "currency=" + strHitValue + "\r\n";

                                            newListViewItem.Price_Currency = strHitValue;
                                        }
                                    }
                                }
                                strHitValue = objXmlTextReader.ReadString();
                                objListViewItem.SubItems[1].Text = strHitValue;

                                // "JPY" gives a suffix of 円, for example "1980円"; any other code
                                // is appended as is.
                                if (newListViewItem.Price_Currency == "JPY")
                                {
                                    objListViewItem.SubItems[1].Text = objListViewItem.SubItems[1].Text + "円";
                                }
                                else
                                {
                                    objListViewItem.SubItems[1].Text = objListViewItem.SubItems[1].Text + newListViewItem.Price_Currency;
                                }
                                newListViewItem.Price = strHitValue;

                            }
                            // Price label attributes and children are stored but not displayed.
                            if (objXmlTextReader.Name == "PriceLabel")
                            {
                                if (objXmlTextReader.HasAttributes)
                                {
                                    for (int i = 0; i < objXmlTextReader.AttributeCount; i++)
                                    {
                                        objXmlTextReader.MoveToAttribute(i);
                                        if (objXmlTextReader.Name == "taxIncluded")
                                        {
                                            strHitValue = objXmlTextReader.Value;
                                            strResult = strResult + "taxIncluded=" + strHitValue + "\r\n";
                                            newListViewItem.PriceLabel_TaxIncluded = strHitValue;
                                        }
                                    }
                                }
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "FixedPrice")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_FixedPrice = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "DefaultPrice")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_DefaultPrice = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "SalePrice")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_SalePrice = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "PeriodStart")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_PeriodStart = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "PeriodEnd")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.PriceLabel_PeriodEnd = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "PriceLabel" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Point values feed the two point boxes in the detail pane.
                            if (objXmlTextReader.Name == "Point")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Amount")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Point_Amount = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Times")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Point_Times = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Point" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Shipping's Code and Name are consumed here, so they do not reach the
                            // top-level checks.
                            if (objXmlTextReader.Name == "Shipping")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Code")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Shipping_Code = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Name")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Shipping_Name = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Shipping" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                            // These three are not guarded by blnReplaceProductName, so a later
                            // element with the same name overwrites them.
                            if (objXmlTextReader.Name == "JanCode")
                            {
                                strHitValue = objXmlTextReader.ReadString();
                                newListViewItem.JanCode = strHitValue;
                            }
                            if (objXmlTextReader.Name == "Model")
                            {
                                strHitValue = objXmlTextReader.ReadString();
                                newListViewItem.Model = strHitValue;
                            }
                            if (objXmlTextReader.Name == "IsbnCode")
                            {
                                strHitValue = objXmlTextReader.ReadString();
                                newListViewItem.IsbnCode = strHitValue;
                            }
                            // Consumes the Store element completely, so store Id, Name, Url and
                            // Image stay out of the top-level checks.
                            if (objXmlTextReader.Name == "Store")
                            {
                                while (objXmlTextReader.Read())
                                {
                                    if (objXmlTextReader.Name == "Id")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Store_ID = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Name")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        // Fills the store column.
                                        objListViewItem.SubItems[2].Text = strHitValue;
                                        newListViewItem.Store_Name = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Url")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Store_URL = strHitValue;
                                    }
                                    // Payment's contents are read past without being stored.
                                    if (objXmlTextReader.Name == "Payment")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Payment" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    if (objXmlTextReader.Name == "IsBestStore")
                                    {
                                        strHitValue = objXmlTextReader.ReadString();
                                        newListViewItem.Store_IsBestStore = strHitValue;
                                    }
                                    if (objXmlTextReader.Name == "Rating")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Rate")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Ratings_Rate = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Count")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Ratings_Count = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Rating" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // The store's Image; its Medium URL is loaded into the store
                                    // picture box on selection.
                                    if (objXmlTextReader.Name == "Image")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Id")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Image_ID = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Medium")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_Image_Medium = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Image" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    if (objXmlTextReader.Name == "SameDayDelivery")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Areas")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_SameDayDelivery_Areas = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Deadline")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_SameDayDelivery_Deadline = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Conditions")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_SameDayDelivery_Conditions = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "SameDayDelivery" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    if (objXmlTextReader.Name == "ExpressDelivery")
                                    {
                                        while (objXmlTextReader.Read())
                                        {
                                            if (objXmlTextReader.Name == "Areas")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_ExpressDelivery_Areas = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Deadline")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_ExpressDelivery_Deadline = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "Conditions")
                                            {
                                                strHitValue = objXmlTextReader.ReadString();
                                                newListViewItem.Store_ExpressDelivery_Conditions = strHitValue;
                                            }
                                            if (objXmlTextReader.Name == "ExpressDelivery" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // Ends the Store loop at its closing tag.
                                    if (objXmlTextReader.Name == "Store" && objXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    {
                                        break;
                                    }
                                }
                            }
                        } while ((objXmlTextReader.Name != "Hit") || objXmlTextReader.NodeType != System.Xml.XmlNodeType.EndElement);

                        // The row and its record are added together after a complete Hit, keeping
                        // indices aligned for the selection handler.
                        listView1.Items.Add(objListViewItem);
                        ShoppingListViewItemList.Add(newListViewItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors only show a message; rows from complete Hits read before the failure
                // remain in both lists.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (objXmlTextReader != null)
                {
                    // Closing releases the stream and connection on success and failure alike.
                    objXmlTextReader.Close();
                }
            }

        }

        /// <summary>
        /// Re-runs the current search for the page now shown in numericUpDown1, whose designer
        /// range is 1 to 1,000,000; it also runs when treeView1_AfterSelect sets the value back to
        /// 1.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Clears both lists together because AddSearchedCategoryItemsToListView only appends.
            listView1.Items.Clear();
            ShoppingListViewItemList.Clear();

            // A non-empty keyword wins over the category; before any search the keyword is null,
            // which also takes this branch and returns at the keyword method's null check.
            if (strCurrentSearchKeyword != "")
            {
                // Decimal.ToString on a whole page value gives digits only, for example "3", which
                // the search's int.Parse turns into offset 100.
                AddSearchedKeywordItemsToListView(strCurrentSearchKeyword, numericUpDown1.Value.ToString());
            }
            else
            {
                // Reached when the last search was a category search, which always set the
                // category id before clearing the keyword.
                if (strCurrentSearchCategoryId != "")
                {
                    AddSearchedCategoryItemsToListView(strCurrentSearchCategoryId, numericUpDown1.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Maps the chosen sort label to the sort parameter value, then reloads the current search
        /// at the page now shown rather than going back to page 1.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The switch matches the combo box text, so the cases must stay identical to the item
            // strings set in the designer.
            switch (comboBox1.Text)
            {
                // "%2B" is the percent-encoded plus sign, so the request carries "+price"; the
                // minus forms are sent as they stand.
                case "安い順":
                    strCurrentSortOrder = "%2Bprice";
                    break;
                case "高い順":
                    strCurrentSortOrder = "-price";
                    break;
                case "売れている順":
                    strCurrentSortOrder = "%2Bsold";
                    break;
                case "レビュー件数の多い順":
                    strCurrentSortOrder = "%2Breview_count";
                    break;
                case "おすすめ順":
                    strCurrentSortOrder = "-score";
                    break;
                // Text matching no case keeps the previous sort order, and the search below still
                // runs with it.
                default:
                    break;
            }
                // Clears both lists together before the search reloads them.
                listView1.Items.Clear();
                ShoppingListViewItemList.Clear();

                // Same choice as in numericUpDown1_ValueChanged: a non-empty or null keyword takes
                // the keyword path, and "" takes the category path.
                if (strCurrentSearchKeyword != "")
                {
                    AddSearchedKeywordItemsToListView(strCurrentSearchKeyword, numericUpDown1.Value.ToString());
                }
                else
                {
                    if (strCurrentSearchCategoryId != "")
                    {
                        AddSearchedCategoryItemsToListView(strCurrentSearchCategoryId, numericUpDown1.Value.ToString());
                    }
                }
            
        }

    }
}
