/*
 * Asks whether to continue the update, with a countdown that chooses Continue by itself. Load sets
 * second_left to TIME_OUT, and the one-second timer counts it down in the label. Either button, or
 * the count reaching zero, sets DialogResult and closes the form.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Update_Continue_1 : Form
    {
        private const int TIME_OUT = 10;
        /// <summary>
        /// Seconds shown in the label, counted down by timer_cancel_Tick; at 0 the next tick closes
        /// the form with OK.
        /// </summary>
        private int second_left = 0;

        public Update_Continue_1()
        {
            InitializeComponent();
        }

        private void Update_Continue_1_Load(object sender, EventArgs e)
        {
            string title = GlobalVar.language_update_continue;
            this.Text = "Voltaris Power Control - " + title;
            
            if (GlobalVar.update_production_mode) this.Text += " - " + GlobalVar.language_production_mode;

            second_left = TIME_OUT;
            string str = second_left.ToString() + " " + GlobalVar.language_general_seconds;
            label_sec_left.Text = str;
        }

        private void button_continue_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void timer_cancel_Tick(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("### Update Continue ### Timer tick.");

            try
            {
                // Each tick shows the current value and then decrements it. Starting from 10, the
                // ticks show 10, 9 and so on down to 1, with the singular word at 1. The eleventh
                // tick finds 0 and closes with OK.
                if (second_left >= 1)
                {
                    string str = second_left.ToString() + " " + GlobalVar.language_general_seconds;
                    if (second_left <= 1) str = second_left.ToString() + " " + GlobalVar.language_general_second;
                    label_sec_left.Text = str;
                    second_left--;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Update Continue ### Timer Exception");
            }
        }

        private void Update_Continue_1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer so no tick can set DialogResult or call Close again once the form is
            // closing.
            timer_cancel.Enabled = false;
        }
    }
}
