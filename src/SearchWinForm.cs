/*
 * Shows a small window while a device search runs on a background thread. A 500 ms timer starts
 * the thread on its first tick and animates trailing dots on every tick. Once the thread sets
 * search_thread_done, the next tick refreshes the main window's device list and closes the form.
 * mMain_Win must be set before the search finishes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace Easy_Power {
	/// <summary>
	/// Beschreibung für Suchfenster.
	/// </summary>
	public class SearchWinForm : System.Windows.Forms.Form
	{
		#region member

		/// <summary>
		/// Index into DotsArray for the next tick; it goes back to 0 when it reaches counter_max.
		/// </summary>
		private ushort counter = 0;

		private const ushort counter_max = 4;

		private string[] DotsArray = new string [] { "...", "....", ".....", "......" };

		/// <summary>
		/// Makes sure the search thread is created only once, on the first timer tick.
		/// </summary>
		private bool search_thread_first_tick = true;

		private System.Threading.Thread search_thread = null;
		/// <summary>
		/// Set by the worker thread and polled by timer1_Tick on the UI thread.
		/// </summary>
		public bool search_thread_done = false;

		private System.Windows.Forms.Label label_search;
		private System.Windows.Forms.Label label_name;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label labDevice;
		private System.Windows.Forms.Label label_dot;

		private System.ComponentModel.IContainer components = null;

		public Main_Win mMain_Win;

		private const ushort CycelCntMax = 2;
		#endregion

		#region main

		public SearchWinForm()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		public void search_thread_function()
		{
			SearchForDevice mSearchForDevice = new SearchForDevice();
			// used for search button
			if (GlobalVar.search_with_open_function == true) // used single open function
			{
			}
			else
			{
				// Skipped when the search comes from the single open function.
				mSearchForDevice.clearDeviceInfo();
			}

			if (GlobalVar.boolUSBEnable == true) mSearchForDevice.USBSearch();  // search for adapters via USB not NET
			if (GlobalVar.boolNETEnable == true) mSearchForDevice.NETSearch();  // search for adapters via NET/Ethernet not USB
			// Set only after both searches return, so the next tick closes the form.
			search_thread_done = true; // Search Form ready
			GlobalVar.search_form_closed_by_user = false;
		}

		#endregion

		#region event

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (search_thread_first_tick == true)
			{
				search_thread_first_tick = false;
				search_thread = new System.Threading.Thread(this.search_thread_function);
				search_thread.Start();
			}

			if (search_thread_done == true)
			{
				timer1.Enabled = false;
				mMain_Win.add_device_to_listview();
				// The dot update below still runs on this same tick after Close.
				this.Close();
			}

			// Example: counter goes 0, 1, 2, 3 and is reset at 4, so the label cycles from three
			// to six dots.
			if (counter == counter_max) counter = 0;

			label_dot.Text = DotsArray[counter++];
		}

		private void SearchWinForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		private void SearchWinForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				string label_search_text = GlobalVar.language_general_search;

				this.Text = "DRASANEX Power Control - " + label_search_text;
				// Centers label_search horizontally, then places label_dot right after it.
				label_search.Left = (this.ClientSize.Width - label_search.Size.Width) / 2;
				label_dot.Left = label_search.Left + label_search.Width;
			}
			catch
			{
				System.Diagnostics.Debug.WriteLine("### SearchWinForm ### SearchWinForm_Load() exception!");
			}
		}
		#endregion

		#region clean-up

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchWinForm));
			this.label_search = new System.Windows.Forms.Label();
			this.label_name = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.labDevice = new System.Windows.Forms.Label();
			this.label_dot = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_search
			// 
			resources.ApplyResources(this.label_search, "label_search");
			this.label_search.ForeColor = System.Drawing.SystemColors.Window;
			this.label_search.Name = "label_search";
			// 
			// label_name
			// 
			resources.ApplyResources(this.label_name, "label_name");
			this.label_name.ForeColor = System.Drawing.SystemColors.Window;
			this.label_name.Name = "label_name";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// labDevice
			// 
			resources.ApplyResources(this.labDevice, "labDevice");
			this.labDevice.ForeColor = System.Drawing.SystemColors.Window;
			this.labDevice.Name = "labDevice";
			// 
			// label_dot
			// 
			resources.ApplyResources(this.label_dot, "label_dot");
			this.label_dot.BackColor = System.Drawing.Color.Transparent;
			this.label_dot.ForeColor = System.Drawing.SystemColors.Window;
			this.label_dot.Name = "label_dot";
			// 
			// SearchWinForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.HotTrack;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label_dot);
			this.Controls.Add(this.label_search);
			this.Controls.Add(this.label_name);
			this.Controls.Add(this.labDevice);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "SearchWinForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchWinForm_FormClosing);
			this.Load += new System.EventHandler(this.SearchWinForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
