/*
 * Exercises Novel and Form1 through their private handlers, which are invoked by reflection as if
 * the events had fired. Each test writes its text files into a fresh temporary folder that is also
 * made the working directory, so any system.ini the form reads or writes lives there and is
 * removed with it. Drop opens a file the way a drag would, and AnswerDialog fills and confirms the
 * modal SetInt or SetPoint that a menu handler opens next. Get reads private fields such as
 * readingPage so the tests can check the outcome.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

//Form1はsystem.iniを作業ディレクトリに書くので、テストは1つずつ走らせる
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1
{
    /// <summary>
    /// NovelPainterの各機能を、Form1がつなぐとおりに確かめるテスト
    /// </summary>
    public class NovelPainterTests : IDisposable
    {
        //6ページ(EndPage=5)になる本文
        private const String SixPages = "#Line=1#あ\nい\nう\nえ\nお";

        /// <summary>
        /// A unique folder for each test instance; xUnit constructs the class anew for every test,
        /// so tests never share files.
        /// </summary>
        private readonly String dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Kept so Dispose can restore the process working directory that the constructor changes.
        /// </summary>
        private readonly String oldDir = Environment.CurrentDirectory;

        public NovelPainterTests()
        {
            Directory.CreateDirectory(dir);
            // Relative paths such as system.ini, whether written by a test or by Form1, now
            // resolve into the temporary folder.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            // The working directory is restored first, because deleting a folder that is still the
            // current directory can fail on Windows.
            Environment.CurrentDirectory = oldDir;
            // The recursive delete also removes system.ini and any images the test wrote.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes a test file into the temporary folder and returns its full path, ready for
        /// LoadFile or Drop.
        /// </summary>
        private String Write(String name, String text)
        {
            String path = Path.Combine(dir, name);
            // UTF-8 without a byte-order mark, so the file's first bytes are the text itself, such
            // as a leading #Word command.
            File.WriteAllText(path, text, new UTF8Encoding(false));
            return path;
        }

        private static object Call(object target, String name, params object[] args)
        {
            // If no method has that name, GetMethod yields null and the call throws, so a renamed
            // handler makes the test fail instead of passing silently.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        private static T Get<T>(object target, String name)
        {
            // T must match the field's type, or the cast throws.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        //Form1にファイルをドロップする
        private static Form1 Drop(String path, Form1 form = null)
        {
            // Passing an existing form reuses it; that is how a test switches files in one window
            // and checks that the previous bookmark is saved.
            form = form ?? new Form1();
            DataObject data = new DataObject(DataFormats.FileDrop, new String[] { path });
            // Calls the drop handler directly with a FileDrop payload holding one path, which
            // skips the real drag.
            Call(form, "Form1_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            return form;
        }

        //次に開くダイアログの数値欄にタブ順でvaluesを入れてOKを押す
        private static void AnswerDialog(params int[] values)
        {
            // The menu handlers show their dialog modally and block. A Windows Forms timer still
            // ticks inside the modal loop on the same thread, so it can find the dialog and answer
            // it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog is SetInt || dialog is SetPoint)
                    {
                        // The timer is stopped before answering, so one call to AnswerDialog
                        // answers exactly one dialog.
                        timer.Stop();
                        List<NumericUpDown> boxes = new List<NumericUpDown>();
                        foreach (Control control in dialog.Controls)
                        {
                            if (control is NumericUpDown)
                            {
                                boxes.Add((NumericUpDown)control);
                            }
                        }
                        // Sorting by TabIndex makes the values follow the dialog's tab order
                        // rather than Controls order, which matters because SetPoint adds its
                        // controls in reverse. For SetPoint that order is right page X and Y,
                        // right subtitle X and Y, then left page and left subtitle.
                        boxes.Sort((a, b) => a.TabIndex.CompareTo(b.TabIndex));
                        for (int i = 0; i < values.Length; i++)
                        {
                            // Only the first values.Length boxes are set; passing more values than
                            // there are boxes would index past the list and throw.
                            boxes[i].Value = values[i];
                        }
                        ((Button)dialog.AcceptButton).PerformClick();
                        // Stops scanning after the first matching dialog.
                        return;
                    }
                }
            };
            // The timer must start before the menu handler is called, since that call does not
            // return until the dialog closes.
            timer.Start();
        }

        //ファイルを開く：行とページに分け、奇数ページなら最後のページを足す
        [Fact]
        public void OpenFile_CutsLinesAndPages()
        {
            Novel novel = new Novel();
            // Three characters per line and two lines per page give the pages あいう、/えおか, きくけ/こさし
            // and す; the comma stays on the first line as a fourth character.
            novel.LoadFile(Write("a.txt", "#Word=3##Line=2#あいう、えおかきくけこさしす"));

            Assert.Equal(new String[] { "あいう、", "えおか" }, novel[0].Main);
            Assert.Equal(new String[] { "きくけ", "こさし" }, novel[1].Main);
            Assert.Equal(new String[] { "す" }, novel[2].Main);
            // Three text pages is an odd count, so an end page is appended at index 3 and EndPage
            // becomes 3.
            Assert.Equal(3, novel.EndPage);
            Assert.Contains("End of this Novel", novel[3].Main[0]);
        }

        //改行の次の行は全角空白で始まる。「や空白で始まる行はそのまま
        [Fact]
        public void OpenFile_IndentsAfterLineEnd()
        {
            Novel novel = new Novel();
            novel.LoadFile(Write("a.txt", "あ\n「い」\nう"));

            Assert.Equal(new String[] { "あ\n", "「い」\n", "　う" }, novel[0].Main);
        }

        //ドロップで開く：題名、栞のページ(名前が同じ行から)、ウィンドウの大きさ、中央のページ境界
        [Fact]
        public void DropFile_OpensAtBookmarkAndSizesWindow()
        {
            // Only the exact name book.txt may match; mybook.txt=8 also ends in book.txt and must
            // not be taken.
            File.WriteAllText("system.ini", "mybook.txt=8\nbook.txt=2");
            Form1 form = Drop(Write("book.txt", "#WindowSize=600,400#" + SixPages));

            Assert.Equal("book", form.Text);
            Assert.Equal(2, Get<int>(form, "readingPage"));
            Assert.Equal(new Size(600, 400), form.ClientSize);
            // A client area 600 wide splits into two panels 300 wide.
            Assert.Equal(300, Get<Panel>(form, "panelRight").Width);
        }

        //栞がページ数を超えていれば最後の見開きを開く
        [Fact]
        public void DropFile_BookmarkPastTheEndOpensLastSpread()
        {
            File.WriteAllText("system.ini", "book.txt=40");
            Form1 form = Drop(Write("book.txt", SixPages));

            // With six pages, numbered 0 to 5, a bookmark of 40 is clamped to the spread that
            // starts at 4.
            Assert.Equal(4, Get<int>(form, "readingPage"));
        }

        //栞：閉じるときに読んでいるページを書き、他のファイルの栞は残す
        [Fact]
        public void Bookmark_WrittenOnClosingAndReadOnOpening()
        {
            File.WriteAllText("system.ini", "book.txt=0\nother.txt=8");
            String path = Write("book.txt", SixPages);
            Form1 form = Drop(path);
            // Ctrl+Left jumps to the last spread, page 4, so the saved bookmark differs from the 0
            // that was read when the file opened.
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Left));
            Call(form, "Form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));

            // The rewritten file keeps the other entry and ends each line with \n.
            Assert.Equal("book.txt=4\nother.txt=8\n", File.ReadAllText("system.ini"));
            form = Drop(path);
            Assert.Equal(4, Get<int>(form, "readingPage"));

            //別のファイルをドロップするときも前のファイルの栞を書く
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Right));
            // Ctrl+Right went back to page 0, so dropping new.txt on the same form must first
            // record book.txt=0.
            Drop(Write("new.txt", "あ"), form);
            Assert.StartsWith("book.txt=0\n", File.ReadAllText("system.ini"));
        }

        //コマンド：各設定がページに入り、読めない値は無視する
        [Fact]
        public void Commands_SetThePages()
        {
            Novel novel = new Novel();
            // One load sets many page properties at once. #Mark=$# switches the command marker to
            // $, so $PageOff$ is then read as a command and turns off the page number on page 1.
            novel.LoadFile(Write("a.txt", "#BackColor=10,20,30##StartPage=5##LineMargin=30##Margin=120#"
                + "#SubTitleLeft=左##SubTitleRight=右##LeftPagePoint=1,2##RightPagePoint=3,4#"
                + "#LeftSubTitlePoint=5,6##RightSubTitlePoint=7,8##PageFontColor=255,0,0##SubFontColor=0,255,0#"
                + "#MainFontColor=0,0,255##MainFont=Serif,20##SubFont=Serif,14##PageFont=Serif,12##Italic##Bold#本"
                + "#NextPage##Default##Mark=$#$PageOff$次"));

            NovelPage page = novel[0];
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), page.BackColor.ToArgb());
            Assert.Equal(5, novel.StartPage);
            Assert.Equal(30, page.LineMargin);
            Assert.Equal(120, page.Margin);
            Assert.Equal("左", page.SubTitleLeft);
            Assert.Equal("右", page.SubTitleRight);
            Assert.Equal(new Point(1, 2), page.LeftPagePoint);
            Assert.Equal(new Point(3, 4), page.RightPagePoint);
            Assert.Equal(new Point(5, 6), page.LeftSubTitlePoint);
            Assert.Equal(new Point(7, 8), page.RightSubTitlePoint);
            Assert.Equal(Color.Red.ToArgb(), page.PageBrush.Color.ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), page.SubBrush.Color.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), page.MainBrush[0].Color.ToArgb());
            Assert.Equal(20, page.MainFont[0].Size);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, page.MainFont[0].Style);
            Assert.Equal(14, page.SubFont.Size);
            Assert.Equal(12, page.PageFont.Size);
            Assert.Equal("本", page.Main[0]);
            Assert.True(page.PageOn);
            Assert.Equal("次", novel[1].Main[0]);
            // #NextPage# starts page 1 and #Default# resets the style there, so Bold and Italic
            // apply only to page 0.
            Assert.Equal(FontStyle.Regular, novel[1].MainFont[0].Style);
            Assert.False(novel[1].PageOn);

            novel.LoadFile(Write("b.txt", "#LineMargin=x#あ"));
            // The unreadable LineMargin value is skipped, leaving the default of 20, and the
            // command text does not reach the body.
            Assert.Equal(20, novel[0].LineMargin);
            Assert.Equal("あ", novel[0].Main[0]);
        }

        //更新(F5)：ファイルを読み直し、短くなったら最後の見開きへ
        [Fact]
        public void Reload_ReadsTheFileAgain()
        {
            String path = Write("book.txt", SixPages);
            Form1 form = Drop(path);
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Left));
            // The file shrinks to a single page while the form shows page 4, so the reload must
            // fall back to page 0.
            File.WriteAllText(path, "か");
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.F5));

            Assert.Equal("か", Get<Novel>(form, "novel")[0].Main[0]);
            Assert.Equal(0, Get<int>(form, "readingPage"));
        }

        //ページめくり：クリックとキー、最初と最後で止まる
        [Fact]
        public void TurnPages_ByClickAndKeys()
        {
            Form1 form = Drop(Write("book.txt", SixPages));
            Func<int> reading = () => Get<int>(form, "readingPage");
            // Each click calls that panel's MouseDown handler with the given button.
            Action<String, MouseButtons> click = (panel, button) => Call(form, panel + "_MouseDown", form, new MouseEventArgs(button, 1, 0, 0, 0));
            Action<Keys> key = keys => Call(form, "Form1_KeyDown", form, new KeyEventArgs(keys));

            click("panelLeft", MouseButtons.Left);
            click("panelLeft", MouseButtons.Left);
            click("panelLeft", MouseButtons.Left);
            // Left clicks on the left panel move 0 to 2 to 4, and the third click stays at the
            // last spread.
            Assert.Equal(4, reading());
            // A left click on the right panel goes back one spread.
            click("panelRight", MouseButtons.Left);
            Assert.Equal(2, reading());
            click("panelRight", MouseButtons.Right);
            click("panelRight", MouseButtons.Left);
            Assert.Equal(0, reading());
            click("panelLeft", MouseButtons.Right);
            // A right click on the left panel jumps straight to the last spread.
            Assert.Equal(4, reading());
            key(Keys.Right);
            // The Right arrow goes back and Left goes forward, following right-to-left page order;
            // the second Left is held at 4.
            Assert.Equal(2, reading());
            key(Keys.Left);
            key(Keys.Left);
            Assert.Equal(4, reading());
            key(Keys.Control | Keys.Right);
            key(Keys.Right);
            // Ctrl+Right jumps to the first spread, and Right stays at 0 there.
            Assert.Equal(0, reading());
            key(Keys.Control | Keys.Left);
            Assert.Equal(4, reading());
        }

        //印刷範囲：全ページ、選択、ページ指定(MonoのPrinterSettingsは現在のページを受け付けない)
        [Fact]
        public void PrintRanges_SetFirstAndLastPage()
        {
            Form1 form = Drop(Write("book.txt", "#StartPage=1#" + SixPages));
            // Left moves the reading spread to page 2.
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Left));
            PrinterSettings settings = Get<PrintDocument>(form, "printDocument1").PrinterSettings;
            Func<PrintRange, String> range = printRange =>
            {
                settings.PrintRange = printRange;
                // SetPrintPage reads PrintRange and sets printingPage and lastPage from it.
                Call(form, "SetPrintPage");
                return Get<int>(form, "printingPage") + "-" + Get<int>(form, "lastPage");
            };

            // All pages covers indices 0 through EndPage, which is 5.
            Assert.Equal("0-5", range(PrintRange.AllPages));
            Assert.Equal("2-2", range(PrintRange.Selection));
            settings.FromPage = 4;
            settings.ToPage = 5;
            // With StartPage=1 the displayed numbers are one higher than the indices, so pages 4
            // to 5 print indices 3 to 4.
            Assert.Equal("3-4", range(PrintRange.SomePages));
        }

        //ページ数の非表示とコマンドを読み込まない
        [Fact]
        public void Toggles_PageOffAndNoCommand()
        {
            Form1 form = Drop(Write("book.txt", "#Margin=120#あ"));
            Call(form, "menuPageOff_Click", form, EventArgs.Empty);
            Call(form, "menuNoCommand_Click", form, EventArgs.Empty);

            NovelPage page = Get<Novel>(form, "novel")[0];
            Assert.False(page.PageOn);
            // With commands not read, #Margin=120# is ignored and the margin stays at 50, yet the
            // body holds only あ.
            Assert.Equal(50, page.Margin);
            Assert.Equal("あ", page.Main[0]);
        }

        //ページジャンプ：SetIntで選んだページの見開きを開く
        [Fact]
        public void Jump_OpensTheChosenSpread()
        {
            Form1 form = Drop(Write("book.txt", SixPages));
            // Queued before the menu call, which blocks on the dialog; entering 3 opens the spread
            // that starts at index 2.
            AnswerDialog(3);
            Call(form, "menuJump_Click", form, EventArgs.Empty);

            Assert.Equal(2, Get<int>(form, "readingPage"));
        }

        //1ページの行数：SetIntで変えるとページ数が変わる
        [Fact]
        public void LinesPerPage_ChangesThePageCount()
        {
            Form1 form = Drop(Write("book.txt", "あ\nい\nう"));
            AnswerDialog(1);
            Call(form, "menuLine_Click", form, EventArgs.Empty);

            // One line per page turns three lines into pages 0 to 2; that count is odd, so an end
            // page follows at 3.
            Assert.Equal(3, Get<Novel>(form, "novel").EndPage);
        }

        //位置：SetPointで変えたページ数とサブタイトルの位置がページに入る
        [Fact]
        public void Positions_MoveNumbersAndSubtitles()
        {
            Form1 form = Drop(Write("book.txt", "あ"));
            // Eight values, given in SetPoint's tab order.
            AnswerDialog(10, 11, 12, 13, 14, 15, 16, 17);
            Call(form, "menuPoint_Click", form, EventArgs.Empty);

            NovelPage page = Get<Novel>(form, "novel")[0];
            Assert.Equal(new Point(10, 11), page.RightPagePoint);
            Assert.Equal(new Point(12, 13), page.RightSubTitlePoint);
            Assert.Equal(new Point(14, 15), page.LeftPagePoint);
            Assert.Equal(new Point(16, 17), page.LeftSubTitlePoint);
        }

        //上部余白：本文はページの余白の高さから描く(横書きにして、libgdiplusでも見えるようにする)
        [Fact]
        public void Margin_MovesTheText()
        {
            Novel novel = new Novel();
            // A default StringFormat draws the text horizontally instead of using the novel's own
            // format.
            novel.FormatMain = new StringFormat();
            novel.LoadFile(Write("a.txt", "#Margin=120#あああ#NextPage#いいい"));
            // Returns the first row from the top that holds a pixel other than the page
            // background, or -1 when the page is blank.
            Func<int, int> top = page =>
            {
                Bitmap bmp = new Bitmap(300, 400);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    if (page == 0)
                    {
                        novel.DrawRightPage(g, page, 300, 400);
                    }
                    else
                    {
                        novel.DrawLeftPage(g, page, 300, 400);
                    }
                }
                for (int y = 0; y < 400; y++)
                {
                    // Columns left of x=60 are skipped.
                    for (int x = 60; x < 300; x++)
                    {
                        if (bmp.GetPixel(x, y).ToArgb() != novel[page].BackColor.ToArgb())
                        {
                            return y;
                        }
                    }
                }
                return -1;
            };

            // A margin of 120 puts the first text row between 120 and 160, which leaves some slack
            // above the glyphs.
            Assert.InRange(top(0), 120, 160);
            Assert.InRange(top(1), 120, 160);
        }

        //画像：テキストファイルの横の画像を左右のページの中央に描く
        [Fact]
        public void Image_IsDrawnAtThePageCentre()
        {
            using (Bitmap pict = new Bitmap(20, 20))
            {
                using (Graphics g = Graphics.FromImage(pict))
                {
                    g.Clear(Color.Red);
                }
                // Saved next to the text file, so #Image=pic.png# finds it there.
                pict.Save(Path.Combine(dir, "pic.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            Novel novel = new Novel();
            novel.LoadFile(Write("a.txt", "#Image=pic.png#あ#NextPage##Image=pic.png#い"));
            Bitmap right = new Bitmap(300, 400);
            Bitmap left = new Bitmap(300, 400);

            //画像が見つからないとMessageBoxで止まるので、別スレッドで描いて待つ
            Thread draw = new Thread(() =>
            {
                novel.DrawRightPage(Graphics.FromImage(right), 0, 300, 400);
                novel.DrawLeftPage(Graphics.FromImage(left), 1, 300, 400);
            });
            // A background thread cannot keep the test process alive if the draw is still stuck
            // after Join times out.
            draw.IsBackground = true;
            draw.Start();
            Assert.True(draw.Join(20000), "the picture was not found");
            // Centred on a 300 by 400 page, the 20 by 20 image spans 140 to 160 across and 190 to
            // 210 down, so (155, 205) falls inside it.
            Assert.Equal(Color.Red.ToArgb(), right.GetPixel(155, 205).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), left.GetPixel(155, 205).ToArgb());
        }

        //最後のページのフォントは次の読み込みに残らない(コマンドを読み込まないとき)
        [Fact]
        public void EndPageFont_DoesNotLeakIntoTheNextLoad()
        {
            Novel novel = new Novel();
            String path = Write("a.txt", "あ");
            novel.LoadFile(path, true);
            novel.LoadFile(path, true);

            // 11 is the body font on the text page and 30 is the end page's font; both must be
            // rebuilt on each load.
            Assert.Equal(11, novel[0].MainFont[0].Size);
            Assert.Equal(30, novel[1].MainFont[0].Size);
        }
    }
}
