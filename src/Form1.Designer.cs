namespace WindowsApplication1
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSplit1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrintSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOperate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuJump = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFontMain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFontPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFontSub = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFontColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFontColorMain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFontColorPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFontColorSub = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMargin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLineMargin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPageOff = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNoCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuOperate,
            this.menuOption});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuReOpen,
            this.menuSplit1,
            this.menuPrintPreview,
            this.menuPrintSetting,
            this.menuPrint,
            this.toolStripMenuItem4,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(85, 22);
            this.menuFile.Text = "ファイル(&F)";
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(234, 22);
            this.menuOpen.Text = "開く(&O)...               Ctrl+O";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuReOpen
            // 
            this.menuReOpen.Name = "menuReOpen";
            this.menuReOpen.Size = new System.Drawing.Size(234, 22);
            this.menuReOpen.Text = "更新(&A)                     F5";
            this.menuReOpen.Click += new System.EventHandler(this.menuReOpen_Click);
            // 
            // menuSplit1
            // 
            this.menuSplit1.Name = "menuSplit1";
            this.menuSplit1.Size = new System.Drawing.Size(231, 6);
            // 
            // menuPrintPreview
            // 
            this.menuPrintPreview.Name = "menuPrintPreview";
            this.menuPrintPreview.Size = new System.Drawing.Size(234, 22);
            this.menuPrintPreview.Text = "印刷プレビュー(&V)";
            this.menuPrintPreview.Click += new System.EventHandler(this.menuPrintPreview_Click);
            // 
            // menuPrintSetting
            // 
            this.menuPrintSetting.Name = "menuPrintSetting";
            this.menuPrintSetting.Size = new System.Drawing.Size(234, 22);
            this.menuPrintSetting.Text = "ページ設定(&U)...";
            this.menuPrintSetting.Click += new System.EventHandler(this.menuPrintSetting_Click);
            // 
            // menuPrint
            // 
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(234, 22);
            this.menuPrint.Text = "印刷(&P)...                Ctrl+P";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(231, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(234, 22);
            this.menuExit.Text = "終了(&X)                   Alt+F4";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuOperate
            // 
            this.menuOperate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuJump});
            this.menuOperate.Name = "menuOperate";
            this.menuOperate.Size = new System.Drawing.Size(62, 22);
            this.menuOperate.Text = "操作(&S)";
            // 
            // menuJump
            // 
            this.menuJump.Name = "menuJump";
            this.menuJump.Size = new System.Drawing.Size(243, 22);
            this.menuJump.Text = "ページジャンプ(&J)        Ctrl+J";
            this.menuJump.Click += new System.EventHandler(this.menuJump_Click);
            // 
            // menuOption
            // 
            this.menuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFont,
            this.menuFontColor,
            this.toolStripMenuItem1,
            this.menuBackColor,
            this.menuMargin,
            this.menuLineMargin,
            this.menuPoint,
            this.toolStripMenuItem3,
            this.menuLine,
            this.menuWord,
            this.toolStripMenuItem2,
            this.menuPageOff,
            this.menuNoCommand});
            this.menuOption.Name = "menuOption";
            this.menuOption.Size = new System.Drawing.Size(63, 22);
            this.menuOption.Text = "設定(&O)";
            // 
            // menuFont
            // 
            this.menuFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFontMain,
            this.menuFontPage,
            this.menuFontSub});
            this.menuFont.Name = "menuFont";
            this.menuFont.Size = new System.Drawing.Size(227, 22);
            this.menuFont.Text = "フォント(&F)";
            // 
            // menuFontMain
            // 
            this.menuFontMain.Name = "menuFontMain";
            this.menuFontMain.Size = new System.Drawing.Size(166, 22);
            this.menuFontMain.Text = "メイン(&M)";
            this.menuFontMain.Click += new System.EventHandler(this.menuFontMain_Click);
            // 
            // menuFontPage
            // 
            this.menuFontPage.Name = "menuFontPage";
            this.menuFontPage.Size = new System.Drawing.Size(166, 22);
            this.menuFontPage.Text = "ページ数(&P)";
            this.menuFontPage.Click += new System.EventHandler(this.menuFontPage_Click);
            // 
            // menuFontSub
            // 
            this.menuFontSub.Name = "menuFontSub";
            this.menuFontSub.Size = new System.Drawing.Size(166, 22);
            this.menuFontSub.Text = "サブタイトル(&S)";
            this.menuFontSub.Click += new System.EventHandler(this.menuFontSub_Click);
            // 
            // menuFontColor
            // 
            this.menuFontColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFontColorMain,
            this.menuFontColorPage,
            this.menuFontColorSub});
            this.menuFontColor.Name = "menuFontColor";
            this.menuFontColor.Size = new System.Drawing.Size(227, 22);
            this.menuFontColor.Text = "フォントカラー(&G)";
            // 
            // menuFontColorMain
            // 
            this.menuFontColorMain.Name = "menuFontColorMain";
            this.menuFontColorMain.Size = new System.Drawing.Size(166, 22);
            this.menuFontColorMain.Text = "メイン(&M)";
            this.menuFontColorMain.Click += new System.EventHandler(this.menuFontColorMain_Click);
            // 
            // menuFontColorPage
            // 
            this.menuFontColorPage.Name = "menuFontColorPage";
            this.menuFontColorPage.Size = new System.Drawing.Size(166, 22);
            this.menuFontColorPage.Text = "ページ数(&P)";
            this.menuFontColorPage.Click += new System.EventHandler(this.menuFontColorPage_Click);
            // 
            // menuFontColorSub
            // 
            this.menuFontColorSub.Name = "menuFontColorSub";
            this.menuFontColorSub.Size = new System.Drawing.Size(166, 22);
            this.menuFontColorSub.Text = "サブタイトル(&S)";
            this.menuFontColorSub.Click += new System.EventHandler(this.menuFontColorSub_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
            // 
            // menuBackColor
            // 
            this.menuBackColor.Name = "menuBackColor";
            this.menuBackColor.Size = new System.Drawing.Size(227, 22);
            this.menuBackColor.Text = "背景色(&C)";
            this.menuBackColor.Click += new System.EventHandler(this.menuBackColor_Click);
            // 
            // menuMargin
            // 
            this.menuMargin.Name = "menuMargin";
            this.menuMargin.Size = new System.Drawing.Size(227, 22);
            this.menuMargin.Text = "余白(&M)";
            this.menuMargin.Click += new System.EventHandler(this.menuMargin_Click);
            // 
            // menuLineMargin
            // 
            this.menuLineMargin.Name = "menuLineMargin";
            this.menuLineMargin.Size = new System.Drawing.Size(227, 22);
            this.menuLineMargin.Text = "行間(&B)";
            this.menuLineMargin.Click += new System.EventHandler(this.menuLineMargin_Click);
            // 
            // menuPoint
            // 
            this.menuPoint.Name = "menuPoint";
            this.menuPoint.Size = new System.Drawing.Size(227, 22);
            this.menuPoint.Text = "位置(&P)";
            this.menuPoint.Click += new System.EventHandler(this.menuPoint_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(224, 6);
            // 
            // menuLine
            // 
            this.menuLine.Name = "menuLine";
            this.menuLine.Size = new System.Drawing.Size(227, 22);
            this.menuLine.Text = "1ページの行数(&L)";
            this.menuLine.Click += new System.EventHandler(this.menuLine_Click);
            // 
            // menuWord
            // 
            this.menuWord.Name = "menuWord";
            this.menuWord.Size = new System.Drawing.Size(227, 22);
            this.menuWord.Text = "1行の文字数(&W)";
            this.menuWord.Click += new System.EventHandler(this.menuWord_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(224, 6);
            // 
            // menuPageOff
            // 
            this.menuPageOff.Name = "menuPageOff";
            this.menuPageOff.Size = new System.Drawing.Size(227, 22);
            this.menuPageOff.Text = "ページ数の非表示(&E)";
            this.menuPageOff.Click += new System.EventHandler(this.menuPageOff_Click);
            // 
            // menuNoCommand
            // 
            this.menuNoCommand.Name = "menuNoCommand";
            this.menuNoCommand.Size = new System.Drawing.Size(227, 22);
            this.menuNoCommand.Text = "コマンドを読み込まない(&D)";
            this.menuNoCommand.Click += new System.EventHandler(this.menuNoCommand_Click);
            // 
            // panelRight
            // 
            this.panelRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(255, 26);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(29, 237);
            this.panelRight.TabIndex = 1;
            // 
            // panelLeft
            // 
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(0, 26);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(255, 237);
            this.panelLeft.TabIndex = 2;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 263);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "NovelPainter";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripSeparator menuSplit1;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuOption;
        private System.Windows.Forms.ToolStripMenuItem menuFont;
        private System.Windows.Forms.ToolStripMenuItem menuBackColor;
        private System.Windows.Forms.ToolStripMenuItem menuMargin;
        private System.Windows.Forms.ToolStripMenuItem menuFontMain;
        private System.Windows.Forms.ToolStripMenuItem menuFontPage;
        private System.Windows.Forms.ToolStripMenuItem menuFontSub;
        private System.Windows.Forms.ToolStripMenuItem menuReOpen;
        private System.Windows.Forms.ToolStripMenuItem menuFontColor;
        private System.Windows.Forms.ToolStripMenuItem menuFontColorMain;
        private System.Windows.Forms.ToolStripMenuItem menuFontColorPage;
        private System.Windows.Forms.ToolStripMenuItem menuFontColorSub;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuOperate;
        private System.Windows.Forms.ToolStripMenuItem menuJump;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuNoCommand;
        private System.Windows.Forms.ToolStripMenuItem menuPoint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuLine;
        private System.Windows.Forms.ToolStripMenuItem menuWord;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolStripMenuItem menuPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuPrintSetting;
        private System.Windows.Forms.ToolStripMenuItem menuPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuLineMargin;
        private System.Windows.Forms.ToolStripMenuItem menuPageOff;
    }
}
