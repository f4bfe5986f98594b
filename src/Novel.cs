/*
 * Reads a marked-up plain-text novel into a list of NovelPage objects and draws one page at a time
 * as vertical text. LoadFile walks the file character by character. It wraps text into lines of
 * about Word characters and pages of Line lines. Text between a pair of mark characters is a
 * command that changes the current formatting fields. SetLine copies the current main font and
 * brush onto each finished line, and SetPage copies the page-level settings onto each finished
 * page, so a command affects only lines and pages flushed after it. LoadFile must run before the
 * indexer or either draw method is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WindowsApplication1
{
    class Novel
    {
        /// <summary>
        /// Pages in reading order, index 0 first; after LoadFile it always holds an even number of
        /// pages, at least two.
        /// </summary>
        private List<NovelPage> allNovel = new List<NovelPage>();
        /// <summary>
        /// Offset added to a page's index to give its printed number; LoadFile resets it to 0 and
        /// the StartPage command sets it.
        /// </summary>
        private int startPage;
        /// <summary>
        /// Zero-based index of the last page after loading, including the closing page added to
        /// make the count even.
        /// </summary>
        private int endPage;
        private Font fontMain = new Font("メイリオ", 11);
        private Font fontPage = new Font("MS明朝", 9);
        private Font fontSubTitle = new Font("MS明朝", 9);
        private SolidBrush brushMain = new SolidBrush(Color.Black);
        private SolidBrush brushPage = new SolidBrush(Color.Black);
        private SolidBrush brushSub = new SolidBrush(Color.Black);
        /// <summary>
        /// Vertical layout, so each line string is drawn as one column running down from the top
        /// margin.
        /// </summary>
        private StringFormat formatMain = new StringFormat(StringFormatFlags.DirectionVertical);
        private Color backColor = Color.FromArgb(255, 255, 222);
        /// <summary>
        /// Window size reported by WindowSize, changed only by the WindowSize command; Clear does
        /// not restore it, so a value from one file carries into the next load.
        /// </summary>
        private int width = 900;
        private int height = 780;
        /// <summary>
        /// Distance from the top of the page to where each column of text starts.
        /// </summary>
        private int marginUp = 50;
        /// <summary>
        /// Number of flushed lines after which LoadFile starts a new page.
        /// </summary>
        private int line = 17;
        /// <summary>
        /// Character count at which LoadFile wraps a line; the indentation space it inserts counts
        /// too.
        /// </summary>
        private int word = 40;
        /// <summary>
        /// Horizontal step between neighbouring columns, also used to centre the block of columns.
        /// </summary>
        private int lineMargin = 20;
        private Point leftSubTitlePoint = new Point(56, 20);
        private Point rightSubTitlePoint = new Point(253, 20);
        private Point leftPagePoint = new Point(28, 20);
        private Point rightPagePoint = new Point(393, 20);
        private String subTitleLeft = "";
        private String subTitleRight = "";
        private String filePath;
        /// <summary>
        /// Delimiter that opens and closes a command in the file; the Mark command can change it
        /// mid-file, and LoadFile sets it back to '#' on each load.
        /// </summary>
        private char mark = '#';
        /// <summary>
        /// Whether page numbers are drawn; SetPage copies it onto each page.
        /// </summary>
        private Boolean pageOn = true;

        public Novel()
        { }

        /// <summary>
        /// Takes a zero-based list index, not the printed page number; an index past the loaded
        /// pages throws from the list.
        /// </summary>
        public NovelPage this[int page]
        {
            get
            {
                return allNovel[page];
            }
        }

        public Font FontMain
        {
            get { return fontMain; }
            set { fontMain = value; }
        }

        public Font FontPage
        {
            get { return fontPage; }
            set { fontPage = value; }
        }

        public Font FontSubTitle
        {
            get { return fontSubTitle; }
            set { fontSubTitle = value; }
        }

        public SolidBrush BrushMain
        {
            get { return brushMain; }
            set { brushMain = value; }
        }

        public SolidBrush BrushSubTitle
        {
            get { return brushSub; }
            set { brushSub = value; }
        }

        public SolidBrush BrushPage
        {
            get { return brushPage; }
            set { brushPage = value; }
        }

        public StringFormat FormatMain
        {
            get { return formatMain; }
            set { formatMain = value; }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }
        
        public Point LeftSubTitlePoint
        {
            get { return leftSubTitlePoint; }
            set { leftSubTitlePoint = value; }
        }

        public Point RightSubTitlePoint
        {
            get { return rightSubTitlePoint; }
            set { rightSubTitlePoint = value; }
        }

        public Point LeftPagePoint
        {
            get { return leftPagePoint; }
            set { leftPagePoint = value; }
        }

        public Point RightPagePoint
        {
            get { return rightPagePoint; }
            set { rightPagePoint = value; }
        }

        public int StartPage
        {
            get { return startPage; }
        }

        public int EndPage
        {
            get { return endPage; }
        }

        public int MarginUp
        {
            get { return marginUp; }
            set { marginUp = value; }
        }

        public int LineMargin
        {
            get { return lineMargin; }
            set { lineMargin = value; }
        }

        public int Line
        {
            get { return line; }
            set { line = value; }
        }

        public int Word
        {
            get { return word; }
            set { word = value; }
        }

        public Boolean PageOn
        {
            get { return pageOn; }
            set { pageOn = value; }
        }

        public String SubTitleLeft
        {
            get { return subTitleLeft; }
            set { subTitleLeft = value; }
        }

        public String SubTitleRight
        {
            get { return subTitleRight; }
            set { subTitleRight = value; }
        }

        /// <summary>
        /// Built from the width and height fields, not from the sizes passed to the draw methods.
        /// </summary>
        public Size WindowSize
        {
            get { return new Size(width, height); }
        }

        /// <summary>
        /// Snapshots the current page-level settings onto one page. The brushes are cloned because
        /// colour commands change the Color of the shared brush objects in place, which would
        /// otherwise recolour pages already loaded. Fonts are shared as they are, because every
        /// font command builds a new Font instead of changing the old one.
        /// </summary>
        private void SetPage(int page)
        {
            allNovel[page].PageOn = pageOn;
            allNovel[page].Margin = marginUp;
            allNovel[page].LineMargin = lineMargin;
            allNovel[page].BackColor = backColor;
            allNovel[page].SubTitleLeft = subTitleLeft;
            allNovel[page].SubTitleRight = subTitleRight;
            allNovel[page].SubFont = fontSubTitle;
            allNovel[page].PageFont = fontPage;
            allNovel[page].SubBrush =(SolidBrush) brushSub.Clone();
            allNovel[page].PageBrush =(SolidBrush) brushPage.Clone();
            allNovel[page].LeftPagePoint = leftPagePoint;
            allNovel[page].RightPagePoint = rightPagePoint;
            allNovel[page].LeftSubTitlePoint = leftSubTitlePoint;
            allNovel[page].RightSubTitlePoint = rightSubTitlePoint;
        }

        /// <summary>
        /// Adds one finished line with the main font and a clone of the main brush in effect at
        /// flush time, keeping Main, MainFont and MainBrush the same length. A style or colour
        /// command placed mid-line therefore applies to that whole line, since formatting is
        /// recorded per line rather than per character.
        /// </summary>
        private void SetLine(int page, StringBuilder sentence)
        {
            allNovel[page].Main.Add(sentence.ToString());
            allNovel[page].MainFont.Add(fontMain);
            allNovel[page].MainBrush.Add((SolidBrush)BrushMain.Clone());
        }

        /// <summary>
        /// Applies one command, whose text still starts with the mark character, by testing keyword
        /// substrings in order. The first match wins, so LineMargin must be tested before Line, and
        /// each colour command before the font command whose name it contains. The value is
        /// whatever follows the first '='; with no '=' the index is 0 and the whole text, mark
        /// included, is used.
        /// </summary>
        private void CheckCommand(String command)
        {
            // Any parse or index failure is swallowed, so a malformed command is ignored instead
            // of stopping the load.
            try
            {
                if (command.Contains("BackColor"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    // The value is three comma-separated integers for red, green and blue, e.g.
                    // "#BackColor=255,255,222" gives the default page colour; a value outside 0 to
                    // 255 makes FromArgb throw, so the command is ignored.
                    backColor = Color.FromArgb(int.Parse(split[0]), int.Parse(split[1]), int.Parse(split[2]));
                }

                else if (command.Contains("StartPage"))
                {
                    int index = command.IndexOf('=') + 1;
                    startPage = int.Parse(command.Substring(index, command.Length - index));
                }

                else if (command.Contains("LineMargin"))
                {
                    int index = command.IndexOf('=') + 1;
                    lineMargin = int.Parse(command.Substring(index, command.Length - index));
                }

                else if (command.Contains("Line"))
                {
                    int index = command.IndexOf('=') + 1;
                    line = int.Parse(command.Substring(index, command.Length - index));
                }

                else if (command.Contains("Word"))
                {
                    int index = command.IndexOf('=') + 1;
                    word = int.Parse(command.Substring(index, command.Length - index));
                }

                else if (command.Contains("SubTitleLeft"))
                {
                    int index = command.IndexOf('=') + 1;
                    subTitleLeft = command.Substring(index, command.Length - index);
                }

                else if (command.Contains("SubTitleRight"))
                {
                    int index = command.IndexOf('=') + 1;
                    subTitleRight = command.Substring(index, command.Length - index);
                }

                else if (command.Contains("LeftSubTitlePoint"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    // X is stored before Y is parsed, so a missing or bad Y leaves only X changed.
                    leftSubTitlePoint.X = int.Parse(split[0]);
                    leftSubTitlePoint.Y = int.Parse(split[1]);
                }

                else if (command.Contains("RightSubTitlePoint"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    rightSubTitlePoint.X = int.Parse(split[0]);
                    rightSubTitlePoint.Y = int.Parse(split[1]);
                }

                else if (command.Contains("LeftPagePoint"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    leftPagePoint.X = int.Parse(split[0]);
                    leftPagePoint.Y = int.Parse(split[1]);
                }

                else if (command.Contains("RightPagePoint"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    rightPagePoint.X = int.Parse(split[0]);
                    rightPagePoint.Y = int.Parse(split[1]);
                }

                else if (command.Contains("MainFontColor"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    // Changes the shared brush in place; lines already flushed keep their own
                    // clones.
                    brushMain.Color = Color.FromArgb(int.Parse(split[0]), int.Parse(split[1]), int.Parse(split[2]));
                }

                else if (command.Contains("SubFontColor"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    brushSub.Color = Color.FromArgb(int.Parse(split[0]), int.Parse(split[1]), int.Parse(split[2]));
                }

                else if (command.Contains("PageFontColor"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    brushPage.Color = Color.FromArgb(int.Parse(split[0]), int.Parse(split[1]), int.Parse(split[2]));
                }

                else if (command.Contains("Bold"))
                {
                    // Styles accumulate: Bold followed by Italic gives bold italic until a Default
                    // command resets the font to regular.
                    fontMain = new Font(fontMain.Name, FontMain.Size, fontMain.Style | FontStyle.Bold);
                }

                else if (command.Contains("Italic"))
                {
                    fontMain = new Font(fontMain.Name, fontMain.Size, fontMain.Style | FontStyle.Italic);
                }

                else if (command.Contains("Default"))
                {
                    fontMain = new Font(fontMain.Name, fontMain.Size, FontStyle.Regular);
                }

                else if (command.Contains("PageOff"))
                {
                    pageOn = false;
                }

                else if (command.Contains("PageOn"))
                {
                    pageOn = true;
                }

                else if (command.Contains("MainFont"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    // "MainFont=name,size" replaces both name and size, and the size must be a
                    // whole number because it goes through int.Parse; "MainFont=name" keeps the
                    // current size.
                    if (split.Length > 1)
                    {
                        fontMain = new Font(split[0], int.Parse(split[1]), fontMain.Style);
                    }
                    else
                    {
                        fontMain = new Font(split[0], fontMain.Size, fontMain.Style);
                    }
                }

                else if (command.Contains("SubFont"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    if (split.Length > 1)
                    {
                        fontSubTitle = new Font(split[0], int.Parse(split[1]), fontSubTitle.Style);
                    }
                    else
                    {
                        FontSubTitle = new Font(split[0], FontSubTitle.Size, FontSubTitle.Style);
                    }
                }

                else if (command.Contains("PageFont"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    if (split.Length > 1)
                    {
                        // The two-part form builds the font with regular style, while the other
                        // font commands keep the current style.
                        fontPage = new Font(split[0], int.Parse(split[1]));
                    }
                    else
                    {
                        fontPage = new Font(split[0], fontPage.Size, fontPage.Style);
                    }
                }

                else if (command.Contains("Margin"))
                {
                    // Only reached by Margin commands, because a LineMargin command matched
                    // earlier.
                    int index = command.IndexOf('=') + 1;
                    marginUp = int.Parse(command.Substring(index, command.Length - index));
                }

                else if (command.Contains("WindowSize"))
                {
                    int index = command.IndexOf('=') + 1;
                    String[] split = command.Substring(index, command.Length - index).Split(',');
                    width = int.Parse(split[0]);
                    height = int.Parse(split[1]);
                }

                else if (command.Contains("Mark"))
                {
                    int index = command.IndexOf('=') + 1;
                    // Takes the single character right after '='; the new mark applies from the
                    // next character LoadFile reads. With nothing after '=' the indexing throws
                    // and the command is ignored.
                    mark = command[index];
                }
            }

            catch
            { }
        }

        /// <summary>
        /// Restores the formatting defaults after a load that applied commands, so the next file
        /// starts from them. Background colour, window size, startPage and mark are not touched
        /// here; LoadFile resets the last two itself.
        /// </summary>
        private void Clear()
        {
            fontMain = new Font("メイリオ", 11, FontStyle.Regular);
            fontSubTitle = new Font("MS明朝", 9, FontStyle.Regular);
            fontPage = new Font("MS明朝", 9, FontStyle.Regular);
            brushMain = new SolidBrush(Color.Black);
            brushSub = new SolidBrush(Color.Black);
            brushPage = new SolidBrush(Color.Black);
            line = 17;
            word = 40;
            marginUp = 50;
            lineMargin = 20;
            subTitleLeft = "";
            subTitleRight = "";
            rightPagePoint = new Point(393, 20);
            leftPagePoint = new Point(28, 20);
            leftSubTitlePoint = new Point(56, 20);
            rightSubTitlePoint = new Point(253, 20);
            pageOn = true;
        }

        /// <summary>
        /// Renders the page into an off-screen bitmap of the given size, then copies it to screen
        /// at the origin. Layers are drawn in this order: background, centred image, text columns,
        /// page number, subtitle, so text always lies over the image. The width and height
        /// parameters hide the fields of the same name.
        /// </summary>
        public void DrawRightPage(Graphics screen, int page, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            Graphics image = Graphics.FromImage(bmp);
            // Printed number, e.g. startPage 10 and page 3 show "13".
            int truePage = startPage + page;

            image.FillRectangle(new SolidBrush(allNovel[page].BackColor), 0, 0, width, height);
            if (!String.IsNullOrEmpty(allNovel[page].ImageName))
            {
                try
                {
                    // The image path is relative to the folder of the loaded file; a missing or
                    // unreadable image shows an error box, and drawing goes on without it.
                    Image pict = Image.FromFile(Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar + allNovel[page].ImageName);
                    image.DrawImage(pict, width / 2 - pict.Width / 2, height / 2 - pict.Height / 2);
                    pict.Dispose();
                }
                catch
                {
                    MessageBox.Show("イメージの読み込みに失敗しました。", "エラー");
                }
            }

            // The x of the first column; columns then go right to left. With width 450, LineMargin
            // 20 and 17 lines: 225 + 20*14/2 = 365, and the last column lands at 365 - 16*20 = 45.
            // The right page uses Count - 3 and the left page Count - 2, so the left page's block
            // sits LineMargin/2 further right.
            int marginLeft = width / 2 + allNovel[page].LineMargin * (allNovel[page].Main.Count - 3) / 2;

            for (int i = 0; i < allNovel[page].Main.Count; i++)
            {
                // Empty entries are skipped but still use up a column's width.
                if (!String.IsNullOrEmpty(allNovel[page].Main[i]))
                {
                    image.DrawString(allNovel[page].Main[i], allNovel[page].MainFont[i], allNovel[page].MainBrush[i], marginLeft, allNovel[page].Margin, formatMain);
                }
                marginLeft -= allNovel[page].LineMargin;
            }

            if (allNovel[page].PageOn)
            {
                // Right pages use the right-hand page-number and subtitle positions and text.
                image.DrawString(truePage.ToString(), allNovel[page].PageFont, allNovel[page].PageBrush, allNovel[page].RightPagePoint);
            }
            // The subtitle is drawn whether or not page numbers are on.
            image.DrawString(allNovel[page].SubTitleRight, allNovel[page].SubFont, allNovel[page].SubBrush, allNovel[page].RightSubTitlePoint);

            screen.DrawImage(bmp, 0, 0);
            // The bitmap and its Graphics are disposed on every call, so nothing is kept between
            // draws.
            bmp.Dispose();
            image.Dispose();
        }

        /// <summary>
        /// Same steps as DrawRightPage, differing only in the Count - 2 column offset and in using
        /// the left page-number position, left subtitle and its position.
        /// </summary>
        public void DrawLeftPage(Graphics screen, int page, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            Graphics image = Graphics.FromImage(bmp);
            int truePage = startPage + page;

            image.FillRectangle(new SolidBrush(allNovel[page].BackColor), 0, 0, width, height);
            if (!String.IsNullOrEmpty(allNovel[page].ImageName))
            {
                try
                {
                    Image pict = Image.FromFile(Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar + allNovel[page].ImageName);
                    image.DrawImage(pict, width / 2 - pict.Width / 2, height / 2 - pict.Height / 2);
                    pict.Dispose();
                }
                catch
                {
                    MessageBox.Show("イメージの読み込みに失敗しました。", "エラー");
                }
            }

            int marginLeft = width / 2 + allNovel[page].LineMargin * (allNovel[page].Main.Count - 2) / 2;

            for (int i = 0; i < allNovel[page].Main.Count; i++)
            {
                if (!String.IsNullOrEmpty(allNovel[page].Main[i]))
                {
                    image.DrawString(allNovel[page].Main[i], allNovel[page].MainFont[i], allNovel[page].MainBrush[i], marginLeft, allNovel[page].Margin, formatMain);
                }
                marginLeft -= allNovel[page].LineMargin;
            }

            if (allNovel[page].PageOn)
            {
                image.DrawString(truePage.ToString(), allNovel[page].PageFont, allNovel[page].PageBrush, allNovel[page].LeftPagePoint);
            }
            image.DrawString(allNovel[page].SubTitleLeft, allNovel[page].SubFont, allNovel[page].SubBrush, allNovel[page].LeftSubTitlePoint);

            screen.DrawImage(bmp, 0, 0);
            bmp.Dispose();
            image.Dispose();
        }

        public void LoadFile(String path)
        {
            // Loads with commands applied.
            LoadFile(path, false);
        }

        /// <summary>
        /// Replaces all pages with the contents of the file at path, read with Encoding.Default.
        /// When noCommand is true, text between marks is still left out of the pages but not
        /// applied, so the book is laid out with the current settings.
        /// </summary>
        public void LoadFile(String path, Boolean noCommand)
        {
            startPage = 0;
            mark = '#';
            // Kept so the draw methods can find image files beside the novel file.
            filePath = path;

            using (StreamReader read = new StreamReader(path, Encoding.Default))
            {

                Boolean isMark = false;
                int page = 0;
                int wordCounter = 0;
                int lineCounter = 0;
                char text;
                // This local hides the line-count field, which the loop therefore reads as
                // this.line.
                StringBuilder line = new StringBuilder();
                StringBuilder command = new StringBuilder();

                allNovel.Clear();
                // Page 0 exists before the first character is read, so SetLine always has a
                // target.
                allNovel.Add(new NovelPage());


                while (read.Peek() > -1)
                {
                    text = (char)read.Read();
                    // The comparison uses the current mark field on every character, so a Mark
                    // command switches delimiters at once.
                    if (text == mark)
                    {
                        if (isMark)
                        {
                            if (!noCommand)
                            {
                                // NextPage and Image are handled here because they need the loop's
                                // page and line state; every other command goes to CheckCommand.
                                String usedCommand = command.ToString();

                                if (usedCommand.Contains("NextPage"))
                                {
                                    // The unfinished line is flushed even if empty, so it ends the
                                    // old page and the new page starts clean.
                                    SetLine(page, line);
                                    SetPage(page);
                                    lineCounter = 0;
                                    wordCounter = 0;
                                    line = new StringBuilder();
                                    page++;
                                    allNovel.Add(new NovelPage());
                                }

                                else if (usedCommand.Contains("Image"))
                                {
                                    int index = usedCommand.IndexOf('=') + 1;
                                    // The image belongs to the page being filled when the command
                                    // is read.
                                    allNovel[page].ImageName = usedCommand.Substring(index, usedCommand.Length - index);
                                }

                                else
                                {
                                    CheckCommand(usedCommand);
                                }
                            }
                            isMark = false;
                            command = new StringBuilder();
                            // The closing mark goes into neither buffer.
                            continue;

                        }

                        else
                        {
                            // The opening mark falls through to the append below, so each command
                            // string starts with the mark character. Text after a mark that is
                            // never closed stays in the command buffer and never reaches a page.
                            isMark = true;
                        }

                    }

                    if (isMark)
                    {
                        command.Append(text);
                    }

                    else
                    {
                        // The newline itself stays in the line string; in CRLF files the '\r'
                        // before it was also appended and counted as a character.
                        line.Append(text);

                        //改行
                        if (text == '\n')
                        {
                            SetLine(page, line);
                            line = new StringBuilder();
                            lineCounter++;
                            wordCounter = 0;
                            int nextText = read.Peek();
                            // A new line that does not start with '「', a full-width space or a
                            // space gets a full-width space as indentation, which counts toward
                            // the line length.
                            if (nextText != '「' && nextText != '　' && nextText != ' ')
                            {
                                line.Append('　');
                                wordCounter++;
                            }
                        }

                        else
                        {
                            wordCounter++;
                        }

                        //折り返し
                        if (wordCounter >= word)
                        {
                            int nextText = read.Peek();
                            // Wrapping is held back while the next character is one of these
                            // punctuation marks or a line end, so that character stays on the
                            // current line. E.g. with Word 40, a '。' after the 40th character
                            // becomes the 41st, and the wrap happens after it unless another such
                            // character follows.
                            if (nextText != '。' && nextText != '、' && nextText != '\r' && nextText != '\n' && nextText != '」')
                            {
                                SetLine(page, line);
                                line = new StringBuilder();
                                lineCounter++;
                                wordCounter = 0;
                            }
                        }

                        //改ページ
                        if (lineCounter >= this.line)
                        {
                            // The page closes once Line lines are flushed. The builder was just
                            // reset by that flush, so at most the inserted indentation carries
                            // over to start the new page.
                            lineCounter = 0;
                            SetPage(page);
                            page++;
                            allNovel.Add(new NovelPage());
                        }
                    }
                }
                // The final partial line, possibly empty, is flushed onto the last page.
                endPage = page;
                SetLine(page, line);
                SetPage(endPage);
                // An even last index means an odd page count, so a closing page is added to even
                // it out: three pages (0 to 2) become four. That page takes the current page
                // settings, and the main font is swapped only for its one line.
                if (endPage % 2 == 0)
                {
                    endPage++;
                    allNovel.Add(new NovelPage());
                    Font usedFont = fontMain;
                    fontMain = new Font("Arial", 30);
                    SetLine(endPage, new StringBuilder("      End of this Novel"));
                    SetPage(endPage);
                    fontMain = usedFont;
                }
            }
            // Only a load that applied commands resets the formatting.
            if (!noCommand)
            {
                Clear();
            }
        }
    }
}
