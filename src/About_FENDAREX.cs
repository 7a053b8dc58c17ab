using System;

namespace Easy_Power
{
    /// <summary>
    /// About box of the battery simulator (FENDAREX): the About box with its name, and the program's version.
    /// </summary>
    public class About_FENDAREX : About
    {
        public About_FENDAREX()
        {
            Text = "About FENDAREX";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            label_app_name.Text = "FENDAREX";
            label_version.Text = GlobalVar.APP_NAME + " - " + label_version.Text;
        }
    }
}
