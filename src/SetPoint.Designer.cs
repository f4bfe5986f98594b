namespace WindowsApplication1
{
    partial class SetPoint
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
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelRightPage = new System.Windows.Forms.Label();
            this.numericRightPageX = new System.Windows.Forms.NumericUpDown();
            this.numericRightPageY = new System.Windows.Forms.NumericUpDown();
            this.labelRightSub = new System.Windows.Forms.Label();
            this.numericRightSubX = new System.Windows.Forms.NumericUpDown();
            this.numericRightSubY = new System.Windows.Forms.NumericUpDown();
            this.labelLeftPage = new System.Windows.Forms.Label();
            this.numericLeftPageX = new System.Windows.Forms.NumericUpDown();
            this.numericLeftPageY = new System.Windows.Forms.NumericUpDown();
            this.labelLeftSub = new System.Windows.Forms.Label();
            this.numericLeftSubX = new System.Windows.Forms.NumericUpDown();
            this.numericLeftSubY = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightPageX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightPageY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightSubX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightSubY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftPageX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftPageY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftSubX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftSubY)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(158, 12);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(11, 12);
            this.labelX.TabIndex = 0;
            this.labelX.Text = "X";
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(228, 12);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(11, 12);
            this.labelY.TabIndex = 1;
            this.labelY.Text = "Y";
            // 
            // labelRightPage
            // 
            this.labelRightPage.AutoSize = true;
            this.labelRightPage.Location = new System.Drawing.Point(12, 34);
            this.labelRightPage.Name = "labelRightPage";
            this.labelRightPage.Size = new System.Drawing.Size(125, 12);
            this.labelRightPage.TabIndex = 2;
            this.labelRightPage.Text = "右ページのページ数";
            // 
            // numericRightPageX
            // 
            this.numericRightPageX.Location = new System.Drawing.Point(150, 32);
            this.numericRightPageX.Name = "numericRightPageX";
            this.numericRightPageX.Size = new System.Drawing.Size(60, 19);
            this.numericRightPageX.TabIndex = 3;
            // 
            // numericRightPageY
            // 
            this.numericRightPageY.Location = new System.Drawing.Point(220, 32);
            this.numericRightPageY.Name = "numericRightPageY";
            this.numericRightPageY.Size = new System.Drawing.Size(60, 19);
            this.numericRightPageY.TabIndex = 4;
            // 
            // labelRightSub
            // 
            this.labelRightSub.AutoSize = true;
            this.labelRightSub.Location = new System.Drawing.Point(12, 60);
            this.labelRightSub.Name = "labelRightSub";
            this.labelRightSub.Size = new System.Drawing.Size(125, 12);
            this.labelRightSub.TabIndex = 5;
            this.labelRightSub.Text = "右ページのサブタイトル";
            // 
            // numericRightSubX
            // 
            this.numericRightSubX.Location = new System.Drawing.Point(150, 58);
            this.numericRightSubX.Name = "numericRightSubX";
            this.numericRightSubX.Size = new System.Drawing.Size(60, 19);
            this.numericRightSubX.TabIndex = 6;
            // 
            // numericRightSubY
            // 
            this.numericRightSubY.Location = new System.Drawing.Point(220, 58);
            this.numericRightSubY.Name = "numericRightSubY";
            this.numericRightSubY.Size = new System.Drawing.Size(60, 19);
            this.numericRightSubY.TabIndex = 7;
            // 
            // labelLeftPage
            // 
            this.labelLeftPage.AutoSize = true;
            this.labelLeftPage.Location = new System.Drawing.Point(12, 86);
            this.labelLeftPage.Name = "labelLeftPage";
            this.labelLeftPage.Size = new System.Drawing.Size(125, 12);
            this.labelLeftPage.TabIndex = 8;
            this.labelLeftPage.Text = "左ページのページ数";
            // 
            // numericLeftPageX
            // 
            this.numericLeftPageX.Location = new System.Drawing.Point(150, 84);
            this.numericLeftPageX.Name = "numericLeftPageX";
            this.numericLeftPageX.Size = new System.Drawing.Size(60, 19);
            this.numericLeftPageX.TabIndex = 9;
            // 
            // numericLeftPageY
            // 
            this.numericLeftPageY.Location = new System.Drawing.Point(220, 84);
            this.numericLeftPageY.Name = "numericLeftPageY";
            this.numericLeftPageY.Size = new System.Drawing.Size(60, 19);
            this.numericLeftPageY.TabIndex = 10;
            // 
            // labelLeftSub
            // 
            this.labelLeftSub.AutoSize = true;
            this.labelLeftSub.Location = new System.Drawing.Point(12, 112);
            this.labelLeftSub.Name = "labelLeftSub";
            this.labelLeftSub.Size = new System.Drawing.Size(125, 12);
            this.labelLeftSub.TabIndex = 11;
            this.labelLeftSub.Text = "左ページのサブタイトル";
            // 
            // numericLeftSubX
            // 
            this.numericLeftSubX.Location = new System.Drawing.Point(150, 110);
            this.numericLeftSubX.Name = "numericLeftSubX";
            this.numericLeftSubX.Size = new System.Drawing.Size(60, 19);
            this.numericLeftSubX.TabIndex = 12;
            // 
            // numericLeftSubY
            // 
            this.numericLeftSubY.Location = new System.Drawing.Point(220, 110);
            this.numericLeftSubY.Name = "numericLeftSubY";
            this.numericLeftSubY.Size = new System.Drawing.Size(60, 19);
            this.numericLeftSubY.TabIndex = 13;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(124, 144);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(205, 144);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SetPoint
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 179);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericLeftSubY);
            this.Controls.Add(this.numericLeftSubX);
            this.Controls.Add(this.labelLeftSub);
            this.Controls.Add(this.numericLeftPageY);
            this.Controls.Add(this.numericLeftPageX);
            this.Controls.Add(this.labelLeftPage);
            this.Controls.Add(this.numericRightSubY);
            this.Controls.Add(this.numericRightSubX);
            this.Controls.Add(this.labelRightSub);
            this.Controls.Add(this.numericRightPageY);
            this.Controls.Add(this.numericRightPageX);
            this.Controls.Add(this.labelRightPage);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "位置の設定";
            ((System.ComponentModel.ISupportInitialize)(this.numericRightPageX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightPageY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightSubX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightSubY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftPageX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftPageY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftSubX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftSubY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelRightPage;
        private System.Windows.Forms.NumericUpDown numericRightPageX;
        private System.Windows.Forms.NumericUpDown numericRightPageY;
        private System.Windows.Forms.Label labelRightSub;
        private System.Windows.Forms.NumericUpDown numericRightSubX;
        private System.Windows.Forms.NumericUpDown numericRightSubY;
        private System.Windows.Forms.Label labelLeftPage;
        private System.Windows.Forms.NumericUpDown numericLeftPageX;
        private System.Windows.Forms.NumericUpDown numericLeftPageY;
        private System.Windows.Forms.Label labelLeftSub;
        private System.Windows.Forms.NumericUpDown numericLeftSubX;
        private System.Windows.Forms.NumericUpDown numericLeftSubY;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
