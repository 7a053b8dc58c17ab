/*
 * Progress dialog that shows a cycling dot string, an optional current/total record counter and a
 * Cancel button that raises Canceled. Callers drive the display through ProgressValue and
 * ProgressCurrentCount. The constructor chosen decides, on load, whether the counter labels appear
 * (non-zero total) or the Cancel button is hidden.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen_Loading : Form
    {
        /// <summary>
        /// Write-only; 0, 1 and 2 select ".", ".." and "..."; values above 2 leave the label
        /// unchanged.
        /// </summary>
        public int ProgressValue
        {
            set
            {
                if (value <= 2)
                    this.label_running.Text = DotsArray[value];
            }
        }

        /// <summary>
        /// Write-only; shown as a decimal string and reset to "0" on load.
        /// </summary>
        public int ProgressCurrentCount
        {
            set
            {
                this.label_current_value.Text = value.ToString();
            }
        }

        private string[] DotsArray = new string[] { ".", "..", "..." };
        private uint record_total_count = 0;
        private bool hide_cancal = false;

        /// <summary>
        /// Raised only by the Cancel button; the dialog does not close itself, so subscribers
        /// decide what follows.
        /// </summary>
        public event EventHandler<EventArgs> Canceled;

        public FunctionGen_Loading()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A non-zero total_count makes the load handler reveal the counter labels; 0 leaves them
        /// as the resources set them.
        /// </summary>
        public FunctionGen_Loading(uint total_count)
        {
            this.InitializeComponent();
            this.record_total_count = total_count;
        }

        /// <summary>
        /// true hides the Cancel button on load.
        /// </summary>
        public FunctionGen_Loading(bool sas_loading)
        {
            this.InitializeComponent();
            this.hide_cancal = sas_loading;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (this.Canceled != null)
                this.Canceled(this, e);
        }

        private void FunctionGen_Loading_Load(object sender, EventArgs e)
        {
            try
            {
                string active_language = GlobalVar.language_general_function_gen;

                // window title
                this.Text = this.Text = "DRASANEX Power Control - " + active_language;

                this.label_current_value.Text = "0";
                if (this.record_total_count != 0)
                {
                    Debug.WriteLine("### FuncGen Loading ### It is PV records downloading.");
                    this.label_total.Visible = true;
                    this.label_total_value.Visible = true;
                    this.label_current.Visible = true;
                    this.label_current_value.Visible = true;
                    this.label_total_value.Text = this.record_total_count.ToString();
                }

                if (this.hide_cancal)
                {
                    this.buttonCancel.Visible = false;
                    // Both labels move to the hidden button's row, keeping their X, so no gap is
                    // left where the button was.
                    this.label_loading.Location = new Point(this.label_loading.Location.X, this.buttonCancel.Location.Y);
                    this.label_running.Location = new Point(this.label_running.Location.X, this.buttonCancel.Location.Y);
                }
            }
            catch
            {
                Debug.WriteLine("### FunctionGen_Loading ### FunctionGen_Loading_Load() exception!");
            }
        }
    }
}
