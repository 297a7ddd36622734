using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belrino
{
	partial class ColorLabPP
	{
		#region Designer generated

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private System.Windows.Forms.Panel pagePanel;
        private System.Windows.Forms.Panel pageContentPanel;
        private System.Windows.Forms.ToolStrip pageTools;
        private System.Windows.Forms.ToolStripButton resetEffectBtn;
        private System.Windows.Forms.ToolStripContainer toolStripContainer2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView pageList;
        private System.Windows.Forms.ToolStrip pageListTools;
        private ToolStripButton upBtn;
        private ToolStripButton downBtn;
        private ToolStripLabel effectLabel;
        private ToolStripSeparator toolStripSeparator1;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pagePanel = new System.Windows.Forms.Panel();
            this.pageContentPanel = new System.Windows.Forms.Panel();
            this.pageTools = new System.Windows.Forms.ToolStrip();
            this.resetEffectBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.effectLabel = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pageList = new System.Windows.Forms.ListView();
            this.pageListTools = new System.Windows.Forms.ToolStrip();
            this.upBtn = new System.Windows.Forms.ToolStripButton();
            this.downBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
            this.pagePanel.SuspendLayout();
            this.pageTools.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pageListTools.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagePanel
            // 
            this.pagePanel.Controls.Add(this.pageContentPanel);
            this.pagePanel.Controls.Add(this.pageTools);
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Location = new System.Drawing.Point(136, 0);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(350, 381);
            this.pagePanel.TabIndex = 8;
            // 
            // pageContentPanel
            // 
            this.pageContentPanel.AutoScroll = true;
            this.pageContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageContentPanel.Location = new System.Drawing.Point(0, 25);
            this.pageContentPanel.Name = "pageContentPanel";
            this.pageContentPanel.Size = new System.Drawing.Size(350, 356);
            this.pageContentPanel.TabIndex = 0;
            // 
            // pageTools
            // 
            this.pageTools.AllowMerge = false;
            this.pageTools.AutoSize = false;
            this.pageTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.pageTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetEffectBtn,
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.effectLabel});
            this.pageTools.Location = new System.Drawing.Point(0, 0);
            this.pageTools.Name = "pageTools";
            this.pageTools.Size = new System.Drawing.Size(350, 25);
            this.pageTools.Stretch = true;
            this.pageTools.TabIndex = 0;
            this.pageTools.Text = "toolStrip1";
            // 
            // resetEffectBtn
            // 
            this.resetEffectBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.resetEffectBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.resetEffectBtn.Image = global::Belrino.Properties.Resources.resetarrow;
            this.resetEffectBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetEffectBtn.Name = "resetEffectBtn";
            this.resetEffectBtn.Size = new System.Drawing.Size(23, 22);
            this.resetEffectBtn.Text = "Reset current effect";
            this.resetEffectBtn.Click += new System.EventHandler(this.resetEffectBtn_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Belrino.Properties.Resources.logo1;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(104, 21);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // effectLabel
            // 
            this.effectLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.effectLabel.Name = "effectLabel";
            this.effectLabel.Size = new System.Drawing.Size(40, 22);
            this.effectLabel.Text = "effect";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pageList);
            this.panel1.Controls.Add(this.pageListTools);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(136, 381);
            this.panel1.TabIndex = 2;
            // 
            // pageList
            // 
            this.pageList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.pageList.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.pageList.AllowDrop = true;
            this.pageList.AutoArrange = false;
            this.pageList.CheckBoxes = true;
            this.pageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageList.FullRowSelect = true;
            this.pageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.pageList.HideSelection = false;
            this.pageList.LabelWrap = false;
            this.pageList.Location = new System.Drawing.Point(0, 25);
            this.pageList.MultiSelect = false;
            this.pageList.Name = "pageList";
            this.pageList.ShowGroups = false;
            this.pageList.Size = new System.Drawing.Size(136, 356);
            this.pageList.TabIndex = 8;
            this.pageList.UseCompatibleStateImageBehavior = false;
            this.pageList.View = System.Windows.Forms.View.List;
            // 
            // pageListTools
            // 
            this.pageListTools.AllowMerge = false;
            this.pageListTools.AutoSize = false;
            this.pageListTools.CanOverflow = false;
            this.pageListTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.pageListTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upBtn,
            this.downBtn});
            this.pageListTools.Location = new System.Drawing.Point(0, 0);
            this.pageListTools.Name = "pageListTools";
            this.pageListTools.Size = new System.Drawing.Size(136, 25);
            this.pageListTools.Stretch = true;
            this.pageListTools.TabIndex = 1;
            this.pageListTools.Text = "toolStrip2";
            // 
            // upBtn
            // 
            this.upBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upBtn.Image = global::Belrino.Properties.Resources.uparrow;
            this.upBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upBtn.Name = "upBtn";
            this.upBtn.Size = new System.Drawing.Size(23, 22);
            this.upBtn.Text = "Move effect up";
            // 
            // downBtn
            // 
            this.downBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downBtn.Image = global::Belrino.Properties.Resources.downarrow;
            this.downBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downBtn.Name = "downBtn";
            this.downBtn.Size = new System.Drawing.Size(23, 22);
            this.downBtn.Text = "Move effect down";
            // 
            // toolStripContainer2
            // 
            this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(150, 150);
            this.toolStripContainer2.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer2.Name = "toolStripContainer2";
            this.toolStripContainer2.Size = new System.Drawing.Size(150, 175);
            this.toolStripContainer2.TabIndex = 0;
            // 
            // ColorLabPP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(486, 381);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ColorLabPP";
            this.pagePanel.ResumeLayout(false);
            this.pageTools.ResumeLayout(false);
            this.pageTools.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pageListTools.ResumeLayout(false);
            this.pageListTools.PerformLayout();
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
