/*
 * Holds the layout snapshot for one page: its text lines, with a font and a brush for each line,
 * plus page-level margins, colours, subtitle and page-number positions and an optional image name.
 * Novel fills it while loading, through SetLine for lines and SetPage for the rest, and reads it
 * back in its draw methods. Main, MainFont and MainBrush are parallel lists: entry i of each
 * describes the same line, and the draw code indexes all three with one counter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WindowsApplication1
{
    class NovelPage
    {
        /// <summary>
        /// Each entry is one column of vertical text, in right-to-left drawing order.
        /// </summary>
        private List<String> main = new List<string>();
        private Boolean pageOn;
        /// <summary>
        /// Top offset where every column starts.
        /// </summary>
        private int margin;
        /// <summary>
        /// Horizontal step between columns, also used to centre the block of columns.
        /// </summary>
        private int lineMargin;
        private String subtitleLeft;
        private String subtitleRight;
        /// <summary>
        /// File name relative to the loaded novel's folder; null unless an Image command set it for
        /// this page.
        /// </summary>
        private String imageName;
        private Point leftSubTitlePoint;
        private Point rightSubTitlePoint;
        private Point leftPagePoint;
        private Point rightPagePoint;
        private Color backColor;
        private List<Font> mainFont = new List<Font>();
        private Font subFont;
        private Font pageFont;
        /// <summary>
        /// Holds per-line brush clones, so later colour commands do not change this page.
        /// </summary>
        private List<SolidBrush> mainBrush = new List<SolidBrush>();
        private SolidBrush subBrush;
        private SolidBrush pageBrush;

        public NovelPage()
        {
        }
        
        public Boolean PageOn
        {
            get { return pageOn; }
            set { pageOn = value; }
        }

        public int Margin
        {
            get { return margin; }
            set { margin = value; }
        }

        public int LineMargin
        {
            get { return lineMargin; }
            set { lineMargin = value; }
        }

        /// <summary>
        /// The setter replaces the list without touching MainFont or MainBrush, so callers must
        /// keep the three lists the same length.
        /// </summary>
        public List<String> Main
        {
            get { return main; }
            set { main = value; }
        }

        public String SubTitleLeft
        {
            get { return subtitleLeft; }
            set { subtitleLeft = value; }
        }

        public String SubTitleRight
        {
            get { return subtitleRight; }
            set { subtitleRight = value; }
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

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        public List<Font> MainFont
        {
            get { return mainFont; }
            set { mainFont = value; }
        }

        public Font SubFont
        {
            get { return subFont; }
            set { subFont = value; }
        }

        public Font PageFont
        {
            get { return pageFont; }
            set { pageFont = value; }
        }

        public List<SolidBrush> MainBrush
        {
            get { return mainBrush; }
            set { mainBrush = value; }
        }

        public SolidBrush SubBrush
        {
            get { return subBrush; }
            set { subBrush = value; }
        }

        public SolidBrush PageBrush
        {
            get { return pageBrush; }
            set { pageBrush = value; }
        }

        public String ImageName
        {
            get { return imageName; }
            set { imageName = value; }
        }
    }
}
