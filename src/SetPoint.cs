/*
 * Dialog for editing where the page number and subtitle sit on right and left pages. The
 * constructor loads eight X/Y inputs, each limited to one page's width or height, and four
 * properties rebuild Points from those inputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// ページ数とサブタイトルの位置を設定するダイアログ
    /// </summary>
    public partial class SetPoint : Form
    {
        //width,heightは1ページの大きさ
        public SetPoint(int width, int height, Point rightPage, Point rightSub, Point leftPage, Point leftSub)
        {
            InitializeComponent();
            SetValue(numericRightPageX, width, rightPage.X);
            SetValue(numericRightPageY, height, rightPage.Y);
            SetValue(numericRightSubX, width, rightSub.X);
            SetValue(numericRightSubY, height, rightSub.Y);
            SetValue(numericLeftPageX, width, leftPage.X);
            SetValue(numericLeftPageY, height, leftPage.Y);
            SetValue(numericLeftSubX, width, leftSub.X);
            SetValue(numericLeftSubY, height, leftSub.Y);
        }

        //0～maxの範囲で値を設定する
        private void SetValue(NumericUpDown numeric, int max, int value)
        {
            // Maximum is set first so that the clamped Value on the next line is accepted by the
            // control.
            numeric.Maximum = max;
            // Clamps instead of throwing: with max 500, -20 becomes 0 and 620 becomes 500, so a
            // position stored for a larger page still loads.
            numeric.Value = Math.Max(0, Math.Min(max, value));
        }

        //右ページのページ数の位置
        public Point RightPage
        {
            // Each read builds a new Point from the controls' current values, truncating each
            // decimal to int.
            get { return new Point((int)numericRightPageX.Value, (int)numericRightPageY.Value); }
        }

        //右ページのサブタイトルの位置
        public Point RightSub
        {
            get { return new Point((int)numericRightSubX.Value, (int)numericRightSubY.Value); }
        }

        //左ページのページ数の位置
        public Point LeftPage
        {
            get { return new Point((int)numericLeftPageX.Value, (int)numericLeftPageY.Value); }
        }

        //左ページのサブタイトルの位置
        public Point LeftSub
        {
            get { return new Point((int)numericLeftSubX.Value, (int)numericLeftSubY.Value); }
        }
    }
}
