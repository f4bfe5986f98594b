/*
 * Shows a loaded text as two facing pages: panelRight draws the page at index readingPage and
 * panelLeft draws readingPage + 1, both through the shared Novel object. readingPage is the
 * central state: mouse clicks, arrow keys and the jump dialog move it, and each handler that
 * changes it then invalidates both panels so their Paint handlers redraw. Opening a file, by
 * dialog or drag and drop, first saves the old file's position with ShioriSet, then loads through
 * novel.LoadFile, restores the new file's position from system.ini and resizes the window to
 * novel.WindowSize. Each setting menu changes a Novel property and then calls menuReOpen_Click, so
 * the file is reloaded and laid out again. Printing sets printingPage, lastPage and printingNumber
 * first, and printDocument1_PrintPage then advances them one printed page per call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

namespace WindowsApplication1
{
    /// <summary>
    /// NovelPainterのメインフォームクラス
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handlers are attached here in addition to the designer's menu handlers; the form's
        /// layout must already exist, so InitializeComponent has to run first.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // panelRight is docked Right and panelLeft fills the rest, so giving the right panel
            // half the client width puts the page border in the middle.
            panelRight.Width = ClientSize.Width / 2;
            panelLeft.MouseDown += new MouseEventHandler(panelLeft_MouseDown);
            panelRight.MouseDown += new MouseEventHandler(panelRight_MouseDown);
            panelRight.Paint += new PaintEventHandler(panelRight_Paint);
            panelLeft.Paint += new PaintEventHandler(panelLeft_Paint);
            this.Resize += new EventHandler(Form1_Resize);
            this.DragEnter += new DragEventHandler(Form1_DragEnter);
            this.DragDrop += new DragEventHandler(Form1_DragDrop);
            this.KeyDown += new KeyEventHandler(Form1_KeyDown);
            this.FormClosing += new FormClosingEventHandler(Form1_FormClosing);
        }

        /// <summary>
        /// Holds the pages, fonts, brushes, margins and layout positions; screen drawing, reloading
        /// and printing all read from this one instance.
        /// </summary>
        private Novel novel = new Novel();
        private string currentFileName;//読み込んでいる.txtファイルのパス
        /// <summary>
        /// Index of the page drawn on the right panel; the left panel shows the following index.
        /// Navigation moves it in steps of two.
        /// </summary>
        private int readingPage;//新しくファイルを読み込む、あるいは一番最初に読み込んだページのインデックス
        private int printingPage;//現在印刷中のページのインデックス
        /// <summary>
        /// Used as an inclusive bound: the print loop continues while printingPage &lt;= lastPage.
        /// </summary>
        private int lastPage;//印刷を終了するページのインデックス
        private int printingNumber;//現在印刷中の部数

        //終了時に読み込んでいるページを指定したパスに書き出し
        private void ShioriSet()
        {
            // With no file loaded nothing is written, so closing before opening anything leaves
            // system.ini untouched.
            if (!String.IsNullOrEmpty(currentFileName))
            {
                bool isExist = false;
                string txt = "";
                // Entries are keyed by file name only, without the folder, so same-named files in
                // different folders share one saved page.
                string fileName = Path.GetFileName(currentFileName);
                // A relative path, resolved against the process's current directory.
                if(File.Exists("system.ini"))
                {
                    using (StreamReader sr = new StreamReader("system.ini"))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Each line is read as name=value, and only the first line whose name
                            // matches is replaced. Example: lines "a.txt=3" and "b.txt=10", with
                            // a.txt open at page 6, become "a.txt=6\nb.txt=10\n".
                            if (!isExist && line.Substring(0, line.IndexOf('=')).Equals(fileName))
                            {
                                line = fileName + "=" + readingPage.ToString();
                                isExist = true;
                            }
                            // The whole file is rebuilt in memory, because it is written back in
                            // one piece below.
                            txt = txt + line + "\n";
                        }
                    }
                }
                if (!isExist)
                {
                    // A file not yet listed is appended as a new entry; other entries are kept.
                    txt = txt + fileName + "=" + readingPage.ToString();
                }
                // StreamWriter overwrites system.ini with the rebuilt text.
                using (StreamWriter sw = new StreamWriter("system.ini"))
                {
                    sw.Write(txt);
                }
            }
        }

        //読み込んだファイルの前回の読み込みページをインデックスとして読み込む
        private void SetReadingPage()
        {
            // Starts from the first page if there is no system.ini or no entry for this file.
            readingPage = 0;
            if (File.Exists("system.ini"))
            {
                using (StreamReader sr = new StreamReader("system.ini"))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Matching on the name plus "=" keeps "a.txt" from matching an entry such
                        // as "a.txt.bak=...".
                        if (line.StartsWith(Path.GetFileName(currentFileName) + "="))
                        {
                            int index = line.IndexOf('=') + 1;
                            // The value is read with int.Parse, which throws on text that is not
                            // an integer.
                            readingPage = int.Parse(line.Substring(index, line.Length - index));
                            break;
                        }
                    }
                }
            }

            // This must run after LoadFile, because it uses the new file's EndPage. Example: a
            // saved 40 with EndPage 30 becomes 29; a saved value equal to EndPage is kept.
            if(readingPage > novel.EndPage)
            {
                readingPage = novel.EndPage - 1;
            }
        }

        //印刷範囲をみてprintingPageとlastPageを設定する
        private void SetPrintPage()
        {
            // Converts the range chosen in the print dialog into page indices for
            // printDocument1_PrintPage.
            if (printDocument1.PrinterSettings.PrintRange == PrintRange.AllPages)
            {
                printingPage = 0;
                // EndPage is used as an inclusive last index, so every page from 0 through EndPage
                // is printed.
                lastPage = novel.EndPage;
            }
            else if (printDocument1.PrinterSettings.PrintRange == PrintRange.CurrentPage)
            {
                // The current spread: with readingPage 4, pages 4 and 5 are printed.
                printingPage = readingPage;
                lastPage = printingPage + 1;
            }
            else if (printDocument1.PrinterSettings.PrintRange == PrintRange.Selection)
            {
                printingPage = readingPage;
                lastPage = printingPage;
            }
            else if (printDocument1.PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                // The dialog's page numbers count from novel.StartPage, so they are shifted to
                // indices. Example: StartPage 1, From 3 and To 5 give indices 2 through 4.
                printingPage = printDocument1.PrinterSettings.FromPage - novel.StartPage;
                lastPage = printDocument1.PrinterSettings.ToPage - novel.StartPage;
            }
            // Resets the copy counter so each page starts its repeats from zero.
            printingNumber = 0;
        }

        //終了時にShioriSet()を呼ぶ
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShioriSet();
        }

        //右側のページを左クリック→2ページ戻る，右クリック→最初のページに戻る
        private void panelRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Goes back one spread only if one exists; at index 0 or 1 the position stays, but
                // both panels are still redrawn.
                if (readingPage >= 2)
                {
                    readingPage -= 2;
                }
                panelRight.Invalidate();
                panelLeft.Invalidate();
            }
            else if (e.Button == MouseButtons.Right)
            {
                readingPage = 0;
                panelLeft.Invalidate();
                panelRight.Invalidate();
            }
        }

        //左側のページを左クリック→2ページ進む，右クリック→最後のページに進む
        private void panelLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Goes forward only while the new index stays within EndPage. Example: with
                // EndPage 10, moving from 8 to 10 is allowed, and at 10 it stops.
                if (novel.EndPage >= readingPage + 2)
                {
                    readingPage += 2;
                }
                panelLeft.Invalidate();
                panelRight.Invalidate();
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Jumps so that the last spread begins one before EndPage.
                readingPage = novel.EndPage - 1;
                panelLeft.Invalidate();
                panelRight.Invalidate();
            }
        }

        //左側のページの常時描画
        private void panelLeft_Paint(object sender, PaintEventArgs e)
        {
            // Before any file is loaded the panels are left blank.
            if (String.IsNullOrEmpty(currentFileName))
            {
                return;
            }
            // Draws on a Graphics made from the panel's window handle rather than on e.Graphics,
            // and disposes it afterwards.
            Graphics g = Graphics.FromHwnd(panelLeft.Handle);
            // The left panel shows the page after the right one, matching the right-to-left order
            // of the spread.
            novel.DrawLeftPage(g, readingPage + 1, panelLeft.Width, panelLeft.Height);
            g.Dispose();
        }

        //右側のページの常時描画
        private void panelRight_Paint(object sender, PaintEventArgs e)
        {
            if (String.IsNullOrEmpty(currentFileName))
            {
                return;
            }
            Graphics g = Graphics.FromHwnd(panelRight.Handle);
            novel.DrawRightPage(g, readingPage, panelLeft.Width, panelLeft.Height);
            g.Dispose();
        }

        //キーで操作
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Applies only when Control is the sole modifier; with Ctrl+Shift the keys fall
            // through to neither branch.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.O)
                {
                    menuOpen_Click(sender, e);
                }
                else if (e.KeyCode == Keys.J)
                {
                    menuJump_Click(sender, e);
                }
                else if (e.KeyCode == Keys.P)
                {
                    menuPrint_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Left)
                {
                    // As with the mouse, Left means forward: Ctrl+Left goes to the last spread and
                    // Ctrl+Right to the first.
                    readingPage = novel.EndPage - 1;
                    panelLeft.Invalidate();
                    panelRight.Invalidate();
                }
                else if (e.KeyCode == Keys.Right)
                {
                    readingPage = 0;
                    panelLeft.Invalidate();
                    panelRight.Invalidate();
                }
            }
            else
            {
                // Plain Left moves forward and Right moves back, with the same bounds as the panel
                // click handlers.
                if (e.KeyCode == Keys.Left && novel.EndPage >= readingPage + 2)
                {
                    readingPage += 2;
                    panelLeft.Invalidate();
                    panelRight.Invalidate();
                }
                else if (e.KeyCode == Keys.Right && readingPage >= 2)
                {
                    readingPage -= 2;
                    panelLeft.Invalidate();
                    panelRight.Invalidate();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    menuReOpen_Click(sender, e);
                }
            }
        }

        //.txt or .nopファイルをD&D
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // Must run before currentFileName is replaced, so the outgoing file's position is
            // saved under its own name.
            ShioriSet();
            // Only the first of several dropped files is opened.
            currentFileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            this.Text = Path.GetFileNameWithoutExtension(currentFileName);

            this.Cursor = Cursors.WaitCursor;
            // The "do not read commands" menu check is passed to the loader.
            novel.LoadFile(currentFileName, menuNoCommand.Checked);
            this.Cursor = Cursors.Default;

            // Runs after LoadFile, because its clamp uses the new file's EndPage.
            SetReadingPage();
            ClientSize = novel.WindowSize;
            panelRight.Invalidate();
            panelLeft.Invalidate();
        }

        //D&D様
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; for other data the effect stays None and
            // DragDrop is not raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        //リサイズを検知したら中央にページ境界線を持ってくる
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Recomputes the half width on every resize so the page border stays centred.
            panelRight.Width = ClientSize.Width / 2;
            panelRight.Invalidate();
            panelLeft.Invalidate();
        }

        //終了
        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        //ファイルを開く
        private void menuOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "テキストファイル(*.txt)|*.txt|ノベルペインタファイル(*.nop)|*.nop|全てのファイル(*.*)|*.*";
            openDialog.RestoreDirectory = true;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                // The same order as drag and drop: save the old position, load, restore the
                // position, then resize.
                ShioriSet();
                currentFileName = openDialog.FileName;
                this.Text = Path.GetFileNameWithoutExtension(currentFileName);

                this.Cursor = Cursors.WaitCursor;
                novel.LoadFile(currentFileName, menuNoCommand.Checked);
                this.Cursor = Cursors.Default;

                SetReadingPage();
                ClientSize = novel.WindowSize;
                panelRight.Invalidate();
                panelLeft.Invalidate();
            }
        }

        //背景色
        private void menuBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            // The dialog starts from the panel's current colour, not from novel.BackColor.
            colorDialog.Color = panelRight.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                novel.BackColor = colorDialog.Color;

                // The reload applies the new colour and redraws.
                menuReOpen_Click(sender, e);
            }
        }

        //余白
        private void menuMargin_Click(object sender, EventArgs e)
        {
            // SetInt receives the bounds 0 and 200, with the current MarginUp as the starting
            // value.
            SetInt setInt = new SetInt("上部余白", "余白の設定", 0, 200, novel.MarginUp);
            if (setInt.ShowDialog() == DialogResult.OK)
            {
                novel.MarginUp = setInt.Value;

                menuReOpen_Click(sender, e);
            }
            setInt.Dispose();
        }

        //メインフォント
        private void menuFontMain_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = novel.FontMain;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // Like every setting below, it takes effect only through the reload that follows.
                novel.FontMain = fontDialog.Font;

                menuReOpen_Click(sender, e);
            }
        }

        //ページ数のフォント
        private void menuFontPage_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = novel.FontPage;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                novel.FontPage = fontDialog.Font;

                menuReOpen_Click(sender, e);
            }
        }

        //サブタイトルのフォント
        private void menuFontSub_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = novel.FontSubTitle;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                novel.FontSubTitle = fontDialog.Font;

                menuReOpen_Click(sender, e);
            }
        }

        //ファイルを再読み込み
        private void menuReOpen_Click(object sender, EventArgs e)
        {
            // Does nothing before a file has been opened, so settings changed earlier are stored
            // in novel but not shown.
            if (!String.IsNullOrEmpty(currentFileName))
            {
                this.Cursor = Cursors.WaitCursor;
                // PageOn is set from the menu before loading, so the page-number display option
                // takes part in the layout.
                novel.PageOn = !(menuPageOff.Checked);
                novel.LoadFile(currentFileName, menuNoCommand.Checked);
                this.Cursor = Cursors.Default;
                ClientSize = novel.WindowSize;
                // Unlike SetReadingPage, this keeps the current position across a reload and only
                // clamps it if the new layout has fewer pages.
                if (readingPage > novel.EndPage)
                {
                    readingPage = novel.EndPage - 1;
                }
                panelRight.Invalidate();
                panelLeft.Invalidate();
            }
        }

        //メインフォントの色
        private void menuFontColorMain_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = novel.BrushMain.Color;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // The brush's colour is changed in place on the brush novel already holds.
                novel.BrushMain.Color = colorDialog.Color;

                menuReOpen_Click(sender, e);
            }
        }

        //ページ数のフォントの色
        private void menuFontColorPage_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = novel.BrushPage.Color;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                novel.BrushPage.Color = colorDialog.Color;

                menuReOpen_Click(sender, e);
            }
        }

        //サブタイトルのフォントの色
        private void menuFontColorSub_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = novel.BrushSubTitle.Color;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                novel.BrushSubTitle.Color = colorDialog.Color;

                menuReOpen_Click(sender, e);
            }
        }

        //ページジャンプ
        private void menuJump_Click(object sender, EventArgs e)
        {
            // The user sees page numbers counting from StartPage. Example: with StartPage 1 and
            // readingPage 4, the dialog starts at 5.
            SetInt setInt = new SetInt("ジャンプするページ", "ジャンプ", novel.StartPage, novel.EndPage + novel.StartPage, readingPage + novel.StartPage);
            if (setInt.ShowDialog() == DialogResult.OK)
            {
                readingPage = setInt.Value - novel.StartPage;
            }
            // Rounds down to an even index so the jumped-to page starts a spread. Example:
            // entering 8 with StartPage 1 gives 7, which becomes 6. This also runs when the dialog
            // is cancelled.
            if (readingPage % 2 == 1)
            {
                readingPage--;
            }
            panelRight.Invalidate();
            panelLeft.Invalidate();
        }

        //コマンドを読み込むかどうか
        private void menuNoCommand_Click(object sender, EventArgs e)
        {
            // Toggles the check, then reloads so the loader sees the new value.
            menuNoCommand.Checked = !(menuNoCommand.Checked);
            menuReOpen_Click(sender, e);
        }

        //1ページの行数
        private void menuLine_Click(object sender, EventArgs e)
        {
            // Lines per page are limited to 1 through 50 in this dialog.
            SetInt setInt = new SetInt("1ページあたりの行数", "行数設定", 1, 50, novel.Line);
            if (setInt.ShowDialog() == DialogResult.OK)
            {
                novel.Line = setInt.Value;

                menuReOpen_Click(sender, e);
            }
        }

        //1行の文字数
        private void menuWord_Click(object sender, EventArgs e)
        {
            // Characters per line are limited to 1 through 100.
            SetInt setInt = new SetInt("1行あたりの文字数", "文字数設定", 1, 100, novel.Word);
            if (setInt.ShowDialog() == DialogResult.OK)
            {
                novel.Word = setInt.Value;

                menuReOpen_Click(sender, e);
            }
        }

        //位置
        private void menuPoint_Click(object sender, EventArgs e)
        {
            // The dialog gets the page size and the four current positions; the four results are
            // copied back only on OK.
            SetPoint setPoint = new SetPoint(panelLeft.Width, panelLeft.Height, novel.RightPagePoint, novel.RightSubTitlePoint, novel.LeftPagePoint, novel.LeftSubTitlePoint);
            if (setPoint.ShowDialog() == DialogResult.OK)
            {
                novel.LeftPagePoint = setPoint.LeftPage;
                novel.LeftSubTitlePoint = setPoint.LeftSub;
                novel.RightSubTitlePoint = setPoint.RightSub;
                novel.RightPagePoint = setPoint.RightPage;

                menuReOpen_Click(sender, e);
            }
        }

        //印刷プレビュー
        private void menuPrintPreview_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(currentFileName))
            {
                return;
            }

            // The preview shows the current spread only, pages readingPage and readingPage + 1.
            printPreviewDialog1.Document = printDocument1;
            printingPage = readingPage;
            lastPage = printingPage + 1;
            printPreviewDialog1.ShowDialog();
        }

        //印刷設定
        private void menuPrintSetting_Click(object sender, EventArgs e)
        {
            // Each time, the page setup dialog starts with a new PrinterSettings object.
            pageSetupDialog1.PrinterSettings = new PrinterSettings();
            pageSetupDialog1.Document = printDocument1;
            pageSetupDialog1.ShowDialog();
        }

        //印刷
        private void menuPrint_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(currentFileName))
            {
                return;
            }

            printDialog1.PrinterSettings = new PrinterSettings();
            printDialog1.Document = printDocument1;
            // These options let the user pick All, Current, Selection or a page range, which
            // SetPrintPage then converts to indices.
            printDialog1.AllowCurrentPage = true;
            printDialog1.AllowSelection = true;
            printDialog1.AllowSomePages = true;

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Must come after the dialog returns, because it reads the PrintRange the user
                // chose.
                SetPrintPage();

                if (printDocument1.PrinterSettings.PrintRange == PrintRange.AllPages)
                {
                    // Only printing all pages asks for confirmation; cancelling returns before
                    // anything is printed.
                    if (MessageBox.Show("全ページ印刷します。よろしいですか？", "確認", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                printDocument1.Print();
            }
        }

        //1ページ分の描画
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Moves the origin to the top-left of the printable margin area, so page drawing can
            // use the same coordinates as on screen.
            e.Graphics.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y);
            // Fills a half-window-sized rectangle with this page's background colour, taken
            // through the novel indexer.
            e.Graphics.FillRectangle(new SolidBrush(novel[printingPage].BackColor), 0, 0, ClientSize.Width / 2, ClientSize.Height);

            //printingPageが偶数なら右側のページから
            if (printingPage % 2 == 0)
            {
                novel.DrawRightPage(e.Graphics, printingPage, panelLeft.Width, panelLeft.Height);
            }
            else
            {
                // Odd indices are drawn as left pages.
                novel.DrawLeftPage(e.Graphics, printingPage, panelLeft.Width, panelRight.Height);
            }

            //現在印刷中部数が部数設定になってなかったら，同じページを繰り返す
            printingNumber++;
            // Each page is repeated Copies times before moving on. Example: Copies 2 with pages 4
            // to 5 prints 4, 4, 5, 5 and then stops.
            if (printingNumber < printDocument1.PrinterSettings.Copies)
            {
                e.HasMorePages = true;
            }
            else
            {
                printingPage++;
                // Resets the counter so the next page also gets its full number of copies.
                printingNumber = 0;

                //ループ抜け確認
                if (printingPage <= lastPage)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
        }

        //行間
        private void menuLineMargin_Click(object sender, EventArgs e)
        {
            // Line spacing is limited to 0 through 100.
            SetInt setInt = new SetInt("行間", "行間の設定", 0, 100, novel.LineMargin);
            if (setInt.ShowDialog() == DialogResult.OK)
            {
                novel.LineMargin = setInt.Value;

                menuReOpen_Click(sender, e);
            }
        }

        //ページ数の非表示
        private void menuPageOff_Click(object sender, EventArgs e)
        {
            // Toggles the check; menuReOpen_Click turns it into novel.PageOn before reloading.
            menuPageOff.Checked = !(menuPageOff.Checked);

            menuReOpen_Click(sender, e);
        }
    }
}
