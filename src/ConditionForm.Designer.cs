namespace RakuRev
{
    partial class ConditionForm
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
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.pastDaysRadioButton = new System.Windows.Forms.RadioButton();
            this.pastDaysNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nonTodayCheckBox = new System.Windows.Forms.CheckBox();
            this.rangeRadioButton = new System.Windows.Forms.RadioButton();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pastDaysNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // allRadioButton
            // 
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.Location = new System.Drawing.Point(16, 16);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(143, 16);
            this.allRadioButton.TabIndex = 0;
            this.allRadioButton.TabStop = true;
            this.allRadioButton.Text = "すべてのレビューを取得(&A)";
            this.allRadioButton.UseVisualStyleBackColor = true;
            // 
            // pastDaysRadioButton
            // 
            this.pastDaysRadioButton.AutoSize = true;
            this.pastDaysRadioButton.Location = new System.Drawing.Point(16, 44);
            this.pastDaysRadioButton.Name = "pastDaysRadioButton";
            this.pastDaysRadioButton.Size = new System.Drawing.Size(62, 16);
            this.pastDaysRadioButton.TabIndex = 1;
            this.pastDaysRadioButton.TabStop = true;
            this.pastDaysRadioButton.Text = "過去(&P)";
            this.pastDaysRadioButton.UseVisualStyleBackColor = true;
            // 
            // pastDaysNumericUpDown
            // 
            this.pastDaysNumericUpDown.Location = new System.Drawing.Point(84, 42);
            this.pastDaysNumericUpDown.Maximum = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.pastDaysNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pastDaysNumericUpDown.Name = "pastDaysNumericUpDown";
            this.pastDaysNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.pastDaysNumericUpDown.TabIndex = 2;
            this.pastDaysNumericUpDown.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(150, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "日間";
            // 
            // nonTodayCheckBox
            // 
            this.nonTodayCheckBox.AutoSize = true;
            this.nonTodayCheckBox.Location = new System.Drawing.Point(36, 68);
            this.nonTodayCheckBox.Name = "nonTodayCheckBox";
            this.nonTodayCheckBox.Size = new System.Drawing.Size(120, 16);
            this.nonTodayCheckBox.TabIndex = 4;
            this.nonTodayCheckBox.Text = "今日の分を含めない(&T)";
            this.nonTodayCheckBox.UseVisualStyleBackColor = true;
            // 
            // rangeRadioButton
            // 
            this.rangeRadioButton.AutoSize = true;
            this.rangeRadioButton.Location = new System.Drawing.Point(16, 96);
            this.rangeRadioButton.Name = "rangeRadioButton";
            this.rangeRadioButton.Size = new System.Drawing.Size(95, 16);
            this.rangeRadioButton.TabIndex = 5;
            this.rangeRadioButton.TabStop = true;
            this.rangeRadioButton.Text = "期間を指定(&R)";
            this.rangeRadioButton.UseVisualStyleBackColor = true;
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.startDateTimePicker.Location = new System.Drawing.Point(36, 120);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Size = new System.Drawing.Size(130, 19);
            this.startDateTimePicker.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "～";
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endDateTimePicker.Location = new System.Drawing.Point(196, 120);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(130, 19);
            this.endDateTimePicker.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(170, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(251, 156);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ConditionForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(342, 191);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.endDateTimePicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.startDateTimePicker);
            this.Controls.Add(this.rangeRadioButton);
            this.Controls.Add(this.nonTodayCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pastDaysNumericUpDown);
            this.Controls.Add(this.pastDaysRadioButton);
            this.Controls.Add(this.allRadioButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "レビュー取得条件";
            this.Load += new System.EventHandler(this.ConditionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pastDaysNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton pastDaysRadioButton;
        private System.Windows.Forms.NumericUpDown pastDaysNumericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox nonTodayCheckBox;
        private System.Windows.Forms.RadioButton rangeRadioButton;
        private System.Windows.Forms.DateTimePicker startDateTimePicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
