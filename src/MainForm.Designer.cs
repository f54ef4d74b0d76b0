using System;
using System.Drawing;
using System.Windows.Forms;

namespace sel
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.logoPanel = new System.Windows.Forms.Panel();
			this.menuPanel = new System.Windows.Forms.Panel();
			this.menuTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.exitPanel = new System.Windows.Forms.Panel();
			this.updatePanel = new System.Windows.Forms.Panel();
			this.exitMarkPanel = new System.Windows.Forms.Panel();
			this.updateMarkPanel = new System.Windows.Forms.Panel();
			this.startMarkPanel = new System.Windows.Forms.Panel();
			this.startPanel = new System.Windows.Forms.Panel();
			this.infoLabel = new System.Windows.Forms.Label();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.dortmundPanel = new System.Windows.Forms.Panel();
			this.donatePanel = new System.Windows.Forms.Panel();
			this.mainTableLayoutPanel.SuspendLayout();
			this.menuPanel.SuspendLayout();
			this.menuTableLayoutPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.BackColor = System.Drawing.Color.White;
			this.mainTableLayoutPanel.ColumnCount = 2;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.mainTableLayoutPanel.Controls.Add(this.logoPanel, 1, 1);
			this.mainTableLayoutPanel.Controls.Add(this.menuPanel, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 1, 0);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 2;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(766, 321);
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// logoPanel
			// 
			this.logoPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("logoPanel.BackgroundImage")));
			this.logoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.logoPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.logoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.logoPanel.Location = new System.Drawing.Point(503, 208);
			this.logoPanel.Name = "logoPanel";
			this.logoPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.logoPanel.Size = new System.Drawing.Size(260, 110);
			this.logoPanel.TabIndex = 0;
			// 
			// menuPanel
			// 
			this.menuPanel.Controls.Add(this.menuTableLayoutPanel);
			this.menuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.menuPanel.Location = new System.Drawing.Point(3, 15);
			this.menuPanel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.menuPanel.Name = "menuPanel";
			this.mainTableLayoutPanel.SetRowSpan(this.menuPanel, 2);
			this.menuPanel.Size = new System.Drawing.Size(494, 303);
			this.menuPanel.TabIndex = 1;
			// 
			// menuTableLayoutPanel
			// 
			this.menuTableLayoutPanel.ColumnCount = 2;
			this.menuTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.menuTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.menuTableLayoutPanel.Controls.Add(this.exitPanel, 1, 2);
			this.menuTableLayoutPanel.Controls.Add(this.updatePanel, 1, 1);
			this.menuTableLayoutPanel.Controls.Add(this.exitMarkPanel, 0, 2);
			this.menuTableLayoutPanel.Controls.Add(this.updateMarkPanel, 0, 1);
			this.menuTableLayoutPanel.Controls.Add(this.startMarkPanel, 0, 0);
			this.menuTableLayoutPanel.Controls.Add(this.startPanel, 1, 0);
			this.menuTableLayoutPanel.Controls.Add(this.infoLabel, 1, 3);
			this.menuTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.menuTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.menuTableLayoutPanel.Name = "menuTableLayoutPanel";
			this.menuTableLayoutPanel.RowCount = 4;
			this.menuTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.menuTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.menuTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.menuTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.menuTableLayoutPanel.Size = new System.Drawing.Size(494, 303);
			this.menuTableLayoutPanel.TabIndex = 0;
			// 
			// exitPanel
			// 
			this.exitPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exitPanel.BackgroundImage")));
			this.exitPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.exitPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.exitPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.exitPanel.Location = new System.Drawing.Point(48, 115);
			this.exitPanel.Name = "exitPanel";
			this.exitPanel.Size = new System.Drawing.Size(350, 50);
			this.exitPanel.TabIndex = 5;
			// 
			// updatePanel
			// 
			this.updatePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("updatePanel.BackgroundImage")));
			this.updatePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.updatePanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.updatePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.updatePanel.Location = new System.Drawing.Point(48, 59);
			this.updatePanel.Name = "updatePanel";
			this.updatePanel.Size = new System.Drawing.Size(350, 50);
			this.updatePanel.TabIndex = 4;
			// 
			// exitMarkPanel
			// 
			this.exitMarkPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exitMarkPanel.BackgroundImage")));
			this.exitMarkPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.exitMarkPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.exitMarkPanel.Location = new System.Drawing.Point(6, 115);
			this.exitMarkPanel.Name = "exitMarkPanel";
			this.exitMarkPanel.Size = new System.Drawing.Size(36, 50);
			this.exitMarkPanel.TabIndex = 2;
			this.exitMarkPanel.Visible = false;
			// 
			// updateMarkPanel
			// 
			this.updateMarkPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("updateMarkPanel.BackgroundImage")));
			this.updateMarkPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.updateMarkPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.updateMarkPanel.Location = new System.Drawing.Point(6, 59);
			this.updateMarkPanel.Name = "updateMarkPanel";
			this.updateMarkPanel.Size = new System.Drawing.Size(36, 50);
			this.updateMarkPanel.TabIndex = 1;
			this.updateMarkPanel.Visible = false;
			// 
			// startMarkPanel
			// 
			this.startMarkPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startMarkPanel.BackgroundImage")));
			this.startMarkPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.startMarkPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.startMarkPanel.Location = new System.Drawing.Point(6, 3);
			this.startMarkPanel.Name = "startMarkPanel";
			this.startMarkPanel.Size = new System.Drawing.Size(36, 50);
			this.startMarkPanel.TabIndex = 0;
			this.startMarkPanel.Visible = false;
			// 
			// startPanel
			// 
			this.startPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startPanel.BackgroundImage")));
			this.startPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.startPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.startPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.startPanel.Location = new System.Drawing.Point(48, 3);
			this.startPanel.Name = "startPanel";
			this.startPanel.Size = new System.Drawing.Size(350, 50);
			this.startPanel.TabIndex = 3;
			// 
			// infoLabel
			// 
			this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoLabel.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.infoLabel.ForeColor = System.Drawing.Color.Black;
			this.infoLabel.Location = new System.Drawing.Point(48, 168);
			this.infoLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 8);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(443, 127);
			this.infoLabel.TabIndex = 6;
			this.infoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// updateTimer
			// 
			this.updateTimer.Interval = 10;
			this.updateTimer.Tick += new System.EventHandler(this.UpdateTimerTick);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.dortmundPanel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.donatePanel, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(503, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(260, 199);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// dortmundPanel
			// 
			this.dortmundPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dortmundPanel.BackgroundImage")));
			this.dortmundPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.dortmundPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dortmundPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.dortmundPanel.Location = new System.Drawing.Point(183, 83);
			this.dortmundPanel.Margin = new System.Windows.Forms.Padding(10);
			this.dortmundPanel.Name = "dortmundPanel";
			this.dortmundPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dortmundPanel.Size = new System.Drawing.Size(67, 106);
			this.dortmundPanel.TabIndex = 4;
			// 
			// donatePanel
			// 
			this.donatePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.donatePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("donatePanel.BackgroundImage")));
			this.donatePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.donatePanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.donatePanel.Location = new System.Drawing.Point(150, 10);
			this.donatePanel.Margin = new System.Windows.Forms.Padding(10);
			this.donatePanel.Name = "donatePanel";
			this.donatePanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.donatePanel.Size = new System.Drawing.Size(100, 53);
			this.donatePanel.TabIndex = 3;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(766, 321);
			this.Controls.Add(this.mainTableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calsaro-Exhibition-Loader";
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.menuPanel.ResumeLayout(false);
			this.menuTableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private System.Windows.Forms.Panel logoPanel;
		private System.Windows.Forms.Panel menuPanel;
		private System.Windows.Forms.TableLayoutPanel menuTableLayoutPanel;
		private System.Windows.Forms.Panel exitPanel;
		private System.Windows.Forms.Panel updatePanel;
		private System.Windows.Forms.Panel exitMarkPanel;
		private System.Windows.Forms.Panel updateMarkPanel;
		private System.Windows.Forms.Panel startMarkPanel;
		private System.Windows.Forms.Panel startPanel;
		private System.Windows.Forms.Label infoLabel;
		private Timer updateTimer;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel dortmundPanel;
		private Panel donatePanel;
	}
}
