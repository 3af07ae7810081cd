/*
 * Find dialog that passes the entered text to its owner's FindDataGridView.
 */
using System;
using System.Windows.Forms;

namespace RakuRev
{
    public partial class FindForm : Form
    {
        public FindForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 入力した文字列を親フォームの一覧から検索する。ダイアログは次の検索のために開いたままにする。
        /// </summary>
        private void findNextButton_Click(object sender, EventArgs e)
        {
            // Empty input is ignored; the cast below requires the owner to be a MainForm.
            if (findTextBox.Text == "") return;
            ((MainForm)this.Owner).FindDataGridView(findTextBox.Text);
        }
    }
}
