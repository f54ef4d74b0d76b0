using System;
using System.Drawing;
using System.Windows.Forms;

namespace sel
{
	partial class PackageSelectForm
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.packageListBox = new System.Windows.Forms.ListBox();
			this.descLabel = new System.Windows.Forms.Label();
			this.startButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// packageListBox
			// 
			this.packageListBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.packageListBox.Location = new System.Drawing.Point(12, 12);
			this.packageListBox.Name = "packageListBox";
			this.packageListBox.Size = new System.Drawing.Size(200, 212);
			this.packageListBox.TabIndex = 0;
			this.packageListBox.SelectedIndexChanged += new System.EventHandler(this.packageListBox_SelectedIndexChanged);
			this.packageListBox.DoubleClick += new System.EventHandler(this.startButton_Click);
			// 
			// descLabel
			// 
			this.descLabel.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.descLabel.Location = new System.Drawing.Point(224, 12);
			this.descLabel.Name = "descLabel";
			this.descLabel.Size = new System.Drawing.Size(260, 212);
			this.descLabel.TabIndex = 1;
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(328, 232);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(75, 23);
			this.startButton.TabIndex = 2;
			this.startButton.Text = "start";
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(409, 232);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "cancel";
			// 
			// PackageSelectForm
			// 
			this.AcceptButton = this.startButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(496, 267);
			this.Controls.Add(this.packageListBox);
			this.Controls.Add(this.descLabel);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PackageSelectForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "start a package";
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.ListBox packageListBox;
		private System.Windows.Forms.Label descLabel;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
