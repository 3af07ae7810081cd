namespace RakuRev
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は True、破棄しない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AllCopyToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.FindToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.csvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reviewClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ProxyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.countToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.conditionToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.csvToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.urlToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.getreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.ContentNameToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.EvalTotalToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ReviewTotalToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(0, 80);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(809, 465);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyToolStripContextMenuItem,
            this.AllCopyToolStripContextMenuItem,
            this.toolStripSeparator7,
            this.FindToolStripContextMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 76);
            // 
            // CopyToolStripContextMenuItem
            // 
            this.CopyToolStripContextMenuItem.Image = global::RakuRev.Properties.Resources.copy;
            this.CopyToolStripContextMenuItem.Name = "CopyToolStripContextMenuItem";
            this.CopyToolStripContextMenuItem.Size = new System.Drawing.Size(166, 22);
            this.CopyToolStripContextMenuItem.Text = "コピー(&C)";
            this.CopyToolStripContextMenuItem.Click += new System.EventHandler(this.CopyToolStripContextMenuItem_Click);
            // 
            // AllCopyToolStripContextMenuItem
            // 
            this.AllCopyToolStripContextMenuItem.Image = global::RakuRev.Properties.Resources.copy;
            this.AllCopyToolStripContextMenuItem.Name = "AllCopyToolStripContextMenuItem";
            this.AllCopyToolStripContextMenuItem.Size = new System.Drawing.Size(166, 22);
            this.AllCopyToolStripContextMenuItem.Text = "すべてコピー(&A)";
            this.AllCopyToolStripContextMenuItem.Click += new System.EventHandler(this.AllCopyToolStripContextMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(163, 6);
            // 
            // FindToolStripContextMenuItem
            // 
            this.FindToolStripContextMenuItem.Image = global::RakuRev.Properties.Resources.find;
            this.FindToolStripContextMenuItem.Name = "FindToolStripContextMenuItem";
            this.FindToolStripContextMenuItem.Size = new System.Drawing.Size(166, 22);
            this.FindToolStripContextMenuItem.Text = "検索(&F)...";
            this.FindToolStripContextMenuItem.Click += new System.EventHandler(this.FindToolStripContextMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.設定TToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(809, 26);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.csvToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // csvToolStripMenuItem
            // 
            this.csvToolStripMenuItem.Image = global::RakuRev.Properties.Resources.saveToolStripButton;
            this.csvToolStripMenuItem.Name = "csvToolStripMenuItem";
            this.csvToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.csvToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.csvToolStripMenuItem.Text = "CSV形式で保存(&S)...";
            this.csvToolStripMenuItem.Click += new System.EventHandler(this.csvToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.exitToolStripMenuItem.Text = "終了(&X)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.allCopyToolStripMenuItem,
            this.toolStripSeparator6,
            this.findToolStripMenuItem});
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.編集EToolStripMenuItem.Text = "編集(&E)";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::RakuRev.Properties.Resources.copy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copyToolStripMenuItem.Text = "コピー(&C)";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // allCopyToolStripMenuItem
            // 
            this.allCopyToolStripMenuItem.Image = global::RakuRev.Properties.Resources.copy;
            this.allCopyToolStripMenuItem.Name = "allCopyToolStripMenuItem";
            this.allCopyToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.allCopyToolStripMenuItem.Text = "すべてコピー(&A)";
            this.allCopyToolStripMenuItem.Click += new System.EventHandler(this.allCopyToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(172, 6);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = global::RakuRev.Properties.Resources.find;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.findToolStripMenuItem.Text = "検索(&F)...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // 設定TToolStripMenuItem
            // 
            this.設定TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OptionToolStripMenuItem,
            this.reviewClearToolStripMenuItem,
            this.toolStripSeparator5,
            this.ProxyToolStripMenuItem});
            this.設定TToolStripMenuItem.Name = "設定TToolStripMenuItem";
            this.設定TToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.設定TToolStripMenuItem.Text = "設定(&S)";
            // 
            // OptionToolStripMenuItem
            // 
            this.OptionToolStripMenuItem.Image = global::RakuRev.Properties.Resources.ConditionIcon;
            this.OptionToolStripMenuItem.Name = "OptionToolStripMenuItem";
            this.OptionToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.OptionToolStripMenuItem.Text = "レビュー取得条件(&C)...";
            this.OptionToolStripMenuItem.Click += new System.EventHandler(this.OptionToolStripMenuItem_Click);
            // 
            // reviewClearToolStripMenuItem
            // 
            this.reviewClearToolStripMenuItem.Checked = true;
            this.reviewClearToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reviewClearToolStripMenuItem.Name = "reviewClearToolStripMenuItem";
            this.reviewClearToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.reviewClearToolStripMenuItem.Text = "レビュー取得時に結果をクリア(&D)";
            this.reviewClearToolStripMenuItem.Click += new System.EventHandler(this.reviewClearToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(270, 6);
            // 
            // ProxyToolStripMenuItem
            // 
            this.ProxyToolStripMenuItem.Checked = true;
            this.ProxyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ProxyToolStripMenuItem.Name = "ProxyToolStripMenuItem";
            this.ProxyToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.ProxyToolStripMenuItem.Text = "IEのプロキシサーバー設定を使用(&P)";
            this.ProxyToolStripMenuItem.Click += new System.EventHandler(this.ProxyToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.aboutToolStripMenuItem.Text = "バージョン情報(&A)";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.countToolStripStatusLabel,
            this.conditionToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 543);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(809, 27);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // countToolStripStatusLabel
            // 
            this.countToolStripStatusLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 2);
            this.countToolStripStatusLabel.Name = "countToolStripStatusLabel";
            this.countToolStripStatusLabel.Size = new System.Drawing.Size(123, 22);
            this.countToolStripStatusLabel.Text = "レビュー取得数：0件";
            // 
            // conditionToolStripStatusLabel
            // 
            this.conditionToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.conditionToolStripStatusLabel.Image = global::RakuRev.Properties.Resources.ConditionIcon;
            this.conditionToolStripStatusLabel.Name = "conditionToolStripStatusLabel";
            this.conditionToolStripStatusLabel.Size = new System.Drawing.Size(88, 22);
            this.conditionToolStripStatusLabel.Text = "取得条件：";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.csvToolStripButton,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.urlToolStripComboBox,
            this.getreviewToolStripButton,
            this.toolStripSeparator4,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(809, 26);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // csvToolStripButton
            // 
            this.csvToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.csvToolStripButton.Image = global::RakuRev.Properties.Resources.saveToolStripButton;
            this.csvToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.csvToolStripButton.Name = "csvToolStripButton";
            this.csvToolStripButton.Size = new System.Drawing.Size(23, 23);
            this.csvToolStripButton.Text = "CSV形式で保存";
            this.csvToolStripButton.Click += new System.EventHandler(this.csvToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(37, 23);
            this.toolStripLabel1.Text = "URL:";
            // 
            // urlToolStripComboBox
            // 
            this.urlToolStripComboBox.DropDownWidth = 400;
            this.urlToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.urlToolStripComboBox.Name = "urlToolStripComboBox";
            this.urlToolStripComboBox.Size = new System.Drawing.Size(500, 26);
            this.urlToolStripComboBox.Enter += new System.EventHandler(this.urlToolStripComboBox_Enter);
            this.urlToolStripComboBox.Leave += new System.EventHandler(this.urlToolStripComboBox_Leave);
            this.urlToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.urlToolStripComboBox_KeyDown);
            // 
            // getreviewToolStripButton
            // 
            this.getreviewToolStripButton.Image = global::RakuRev.Properties.Resources.searchToolStripMenuItem;
            this.getreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.getreviewToolStripButton.Name = "getreviewToolStripButton";
            this.getreviewToolStripButton.Size = new System.Drawing.Size(100, 23);
            this.getreviewToolStripButton.Text = "レビュー取得";
            this.getreviewToolStripButton.Click += new System.EventHandler(this.getreviewToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::RakuRev.Properties.Resources.web;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(100, 23);
            this.toolStripButton1.Text = "ページを開く";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContentNameToolStripLabel,
            this.toolStripSeparator2,
            this.EvalTotalToolStripLabel,
            this.toolStripSeparator3,
            this.ReviewTotalToolStripLabel});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 52);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(809, 23);
            this.toolStrip2.TabIndex = 14;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // ContentNameToolStripLabel
            // 
            this.ContentNameToolStripLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ContentNameToolStripLabel.ForeColor = System.Drawing.Color.Blue;
            this.ContentNameToolStripLabel.IsLink = true;
            this.ContentNameToolStripLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ContentNameToolStripLabel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.ContentNameToolStripLabel.Name = "ContentNameToolStripLabel";
            this.ContentNameToolStripLabel.Size = new System.Drawing.Size(100, 18);
            this.ContentNameToolStripLabel.Text = "店舗名 or 商品名";
            this.ContentNameToolStripLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ContentNameToolStripLabel.Click += new System.EventHandler(this.ContentNameToolStripLabel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // EvalTotalToolStripLabel
            // 
            this.EvalTotalToolStripLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.EvalTotalToolStripLabel.Name = "EvalTotalToolStripLabel";
            this.EvalTotalToolStripLabel.Size = new System.Drawing.Size(163, 18);
            this.EvalTotalToolStripLabel.Text = "総合評価：★★★★★(5.00)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // ReviewTotalToolStripLabel
            // 
            this.ReviewTotalToolStripLabel.Name = "ReviewTotalToolStripLabel";
            this.ReviewTotalToolStripLabel.Size = new System.Drawing.Size(132, 18);
            this.ReviewTotalToolStripLabel.Text = "レビュー総数：0000件";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 570);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "らくれびゅ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem csvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel countToolStripStatusLabel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton csvToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton getreviewToolStripButton;
        private System.Windows.Forms.ToolStripComboBox urlToolStripComboBox;
        private System.Windows.Forms.ToolStripMenuItem 設定TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reviewClearToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.ToolStripMenuItem allCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel conditionToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AllCopyToolStripContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FindToolStripContextMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel ContentNameToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel EvalTotalToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel ReviewTotalToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem ProxyToolStripMenuItem;
    }
}
