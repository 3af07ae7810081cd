/*
 * Edits the review fetch condition held in MainForm.myOptionData: loading shows the stored choice,
 * and OK writes the chosen mode back. One mode is kept at a time, told apart by PastDays above
 * zero, else a non-default StartDate, else all reviews; Cancel leaves the data as it was because
 * only the OK handler writes it.
 */
using System;
using System.Windows.Forms;

namespace RakuRev
{
    public partial class ConditionForm : Form
    {
        public ConditionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存されている取得条件を表示する
        /// </summary>
        private void ConditionForm_Load(object sender, EventArgs e)
        {
            nonTodayCheckBox.Checked = MainForm.myOptionData.NonTodayFlg;
            // Tested in this order, so a positive day count wins over stored dates; the up-down
            // control accepts only 1 to 3650.
            if (MainForm.myOptionData.PastDays > 0)
            {
                pastDaysRadioButton.Checked = true;
                pastDaysNumericUpDown.Value = MainForm.myOptionData.PastDays;
            }
            else if (MainForm.myOptionData.StartDate.CompareTo(new DateTime()) != 0)
            {
                rangeRadioButton.Checked = true;
                startDateTimePicker.Value = MainForm.myOptionData.StartDate;
                endDateTimePicker.Value = MainForm.myOptionData.EndDate;
            }
            else
                allRadioButton.Checked = true;
        }

        /// <summary>
        /// 選んだ取得条件を保存する。日付の範囲はMainFormのSetDateRangeで求める。
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            MainForm.myOptionData.NonTodayFlg = nonTodayCheckBox.Checked;
            // Every mode is reset first so only the chosen one leaves values behind, and choosing
            // all reviews keeps all three at their defaults.
            MainForm.myOptionData.PastDays = 0;
            MainForm.myOptionData.StartDate = new DateTime();
            MainForm.myOptionData.EndDate = new DateTime();
            if (pastDaysRadioButton.Checked)
            {
                MainForm.myOptionData.PastDays = (int)pastDaysNumericUpDown.Value;
            }
            else if (rangeRadioButton.Checked)
            {
                // Date drops the time of day, so a range is stored as whole days.
                MainForm.myOptionData.StartDate = startDateTimePicker.Value.Date;
                MainForm.myOptionData.EndDate = endDateTimePicker.Value.Date;
            }
        }
    }
}
