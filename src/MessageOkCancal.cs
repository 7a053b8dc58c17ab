using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Asks the user a yes/no question. ShowDialog returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    public partial class MessageOkCancal : Form
    {
        public MessageOkCancal(string text)
        {
            InitializeComponent();
            label_message.Text = text;
        }

        private void MessageOkCancal_Load(object sender, EventArgs e)
        {
            button_yes.Text = GlobalVar.language_general_yes;
            button_no.Text = GlobalVar.language_general_no;
        }
    }
}
