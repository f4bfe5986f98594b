/*
 * Dialog asking for one bounded integer; the constructor sets caption, range and start value, and
 * Value reads back the entry as an int.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// 整数を1つ設定するダイアログ
    /// </summary>
    public partial class SetInt : Form
    {
        public SetInt(String label, String title, int min, int max, int value)
        {
            InitializeComponent();
            this.Text = title;
            labelValue.Text = label;
            numericValue.Minimum = min;
            numericValue.Maximum = max;
            // Set after both bounds, since NumericUpDown throws when Value falls outside
            // Minimum..Maximum.
            numericValue.Value = value;
        }

        //設定された値
        public int Value
        {
            get { return (int)numericValue.Value; }
        }
    }
}
