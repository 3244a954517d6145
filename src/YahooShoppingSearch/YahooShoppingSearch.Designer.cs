namespace YahooShoppingSearch
{
    partial class YahooShoppingSearch
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.totalAvailabletoolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.totalReturnedtoolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.firstPositiontoolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.TotalCountlabel1 = new System.Windows.Forms.TextBox();
            this.DisplayCountlabel = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.NametextBox1 = new System.Windows.Forms.TextBox();
            this.DescriptiontextBox1 = new System.Windows.Forms.TextBox();
            this.SearchtextBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.PricetextBox1 = new System.Windows.Forms.TextBox();
            this.HeadlinetextBox1 = new System.Windows.Forms.TextBox();
            this.StocktextBox1 = new System.Windows.Forms.TextBox();
            this.ReviewRatetextBox1 = new System.Windows.Forms.TextBox();
            this.JanCodetextBox1 = new System.Windows.Forms.TextBox();
            this.ModeltextBox1 = new System.Windows.Forms.TextBox();
            this.ISBNtextBox1 = new System.Windows.Forms.TextBox();
            this.PointAmounttextBox1 = new System.Windows.Forms.TextBox();
            this.PointTimestextBox1 = new System.Windows.Forms.TextBox();
            this.StoreNametextBox1 = new System.Windows.Forms.TextBox();
            this.StoreIDtextBox1 = new System.Windows.Forms.TextBox();
            this.StoreImagepictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.PageCountlabel1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.Sortlabel1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StoreImagepictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.BackColor = System.Drawing.Color.Black;
            this.treeView1.ForeColor = System.Drawing.Color.White;
            this.treeView1.FullRowSelect = true;
            this.treeView1.LineColor = System.Drawing.Color.White;
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(271, 502);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.totalAvailabletoolStripStatusLabel1,
            this.totalReturnedtoolStripStatusLabel2,
            this.firstPositiontoolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1214, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // totalAvailabletoolStripStatusLabel1
            // 
            this.totalAvailabletoolStripStatusLabel1.BackColor = System.Drawing.Color.Black;
            this.totalAvailabletoolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.totalAvailabletoolStripStatusLabel1.Name = "totalAvailabletoolStripStatusLabel1";
            this.totalAvailabletoolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // totalReturnedtoolStripStatusLabel2
            // 
            this.totalReturnedtoolStripStatusLabel2.BackColor = System.Drawing.Color.Black;
            this.totalReturnedtoolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
            this.totalReturnedtoolStripStatusLabel2.Name = "totalReturnedtoolStripStatusLabel2";
            this.totalReturnedtoolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // firstPositiontoolStripStatusLabel1
            // 
            this.firstPositiontoolStripStatusLabel1.BackColor = System.Drawing.Color.Black;
            this.firstPositiontoolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.firstPositiontoolStripStatusLabel1.Name = "firstPositiontoolStripStatusLabel1";
            this.firstPositiontoolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ImageLocation = "http://ad.jp.ap.valuecommerce.com/servlet/gifbanner?sid=YOUR_VC_SID&pid=YOUR_VC_PID";
            this.pictureBox1.Location = new System.Drawing.Point(1008, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 13);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BackColor = System.Drawing.Color.Black;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.ForeColor = System.Drawing.Color.White;
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(287, 359);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(912, 155);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Title";
            this.columnHeader1.Width = 580;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "価格";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ストア";
            this.columnHeader3.Width = 151;
            // 
            // TotalCountlabel1
            // 
            this.TotalCountlabel1.BackColor = System.Drawing.Color.Black;
            this.TotalCountlabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TotalCountlabel1.ForeColor = System.Drawing.Color.White;
            this.TotalCountlabel1.Location = new System.Drawing.Point(638, 333);
            this.TotalCountlabel1.Name = "TotalCountlabel1";
            this.TotalCountlabel1.Size = new System.Drawing.Size(121, 20);
            this.TotalCountlabel1.TabIndex = 5;
            this.TotalCountlabel1.Text = "該当件数";
            // 
            // DisplayCountlabel
            // 
            this.DisplayCountlabel.BackColor = System.Drawing.Color.Black;
            this.DisplayCountlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayCountlabel.ForeColor = System.Drawing.Color.White;
            this.DisplayCountlabel.Location = new System.Drawing.Point(765, 333);
            this.DisplayCountlabel.Name = "DisplayCountlabel";
            this.DisplayCountlabel.Size = new System.Drawing.Size(83, 20);
            this.DisplayCountlabel.TabIndex = 6;
            this.DisplayCountlabel.Text = "表示件数";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(299, 40);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(146, 146);
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;
            // 
            // NametextBox1
            // 
            this.NametextBox1.BackColor = System.Drawing.Color.Black;
            this.NametextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NametextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.NametextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NametextBox1.ForeColor = System.Drawing.Color.White;
            this.NametextBox1.Location = new System.Drawing.Point(464, 35);
            this.NametextBox1.Multiline = true;
            this.NametextBox1.Name = "NametextBox1";
            this.NametextBox1.ReadOnly = true;
            this.NametextBox1.Size = new System.Drawing.Size(566, 55);
            this.NametextBox1.TabIndex = 8;
            // 
            // DescriptiontextBox1
            // 
            this.DescriptiontextBox1.BackColor = System.Drawing.Color.Black;
            this.DescriptiontextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DescriptiontextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DescriptiontextBox1.ForeColor = System.Drawing.Color.White;
            this.DescriptiontextBox1.Location = new System.Drawing.Point(464, 120);
            this.DescriptiontextBox1.Multiline = true;
            this.DescriptiontextBox1.Name = "DescriptiontextBox1";
            this.DescriptiontextBox1.ReadOnly = true;
            this.DescriptiontextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DescriptiontextBox1.Size = new System.Drawing.Size(566, 207);
            this.DescriptiontextBox1.TabIndex = 4;
            // 
            // SearchtextBox1
            // 
            this.SearchtextBox1.Location = new System.Drawing.Point(289, 12);
            this.SearchtextBox1.Name = "SearchtextBox1";
            this.SearchtextBox1.Size = new System.Drawing.Size(274, 20);
            this.SearchtextBox1.TabIndex = 9;
            this.SearchtextBox1.Text = "検索商品キーワード入力";
            this.SearchtextBox1.Click += new System.EventHandler(this.SearchtextBox1_Click);
            this.SearchtextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            this.SearchtextBox1.Leave += new System.EventHandler(this.SearchtextBox1_Leave);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(569, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 21);
            this.button1.TabIndex = 10;
            this.button1.Text = "検索";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PricetextBox1
            // 
            this.PricetextBox1.BackColor = System.Drawing.Color.Black;
            this.PricetextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PricetextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PricetextBox1.ForeColor = System.Drawing.SystemColors.Info;
            this.PricetextBox1.Location = new System.Drawing.Point(287, 192);
            this.PricetextBox1.Name = "PricetextBox1";
            this.PricetextBox1.Size = new System.Drawing.Size(171, 31);
            this.PricetextBox1.TabIndex = 11;
            this.PricetextBox1.Text = "価格：";
            // 
            // HeadlinetextBox1
            // 
            this.HeadlinetextBox1.BackColor = System.Drawing.Color.Black;
            this.HeadlinetextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HeadlinetextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.HeadlinetextBox1.ForeColor = System.Drawing.Color.White;
            this.HeadlinetextBox1.Location = new System.Drawing.Point(464, 94);
            this.HeadlinetextBox1.Name = "HeadlinetextBox1";
            this.HeadlinetextBox1.Size = new System.Drawing.Size(566, 20);
            this.HeadlinetextBox1.TabIndex = 12;
            // 
            // StocktextBox1
            // 
            this.StocktextBox1.BackColor = System.Drawing.Color.Black;
            this.StocktextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StocktextBox1.ForeColor = System.Drawing.Color.White;
            this.StocktextBox1.Location = new System.Drawing.Point(287, 229);
            this.StocktextBox1.Name = "StocktextBox1";
            this.StocktextBox1.Size = new System.Drawing.Size(171, 20);
            this.StocktextBox1.TabIndex = 13;
            this.StocktextBox1.Text = "在庫状況";
            // 
            // ReviewRatetextBox1
            // 
            this.ReviewRatetextBox1.BackColor = System.Drawing.Color.Black;
            this.ReviewRatetextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReviewRatetextBox1.ForeColor = System.Drawing.Color.White;
            this.ReviewRatetextBox1.Location = new System.Drawing.Point(287, 255);
            this.ReviewRatetextBox1.Name = "ReviewRatetextBox1";
            this.ReviewRatetextBox1.Size = new System.Drawing.Size(171, 20);
            this.ReviewRatetextBox1.TabIndex = 14;
            this.ReviewRatetextBox1.Text = "総合評価：";
            // 
            // JanCodetextBox1
            // 
            this.JanCodetextBox1.BackColor = System.Drawing.Color.Black;
            this.JanCodetextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JanCodetextBox1.ForeColor = System.Drawing.Color.White;
            this.JanCodetextBox1.Location = new System.Drawing.Point(287, 281);
            this.JanCodetextBox1.Name = "JanCodetextBox1";
            this.JanCodetextBox1.Size = new System.Drawing.Size(171, 20);
            this.JanCodetextBox1.TabIndex = 15;
            this.JanCodetextBox1.Text = "JANコード：";
            // 
            // ModeltextBox1
            // 
            this.ModeltextBox1.BackColor = System.Drawing.Color.Black;
            this.ModeltextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ModeltextBox1.ForeColor = System.Drawing.Color.White;
            this.ModeltextBox1.Location = new System.Drawing.Point(287, 307);
            this.ModeltextBox1.Name = "ModeltextBox1";
            this.ModeltextBox1.Size = new System.Drawing.Size(171, 20);
            this.ModeltextBox1.TabIndex = 16;
            this.ModeltextBox1.Text = "型番：";
            // 
            // ISBNtextBox1
            // 
            this.ISBNtextBox1.BackColor = System.Drawing.Color.Black;
            this.ISBNtextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ISBNtextBox1.ForeColor = System.Drawing.Color.White;
            this.ISBNtextBox1.Location = new System.Drawing.Point(287, 333);
            this.ISBNtextBox1.Name = "ISBNtextBox1";
            this.ISBNtextBox1.Size = new System.Drawing.Size(171, 20);
            this.ISBNtextBox1.TabIndex = 17;
            this.ISBNtextBox1.Text = "ISBNコード：";
            // 
            // PointAmounttextBox1
            // 
            this.PointAmounttextBox1.BackColor = System.Drawing.Color.Black;
            this.PointAmounttextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PointAmounttextBox1.ForeColor = System.Drawing.Color.White;
            this.PointAmounttextBox1.Location = new System.Drawing.Point(1036, 35);
            this.PointAmounttextBox1.Name = "PointAmounttextBox1";
            this.PointAmounttextBox1.Size = new System.Drawing.Size(119, 20);
            this.PointAmounttextBox1.TabIndex = 18;
            // 
            // PointTimestextBox1
            // 
            this.PointTimestextBox1.BackColor = System.Drawing.Color.Black;
            this.PointTimestextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PointTimestextBox1.ForeColor = System.Drawing.Color.White;
            this.PointTimestextBox1.Location = new System.Drawing.Point(1036, 61);
            this.PointTimestextBox1.Name = "PointTimestextBox1";
            this.PointTimestextBox1.Size = new System.Drawing.Size(119, 20);
            this.PointTimestextBox1.TabIndex = 19;
            // 
            // StoreNametextBox1
            // 
            this.StoreNametextBox1.BackColor = System.Drawing.Color.Black;
            this.StoreNametextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StoreNametextBox1.ForeColor = System.Drawing.Color.White;
            this.StoreNametextBox1.Location = new System.Drawing.Point(1036, 212);
            this.StoreNametextBox1.Multiline = true;
            this.StoreNametextBox1.Name = "StoreNametextBox1";
            this.StoreNametextBox1.Size = new System.Drawing.Size(162, 43);
            this.StoreNametextBox1.TabIndex = 20;
            this.StoreNametextBox1.Text = "ストア：";
            // 
            // StoreIDtextBox1
            // 
            this.StoreIDtextBox1.BackColor = System.Drawing.Color.Black;
            this.StoreIDtextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StoreIDtextBox1.ForeColor = System.Drawing.Color.White;
            this.StoreIDtextBox1.Location = new System.Drawing.Point(1036, 261);
            this.StoreIDtextBox1.Name = "StoreIDtextBox1";
            this.StoreIDtextBox1.Size = new System.Drawing.Size(162, 20);
            this.StoreIDtextBox1.TabIndex = 21;
            this.StoreIDtextBox1.Text = "ストアID：";
            // 
            // StoreImagepictureBox1
            // 
            this.StoreImagepictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StoreImagepictureBox1.Location = new System.Drawing.Point(1036, 120);
            this.StoreImagepictureBox1.Name = "StoreImagepictureBox1";
            this.StoreImagepictureBox1.Size = new System.Drawing.Size(120, 30);
            this.StoreImagepictureBox1.TabIndex = 22;
            this.StoreImagepictureBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1036, 287);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(163, 40);
            this.button2.TabIndex = 23;
            this.button2.Text = "ブラウザで開く";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // PageCountlabel1
            // 
            this.PageCountlabel1.AutoSize = true;
            this.PageCountlabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PageCountlabel1.ForeColor = System.Drawing.Color.White;
            this.PageCountlabel1.Location = new System.Drawing.Point(854, 335);
            this.PageCountlabel1.Name = "PageCountlabel1";
            this.PageCountlabel1.Size = new System.Drawing.Size(63, 15);
            this.PageCountlabel1.TabIndex = 25;
            this.PageCountlabel1.Text = "表示ページ";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BackColor = System.Drawing.Color.Black;
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.ForeColor = System.Drawing.Color.White;
            this.numericUpDown1.Location = new System.Drawing.Point(923, 333);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(48, 20);
            this.numericUpDown1.TabIndex = 24;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox4.ImageLocation = "http://i.yimg.jp/images/yjdn/yjdn_attbtn1_125_17.gif";
            this.pictureBox4.Location = new System.Drawing.Point(12, 520);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(125, 17);
            this.pictureBox4.TabIndex = 32;
            this.pictureBox4.TabStop = false;
            // 
            // Sortlabel1
            // 
            this.Sortlabel1.AutoSize = true;
            this.Sortlabel1.ForeColor = System.Drawing.Color.White;
            this.Sortlabel1.Location = new System.Drawing.Point(461, 337);
            this.Sortlabel1.Name = "Sortlabel1";
            this.Sortlabel1.Size = new System.Drawing.Size(34, 13);
            this.Sortlabel1.TabIndex = 34;
            this.Sortlabel1.Text = "ソート";
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.Black;
            this.comboBox1.ForeColor = System.Drawing.Color.White;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "おすすめ順",
            "売れている順",
            "安い順",
            "高い順",
            "レビュー件数の多い順"});
            this.comboBox1.Location = new System.Drawing.Point(504, 332);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(128, 21);
            this.comboBox1.TabIndex = 33;
            this.comboBox1.Text = "おすすめ順";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // YahooShoppingSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1214, 562);
            this.Controls.Add(this.Sortlabel1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.PageCountlabel1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.StoreImagepictureBox1);
            this.Controls.Add(this.StoreIDtextBox1);
            this.Controls.Add(this.StoreNametextBox1);
            this.Controls.Add(this.PointTimestextBox1);
            this.Controls.Add(this.PointAmounttextBox1);
            this.Controls.Add(this.ISBNtextBox1);
            this.Controls.Add(this.ModeltextBox1);
            this.Controls.Add(this.JanCodetextBox1);
            this.Controls.Add(this.ReviewRatetextBox1);
            this.Controls.Add(this.StocktextBox1);
            this.Controls.Add(this.HeadlinetextBox1);
            this.Controls.Add(this.PricetextBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.SearchtextBox1);
            this.Controls.Add(this.NametextBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.DisplayCountlabel);
            this.Controls.Add(this.TotalCountlabel1);
            this.Controls.Add(this.DescriptiontextBox1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.treeView1);
            this.Name = "YahooShoppingSearch";
            this.Text = "ヤフーショッピングサーチ！";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StoreImagepictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel totalAvailabletoolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel totalReturnedtoolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel firstPositiontoolStripStatusLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox TotalCountlabel1;
        private System.Windows.Forms.TextBox DisplayCountlabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox NametextBox1;
        private System.Windows.Forms.TextBox DescriptiontextBox1;
        private System.Windows.Forms.TextBox SearchtextBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox PricetextBox1;
        private System.Windows.Forms.TextBox HeadlinetextBox1;
        private System.Windows.Forms.TextBox StocktextBox1;
        private System.Windows.Forms.TextBox ReviewRatetextBox1;
        private System.Windows.Forms.TextBox JanCodetextBox1;
        private System.Windows.Forms.TextBox ModeltextBox1;
        private System.Windows.Forms.TextBox ISBNtextBox1;
        private System.Windows.Forms.TextBox PointAmounttextBox1;
        private System.Windows.Forms.TextBox PointTimestextBox1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox StoreNametextBox1;
        private System.Windows.Forms.TextBox StoreIDtextBox1;
        private System.Windows.Forms.PictureBox StoreImagepictureBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label PageCountlabel1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label Sortlabel1;
        private System.Windows.Forms.ComboBox comboBox1;

    }
}
