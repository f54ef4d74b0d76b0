/*
 * Lets the user pick one package from parallel name, command and description arrays, showing the
 * chosen entry's description and handing its command back through cmd together with an OK dialog
 * result.
 */
using System;
using System.Windows.Forms;

namespace sel
{
	public partial class PackageSelectForm : Form
	{
		public String cmd;
		String[] pack_cmd;
		String[] pack_desc;
		
		public PackageSelectForm(String[] pack_name, String[] pack_cmd, String[] pack_desc)
		{
			InitializeComponent();
			
			this.pack_cmd=pack_cmd;
			this.pack_desc=pack_desc;
			packageListBox.Items.AddRange(pack_name);
			// Selecting index 0 raises SelectedIndexChanged, so a description shows at once.
			packageListBox.SelectedIndex=0;
		}
		
		void packageListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			descLabel.Text=pack_desc[packageListBox.SelectedIndex];
		}
		
		void startButton_Click(object sender, EventArgs e)
		{
			cmd=pack_cmd[packageListBox.SelectedIndex];
			DialogResult=DialogResult.OK;
		}
	}
}
