/*
 * Provides the Adjust panel that edits white balance, input levels with gamma, brightness,
 * contrast, contrast center, output levels and blend, all held in PropsCtr.m_Props. OnPropsUpdated
 * copies those fields into the controls. Slider and edit handlers write values back through
 * PropsCtr.ApplyValue, while resets, presets and eyedropper picks assign fields directly and then
 * call PropsCtr.ForceApply. Input gamma is stored offset by one and mapped to and from the middle
 * handle of the input bar relative to the current input low and high. The eyedroppers are toggle
 * buttons that capture the mouse, and the hook handler registered in the constructor samples a
 * screen pixel on the next left click.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Belrino
{
	internal class LevelsControl : CLControl
	{
		/// <summary>
		/// Owns the three context menus created in InitializeComponent; it is disposed together
		/// with them in Dispose.
		/// </summary>
		IContainer components = null;
        private GroupBox groupBox3;
        private ComboBox channelCombo;
        NumericUpDown blendEdit;
        Label blendLabel;
        NValueBar outRangeBar;
        NValueBar inRangeBar;
        Label label3;
        Label label2;
        TrackBar blendBar;
        GroupBox groupBox4;
        Label label11;
        Label label8;
        TrackBar ccenterBar;
        NumericUpDown brightEdit;
        NumericUpDown ccenterEdit;
        TrackBar brightBar;
        Label label10;
        TrackBar contBar;
        NumericUpDown contEdit;
        GroupBox groupBox1;
        Label label1;
        private Panel wbNeutralPanel;
        private CheckBox wbNeutralDropper;
        private ContextMenuStrip commonCtx;
        private ToolStripMenuItem resetItem;
        private CheckBox lvWhiteDropper;
        private CheckBox lvBlackDropper;
        private Label label4;
        private GroupBox groupBox2;
        private Button outPresetBtn;
        private ContextMenuStrip outPresetCtx;
        private ToolStripMenuItem outQuickStudioRGBItem;
        private ToolStripMenuItem outQuickResetItem;
        private Button inPresetBtn;
        private ContextMenuStrip inPresetCtx;
        private ToolStripMenuItem inPresetReset;
        private ToolStripMenuItem inPresetFromStudioRGB;
        private ToolStripMenuItem inPresetFromStudioRGBBoth;
        private ToolStripMenuItem inPresetFromStudioBlack;
        private CheckBox lvGrayDropper;


		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Removes the handler added in the constructor, so the hook no longer calls into
				// this disposed control.
				MouseHook.Handler -= mouseHookHandler;
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		///
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///
		private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.Drawing2D.ColorBlend colorBlend1 = new System.Drawing.Drawing2D.ColorBlend();
            System.Drawing.Drawing2D.ColorBlend colorBlend2 = new System.Drawing.Drawing2D.ColorBlend();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvGrayDropper = new System.Windows.Forms.CheckBox();
            this.commonCtx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inPresetBtn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lvWhiteDropper = new System.Windows.Forms.CheckBox();
            this.lvBlackDropper = new System.Windows.Forms.CheckBox();
            this.inRangeBar = new Belrino.NValueBar();
            this.label2 = new System.Windows.Forms.Label();
            this.channelCombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.outRangeBar = new Belrino.NValueBar();
            this.blendEdit = new System.Windows.Forms.NumericUpDown();
            this.blendLabel = new System.Windows.Forms.Label();
            this.blendBar = new System.Windows.Forms.TrackBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ccenterBar = new System.Windows.Forms.TrackBar();
            this.brightEdit = new System.Windows.Forms.NumericUpDown();
            this.ccenterEdit = new System.Windows.Forms.NumericUpDown();
            this.brightBar = new System.Windows.Forms.TrackBar();
            this.label10 = new System.Windows.Forms.Label();
            this.contBar = new System.Windows.Forms.TrackBar();
            this.contEdit = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.wbNeutralDropper = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.wbNeutralPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.outPresetBtn = new System.Windows.Forms.Button();
            this.outPresetCtx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.outQuickResetItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outQuickStudioRGBItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inPresetCtx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inPresetReset = new System.Windows.Forms.ToolStripMenuItem();
            this.inPresetFromStudioRGB = new System.Windows.Forms.ToolStripMenuItem();
            this.inPresetFromStudioRGBBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.inPresetFromStudioBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3.SuspendLayout();
            this.commonCtx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blendEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blendBar)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccenterBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccenterEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contEdit)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.outPresetCtx.SuspendLayout();
            this.inPresetCtx.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvGrayDropper);
            this.groupBox3.Controls.Add(this.inPresetBtn);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.lvWhiteDropper);
            this.groupBox3.Controls.Add(this.lvBlackDropper);
            this.groupBox3.Controls.Add(this.inRangeBar);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.channelCombo);
            this.groupBox3.Location = new System.Drawing.Point(4, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(343, 86);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "2) Input range";
            // 
            // lvGrayDropper
            // 
            this.lvGrayDropper.Appearance = System.Windows.Forms.Appearance.Button;
            this.lvGrayDropper.ContextMenuStrip = this.commonCtx;
            this.lvGrayDropper.Image = global::Belrino.Properties.Resources.gdrop;
            this.lvGrayDropper.Location = new System.Drawing.Point(219, 16);
            this.lvGrayDropper.Margin = new System.Windows.Forms.Padding(0);
            this.lvGrayDropper.Name = "lvGrayDropper";
            this.lvGrayDropper.Size = new System.Drawing.Size(27, 27);
            this.lvGrayDropper.TabIndex = 45;
            this.lvGrayDropper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lvGrayDropper.UseVisualStyleBackColor = false;
            this.lvGrayDropper.CheckedChanged += new System.EventHandler(this.lvGrayDropper_CheckedChanged);
            // 
            // commonCtx
            // 
            this.commonCtx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetItem});
            this.commonCtx.Name = "sliderCtx";
            this.commonCtx.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.commonCtx.ShowImageMargin = false;
            this.commonCtx.Size = new System.Drawing.Size(89, 26);
            // 
            // resetItem
            // 
            this.resetItem.Name = "resetItem";
            this.resetItem.Size = new System.Drawing.Size(88, 22);
            this.resetItem.Text = "Reset";
            this.resetItem.Click += new System.EventHandler(this.resetItem_Click);
            // 
            // inPresetBtn
            // 
            this.inPresetBtn.AutoSize = true;
            this.inPresetBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inPresetBtn.Location = new System.Drawing.Point(290, 0);
            this.inPresetBtn.Name = "inPresetBtn";
            this.inPresetBtn.Size = new System.Drawing.Size(47, 23);
            this.inPresetBtn.TabIndex = 44;
            this.inPresetBtn.Text = "Preset";
            this.inPresetBtn.UseVisualStyleBackColor = true;
            this.inPresetBtn.Click += new System.EventHandler(this.inPresetBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "Mode";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvWhiteDropper
            // 
            this.lvWhiteDropper.Appearance = System.Windows.Forms.Appearance.Button;
            this.lvWhiteDropper.ContextMenuStrip = this.commonCtx;
            this.lvWhiteDropper.Image = global::Belrino.Properties.Resources.wdrop;
            this.lvWhiteDropper.Location = new System.Drawing.Point(246, 16);
            this.lvWhiteDropper.Margin = new System.Windows.Forms.Padding(0);
            this.lvWhiteDropper.Name = "lvWhiteDropper";
            this.lvWhiteDropper.Size = new System.Drawing.Size(27, 27);
            this.lvWhiteDropper.TabIndex = 42;
            this.lvWhiteDropper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lvWhiteDropper.UseVisualStyleBackColor = false;
            this.lvWhiteDropper.CheckedChanged += new System.EventHandler(this.lvWhiteDropper_CheckedChanged);
            // 
            // lvBlackDropper
            // 
            this.lvBlackDropper.Appearance = System.Windows.Forms.Appearance.Button;
            this.lvBlackDropper.ContextMenuStrip = this.commonCtx;
            this.lvBlackDropper.Image = global::Belrino.Properties.Resources.bdrop;
            this.lvBlackDropper.Location = new System.Drawing.Point(192, 16);
            this.lvBlackDropper.Margin = new System.Windows.Forms.Padding(0);
            this.lvBlackDropper.Name = "lvBlackDropper";
            this.lvBlackDropper.Size = new System.Drawing.Size(27, 27);
            this.lvBlackDropper.TabIndex = 40;
            this.lvBlackDropper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lvBlackDropper.UseVisualStyleBackColor = false;
            this.lvBlackDropper.CheckedChanged += new System.EventHandler(this.lvBlackDropper_CheckedChanged);
            // 
            // inRangeBar
            // 
            this.inRangeBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            colorBlend1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.White};
            colorBlend1.Positions = new float[] {
        0F,
        1F};
            this.inRangeBar.Colors = colorBlend1;
            this.inRangeBar.ContextMenuStrip = this.commonCtx;
            this.inRangeBar.HighEnabled = true;
            this.inRangeBar.HighValue = 255;
            this.inRangeBar.Location = new System.Drawing.Point(55, 46);
            this.inRangeBar.LowEnabled = true;
            this.inRangeBar.LowValue = 0;
            this.inRangeBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.inRangeBar.Maximum = 255;
            this.inRangeBar.MidEnabled = true;
            this.inRangeBar.MidValue = 128;
            this.inRangeBar.Minimum = 0;
            this.inRangeBar.Name = "inRangeBar";
            this.inRangeBar.Size = new System.Drawing.Size(282, 36);
            this.inRangeBar.TabIndex = 33;
            this.inRangeBar.MidChanging += new Belrino.NvbEventHandler(this.inRangeBar_MidChanging);
            this.inRangeBar.HighResetting += new Belrino.NvbEventHandler(this.inRangeBar_HighResetting);
            this.inRangeBar.MidResetting += new Belrino.NvbEventHandler(this.inRangeBar_MidResetting);
            this.inRangeBar.LowResetting += new Belrino.NvbEventHandler(this.inRangeBar_LowResetting);
            this.inRangeBar.LowChanging += new Belrino.NvbEventHandler(this.inRangeBar_LowChanging);
            this.inRangeBar.HighChanging += new Belrino.NvbEventHandler(this.inRangeBar_HighChanging);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Levels";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // channelCombo
            // 
            this.channelCombo.ContextMenuStrip = this.commonCtx;
            this.channelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelCombo.FormattingEnabled = true;
            this.channelCombo.Items.AddRange(new object[] {
            "RGB",
            "RGB and Alpha"});
            this.channelCombo.Location = new System.Drawing.Point(60, 19);
            this.channelCombo.Name = "channelCombo";
            this.channelCombo.Size = new System.Drawing.Size(107, 21);
            this.channelCombo.TabIndex = 0;
            this.channelCombo.SelectionChangeCommitted += new System.EventHandler(this.channelCombo_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Levels";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // outRangeBar
            // 
            this.outRangeBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            colorBlend2.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.White};
            colorBlend2.Positions = new float[] {
        0F,
        1F};
            this.outRangeBar.Colors = colorBlend2;
            this.outRangeBar.ContextMenuStrip = this.commonCtx;
            this.outRangeBar.HighEnabled = true;
            this.outRangeBar.HighValue = 255;
            this.outRangeBar.Location = new System.Drawing.Point(55, 26);
            this.outRangeBar.LowEnabled = true;
            this.outRangeBar.LowValue = 0;
            this.outRangeBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.outRangeBar.Maximum = 255;
            this.outRangeBar.MidEnabled = false;
            this.outRangeBar.MidValue = 128;
            this.outRangeBar.Minimum = 0;
            this.outRangeBar.Name = "outRangeBar";
            this.outRangeBar.Size = new System.Drawing.Size(282, 36);
            this.outRangeBar.TabIndex = 28;
            this.outRangeBar.HighResetting += new Belrino.NvbEventHandler(this.outRangeBar_HighResetting);
            this.outRangeBar.LowResetting += new Belrino.NvbEventHandler(this.outRangeBar_LowResetting);
            this.outRangeBar.LowChanging += new Belrino.NvbEventHandler(this.outRangeBar_LowChanging);
            this.outRangeBar.HighChanging += new Belrino.NvbEventHandler(this.outRangeBar_HighChanging);
            // 
            // blendEdit
            // 
            this.blendEdit.ContextMenuStrip = this.commonCtx;
            this.blendEdit.Enabled = false;
            this.blendEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.blendEdit.Location = new System.Drawing.Point(291, 3);
            this.blendEdit.Name = "blendEdit";
            this.blendEdit.Size = new System.Drawing.Size(56, 20);
            this.blendEdit.TabIndex = 42;
            this.blendEdit.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.blendEdit.ValueChanged += new System.EventHandler(this.blendEdit_ValueChanged);
            // 
            // blendLabel
            // 
            this.blendLabel.AutoSize = true;
            this.blendLabel.Enabled = false;
            this.blendLabel.Location = new System.Drawing.Point(3, 5);
            this.blendLabel.Name = "blendLabel";
            this.blendLabel.Size = new System.Drawing.Size(34, 13);
            this.blendLabel.TabIndex = 41;
            this.blendLabel.Text = "Blend";
            this.blendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // blendBar
            // 
            this.blendBar.AutoSize = false;
            this.blendBar.BackColor = System.Drawing.SystemColors.Control;
            this.blendBar.ContextMenuStrip = this.commonCtx;
            this.blendBar.Enabled = false;
            this.blendBar.LargeChange = 8;
            this.blendBar.Location = new System.Drawing.Point(40, 0);
            this.blendBar.Margin = new System.Windows.Forms.Padding(0);
            this.blendBar.Maximum = 100;
            this.blendBar.Name = "blendBar";
            this.blendBar.Size = new System.Drawing.Size(248, 27);
            this.blendBar.TabIndex = 40;
            this.blendBar.TickFrequency = 25;
            this.blendBar.Value = 100;
            this.blendBar.Scroll += new System.EventHandler(this.blendBar_Scroll);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.ccenterBar);
            this.groupBox4.Controls.Add(this.brightEdit);
            this.groupBox4.Controls.Add(this.ccenterEdit);
            this.groupBox4.Controls.Add(this.brightBar);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.contBar);
            this.groupBox4.Controls.Add(this.contEdit);
            this.groupBox4.Location = new System.Drawing.Point(4, 184);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(343, 107);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "3) Brightness && Contrast";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 27);
            this.label11.TabIndex = 31;
            this.label11.Text = "Contrast center";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 27);
            this.label8.TabIndex = 22;
            this.label8.Text = "Offset";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccenterBar
            // 
            this.ccenterBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccenterBar.AutoSize = false;
            this.ccenterBar.ContextMenuStrip = this.commonCtx;
            this.ccenterBar.LargeChange = 8;
            this.ccenterBar.Location = new System.Drawing.Point(94, 70);
            this.ccenterBar.Margin = new System.Windows.Forms.Padding(0);
            this.ccenterBar.Maximum = 100;
            this.ccenterBar.Name = "ccenterBar";
            this.ccenterBar.Size = new System.Drawing.Size(185, 27);
            this.ccenterBar.TabIndex = 30;
            this.ccenterBar.TickFrequency = 25;
            this.ccenterBar.Value = 50;
            this.ccenterBar.Scroll += new System.EventHandler(this.ccenterBar_Scroll);
            // 
            // brightEdit
            // 
            this.brightEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.brightEdit.ContextMenuStrip = this.commonCtx;
            this.brightEdit.Location = new System.Drawing.Point(282, 16);
            this.brightEdit.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.brightEdit.Name = "brightEdit";
            this.brightEdit.Size = new System.Drawing.Size(56, 20);
            this.brightEdit.TabIndex = 23;
            this.brightEdit.ValueChanged += new System.EventHandler(this.brightEdit_ValueChanged);
            // 
            // ccenterEdit
            // 
            this.ccenterEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ccenterEdit.ContextMenuStrip = this.commonCtx;
            this.ccenterEdit.Location = new System.Drawing.Point(282, 70);
            this.ccenterEdit.Name = "ccenterEdit";
            this.ccenterEdit.Size = new System.Drawing.Size(56, 20);
            this.ccenterEdit.TabIndex = 32;
            this.ccenterEdit.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ccenterEdit.ValueChanged += new System.EventHandler(this.ccenterEdit_ValueChanged);
            // 
            // brightBar
            // 
            this.brightBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.brightBar.AutoSize = false;
            this.brightBar.ContextMenuStrip = this.commonCtx;
            this.brightBar.LargeChange = 10;
            this.brightBar.Location = new System.Drawing.Point(94, 16);
            this.brightBar.Margin = new System.Windows.Forms.Padding(0);
            this.brightBar.Maximum = 100;
            this.brightBar.Minimum = -100;
            this.brightBar.Name = "brightBar";
            this.brightBar.Size = new System.Drawing.Size(185, 27);
            this.brightBar.TabIndex = 21;
            this.brightBar.TickFrequency = 50;
            this.brightBar.Scroll += new System.EventHandler(this.brightBar_Scroll);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 27);
            this.label10.TabIndex = 28;
            this.label10.Text = "Contrast";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contBar
            // 
            this.contBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contBar.AutoSize = false;
            this.contBar.ContextMenuStrip = this.commonCtx;
            this.contBar.LargeChange = 10;
            this.contBar.Location = new System.Drawing.Point(94, 43);
            this.contBar.Margin = new System.Windows.Forms.Padding(0);
            this.contBar.Maximum = 100;
            this.contBar.Minimum = -100;
            this.contBar.Name = "contBar";
            this.contBar.Size = new System.Drawing.Size(185, 27);
            this.contBar.TabIndex = 27;
            this.contBar.TickFrequency = 50;
            this.contBar.Scroll += new System.EventHandler(this.contBar_Scroll);
            // 
            // contEdit
            // 
            this.contEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contEdit.ContextMenuStrip = this.commonCtx;
            this.contEdit.Location = new System.Drawing.Point(282, 43);
            this.contEdit.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.contEdit.Name = "contEdit";
            this.contEdit.Size = new System.Drawing.Size(56, 20);
            this.contEdit.TabIndex = 29;
            this.contEdit.ValueChanged += new System.EventHandler(this.contEdit_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.wbNeutralDropper);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.wbNeutralPanel);
            this.groupBox1.Location = new System.Drawing.Point(4, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(343, 57);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1) White Balance";
            // 
            // wbNeutralDropper
            // 
            this.wbNeutralDropper.Appearance = System.Windows.Forms.Appearance.Button;
            this.wbNeutralDropper.ContextMenuStrip = this.commonCtx;
            this.wbNeutralDropper.Image = global::Belrino.Properties.Resources.wbdrop;
            this.wbNeutralDropper.Location = new System.Drawing.Point(126, 18);
            this.wbNeutralDropper.Name = "wbNeutralDropper";
            this.wbNeutralDropper.Size = new System.Drawing.Size(29, 28);
            this.wbNeutralDropper.TabIndex = 39;
            this.wbNeutralDropper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wbNeutralDropper.UseVisualStyleBackColor = false;
            this.wbNeutralDropper.CheckedChanged += new System.EventHandler(this.wbNeutralDropper_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Neutral color";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbNeutralPanel
            // 
            this.wbNeutralPanel.BackColor = System.Drawing.Color.White;
            this.wbNeutralPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wbNeutralPanel.ContextMenuStrip = this.commonCtx;
            this.wbNeutralPanel.Location = new System.Drawing.Point(93, 19);
            this.wbNeutralPanel.Name = "wbNeutralPanel";
            this.wbNeutralPanel.Size = new System.Drawing.Size(27, 26);
            this.wbNeutralPanel.TabIndex = 37;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.outPresetBtn);
            this.groupBox2.Controls.Add(this.outRangeBar);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(4, 297);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(343, 66);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "4) Output range";
            // 
            // outPresetBtn
            // 
            this.outPresetBtn.AutoSize = true;
            this.outPresetBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outPresetBtn.Location = new System.Drawing.Point(290, 0);
            this.outPresetBtn.Name = "outPresetBtn";
            this.outPresetBtn.Size = new System.Drawing.Size(47, 23);
            this.outPresetBtn.TabIndex = 32;
            this.outPresetBtn.Text = "Preset";
            this.outPresetBtn.UseVisualStyleBackColor = true;
            this.outPresetBtn.Click += new System.EventHandler(this.outPresetBtn_Click);
            // 
            // outPresetCtx
            // 
            this.outPresetCtx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outQuickResetItem,
            this.outQuickStudioRGBItem});
            this.outPresetCtx.Name = "outQuickCtx";
            this.outPresetCtx.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.outPresetCtx.ShowImageMargin = false;
            this.outPresetCtx.Size = new System.Drawing.Size(169, 48);
            // 
            // outQuickResetItem
            // 
            this.outQuickResetItem.Name = "outQuickResetItem";
            this.outQuickResetItem.Size = new System.Drawing.Size(168, 22);
            this.outQuickResetItem.Text = "&Reset";
            this.outQuickResetItem.Click += new System.EventHandler(this.outQuickResetItem_Click);
            // 
            // outQuickStudioRGBItem
            // 
            this.outQuickStudioRGBItem.Name = "outQuickStudioRGBItem";
            this.outQuickStudioRGBItem.Size = new System.Drawing.Size(168, 22);
            this.outQuickStudioRGBItem.Text = "Convert to &Studio RGB";
            this.outQuickStudioRGBItem.ToolTipText = "Prepare video for output that expects Studio RGB, i.e. nominal black at 16, white" +
                " at 235. This should probably only be used in Video Output FX.";
            this.outQuickStudioRGBItem.Click += new System.EventHandler(this.outQuickStudioRGBItem_Click);
            // 
            // inPresetCtx
            // 
            this.inPresetCtx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inPresetReset,
            this.inPresetFromStudioRGB});
            this.inPresetCtx.Name = "outQuickCtx";
            this.inPresetCtx.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.inPresetCtx.ShowImageMargin = false;
            this.inPresetCtx.Size = new System.Drawing.Size(181, 48);
            // 
            // inPresetReset
            // 
            this.inPresetReset.Name = "inPresetReset";
            this.inPresetReset.Size = new System.Drawing.Size(180, 22);
            this.inPresetReset.Text = "&Reset";
            this.inPresetReset.Click += new System.EventHandler(this.inPresetReset_Click);
            // 
            // inPresetFromStudioRGB
            // 
            this.inPresetFromStudioRGB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.inPresetFromStudioRGB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inPresetFromStudioRGBBoth,
            this.inPresetFromStudioBlack});
            this.inPresetFromStudioRGB.Name = "inPresetFromStudioRGB";
            this.inPresetFromStudioRGB.Size = new System.Drawing.Size(180, 22);
            this.inPresetFromStudioRGB.Text = "Convert from &Studio RGB";
            // 
            // inPresetFromStudioRGBBoth
            // 
            this.inPresetFromStudioRGBBoth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.inPresetFromStudioRGBBoth.Name = "inPresetFromStudioRGBBoth";
            this.inPresetFromStudioRGBBoth.Size = new System.Drawing.Size(150, 22);
            this.inPresetFromStudioRGBBoth.Text = "B&oth (normal)";
            this.inPresetFromStudioRGBBoth.ToolTipText = "Fix \"washed out\" video which has  black at 16 and white at 235. Remember to look" +
                " at the Video Scopes to judge your footage.";
            this.inPresetFromStudioRGBBoth.Click += new System.EventHandler(this.inPresetFromStudioRGB_Click);
            // 
            // inPresetFromStudioBlack
            // 
            this.inPresetFromStudioBlack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.inPresetFromStudioBlack.Name = "inPresetFromStudioBlack";
            this.inPresetFromStudioBlack.Size = new System.Drawing.Size(150, 22);
            this.inPresetFromStudioBlack.Text = "&Black only";
            this.inPresetFromStudioBlack.ToolTipText = "Fix some \"washed out\" video (e.g. some DV) with black at 16 but white already at" +
                " 255. Remember to look at the Video Scopes to judge your footage.";
            this.inPresetFromStudioBlack.Click += new System.EventHandler(this.inPresetFromStudioBlack_Click);
            // 
            // LevelsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.blendBar);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.blendEdit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.blendLabel);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.DoubleBuffered = true;
            this.Name = "LevelsControl";
            this.Size = new System.Drawing.Size(350, 365);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.commonCtx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blendEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blendBar)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ccenterBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccenterEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contEdit)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.outPresetCtx.ResumeLayout(false);
            this.inPresetCtx.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Shows a modal help box with an OK button and returns once it is closed.
        /// </summary>
        private void wbHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("To correct the white balance, select the Pick tool.\n" +
                "Then click a pixel/surface in your video that should have been \"neutral gray\".\n" +
                "The tool will then adjust the entire image.", "White Balance",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// 
        /// Levels helpers
        /// 

        private int Gamma2Slider(float g)
        {
            // Stored gamma is offset by one, so a stored 0 means gamma 1. The position is low +
            // range·0.5^(1/g), rounded by the added 0.5: with low 0, high 255 and stored 0 that is
            // 127.5 + 0.5, truncated to 128, the designer's MidValue; a stored 1 gives 255·0.707 +
            // 0.5, truncated to 180.
            g++;
            float range = PropsCtr.m_Props.m_LvInHigh - PropsCtr.m_Props.m_LvInLow;
            int sliderPos = PropsCtr.m_Props.m_LvInLow +
                    (int)(range * Math.Exp(Math.Log(0.5) / g) + 0.5);
            // A stored -1 makes g zero, so ln(0.5)/0 is negative infinity, exp gives 0 and the
            // result is low; below -1 the exponent turns positive, the product passes range, and
            // the clamp returns high.
            return Util.Clamp(sliderPos, PropsCtr.m_Props.m_LvInLow, PropsCtr.m_Props.m_LvInHigh);
        }

        /// <summary>
        /// This is the inverse of Gamma2Slider, including the offset by one. The 0.5 subtracted
        /// from the position undoes the rounding added there. For example, slider 128 with low 0
        /// and high 255 gives norm 127.5 / 255 = 0.5, so gamma is 1 and the stored value is 0.
        /// A slider at or below the low end is taken one step above it, where norm is still
        /// positive and the logarithm is defined.
        /// </summary>
        private float Slider2Gamma(int sliderPos)
        {
            sliderPos = Util.Clamp(sliderPos, PropsCtr.m_Props.m_LvInLow + 1, PropsCtr.m_Props.m_LvInHigh);
            float range = PropsCtr.m_Props.m_LvInHigh - PropsCtr.m_Props.m_LvInLow;
            float norm = (sliderPos - PropsCtr.m_Props.m_LvInLow - 0.5f) / range;
            // The position is at most high, so norm stays below 1 and its logarithm is negative,
            // making gamma positive and the stored value greater than -1. At low+1 with range 255,
            // norm is 0.5/255, gamma is about 0.111 and the stored value about -0.889.
            float gamma = (float)(Math.Log(0.5) / Math.Log(norm));
            return gamma - 1.0f;
        }


		public LevelsControl()
		{
			// The blend handlers and ResetBlend use EffectType as the index into m_Blend, so it
			// must be set before any of them run.
			EffectType = CLEffectType.Adjust;
			Title = "Adjust";

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent because the two items are added there; the designer
            // leaves the selection unset.
            channelCombo.SelectedIndex = 0;

            // Paired with the removal in Dispose.
            MouseHook.Handler += mouseHookHandler;

            // Called after InitializeComponent so both blend controls already carry their designer
            // settings.
            Util.ThrowIfIncompatibleProperties
            (
                blendEdit, blendBar
            );
		}


        public override void OnPropsUpdated()
        {
            // m_LvTarget is clamped to 0..1 for the two items, so an out-of-range stored value
            // selects the nearest item rather than throwing.
            channelCombo.SelectedIndex = Util.Clamp(PropsCtr.m_Props.m_LvTarget, 0, channelCombo.Items.Count - 1);

            // Output levels.
            outRangeBar.Minimum = 0;
            outRangeBar.Maximum = 255;
            outRangeBar.LowValue = PropsCtr.m_Props.m_LvOutLow;
            outRangeBar.HighValue = PropsCtr.m_Props.m_LvOutHigh;

            // Input levels.
            inRangeBar.Minimum = 0;
            inRangeBar.Maximum = 255;
            // MidValue is computed from the low and high in props, not from the bar, so it stays
            // consistent with Slider2Gamma in the MidChanging handler.
            inRangeBar.LowValue = PropsCtr.m_Props.m_LvInLow;
            inRangeBar.MidValue = Gamma2Slider(PropsCtr.m_Props.m_LvInGamma);
            inRangeBar.HighValue = PropsCtr.m_Props.m_LvInHigh;

            // Brightness & Contrast.
            Util.SetClampedValue(brightEdit, PropsCtr.m_Props.m_Brightness);
            // Setting a NumericUpDown's Value in code raises ValueChanged when it changes, so the
            // edit handlers below run with the value just read; TrackBar Scroll is raised only by
            // user movement.
            Util.SetClampedValue(brightBar, PropsCtr.m_Props.m_Brightness);
            Util.SetClampedValue(contEdit, PropsCtr.m_Props.m_Contrast);
            Util.SetClampedValue(contBar, PropsCtr.m_Props.m_Contrast);
            Util.SetClampedValue(ccenterEdit, PropsCtr.m_Props.m_CCenter);
            Util.SetClampedValue(ccenterBar, PropsCtr.m_Props.m_CCenter);

            // Others.
            wbNeutralPanel.BackColor = Color.FromArgb(
                255 - PropsCtr.m_Props.m_WbNeutral[0],
                255 - PropsCtr.m_Props.m_WbNeutral[1],
                255 - PropsCtr.m_Props.m_WbNeutral[2]);

            // Blend is kept per effect type; only this panel's slot is shown.
            Util.SetClampedValue(blendEdit, PropsCtr.m_Props.m_Blend[(byte)EffectType]);
            Util.SetClampedValue(blendBar, PropsCtr.m_Props.m_Blend[(byte)EffectType]);
        }

        private void channelCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Item index 0 or 1 is stored directly as the target.
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_LvTarget, (ushort)channelCombo.SelectedIndex);
        }

        private void inRangeBar_LowChanging(object sender, EventArgs e)
        {
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_LvInLow, (short)inRangeBar.LowValue);
        }
        private void inRangeBar_MidChanging(object sender, EventArgs e)
        {
            // The handle position is turned back into a stored gamma using the current input low
            // and high.
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_LvInGamma, Slider2Gamma(inRangeBar.MidValue));
        }
        private void inRangeBar_HighChanging(object sender, EventArgs e)
        {
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_LvInHigh, (short)inRangeBar.HighValue);
        }

        private void outRangeBar_HighChanging(object sender, EventArgs e)
        {
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_LvOutHigh, (short)outRangeBar.HighValue);
        }
        private void outRangeBar_LowChanging(object sender, EventArgs e)
        {
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_LvOutLow, (short)outRangeBar.LowValue);
        }

        private void brightBar_Scroll(object sender, EventArgs e)
        {
            TrackBar slider = (TrackBar)sender;
            // Brightness is shared with brightEdit; either control writes the same field.
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Brightness, (short)slider.Value);
        }

        private void contBar_Scroll(object sender, EventArgs e)
        {
            TrackBar slider = (TrackBar)sender;
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Contrast, (short)slider.Value);
        }

        private void ccenterBar_Scroll(object sender, EventArgs e)
        {
            TrackBar slider = (TrackBar)sender;
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_CCenter, (short)slider.Value);
        }
        private void brightEdit_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown edit = (NumericUpDown)sender;
            // Edit values are whole numbers within -100..100, so the short cast drops nothing.
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Brightness, (short)edit.Value);
        }

        private void contEdit_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown edit = (NumericUpDown)sender;
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Contrast, (short)edit.Value);
        }

        private void ccenterEdit_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown edit = (NumericUpDown)sender;
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_CCenter, (short)edit.Value);
        }

        private void expBar_ValueChanging(object sender, EventArgs e)
        {
        }

        private void blendBar_Scroll(object sender, EventArgs e)
        {
            // The trackbar runs 0..100, which fits in a byte.
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Blend[(byte)EffectType], (byte)blendBar.Value);
        }

        private void blendEdit_ValueChanged(object sender, EventArgs e)
        {
            // blendEdit steps by 0.1, and the byte cast truncates toward zero, so 50.5 is stored
            // as 50.
            PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Blend[(byte)EffectType], (byte)blendEdit.Value);
        }

        private bool mouseHookHandler(MouseEventArgs e)
        {
            // Later checks override earlier ones, so if several droppers are on, white wins over
            // gray, gray over black, and black over white balance.
            CheckBox eyedrop = null;
            if (wbNeutralDropper.Checked) eyedrop = wbNeutralDropper;
            if (lvBlackDropper.Checked) eyedrop = lvBlackDropper;
            if (lvGrayDropper.Checked) eyedrop = lvGrayDropper;
            if (lvWhiteDropper.Checked) eyedrop = lvWhiteDropper;

            // Returns true only for a left click while a dropper is on; any other button, or no
            // active dropper, returns false and nothing changes.
            if (eyedrop != null && e.Button == MouseButtons.Left)
            {
                // Capture and cursor are restored here because the CheckedChanged handlers act
                // only when a dropper becomes checked, so unchecking it below does nothing there.
                Capture = false;
                eyedrop.Checked = false;
                Cursor = Cursors.Default;
                Color col = ScreenCapture.Pick(e.X, e.Y);

                if (eyedrop == wbNeutralDropper)
                {
                    wbNeutralPanel.BackColor = col;
                    // The neutral is stored inverted while the panel shows the picked color;
                    // OnPropsUpdated inverts it back. Picking (200, 180, 160) stores (55, 75, 95).
                    PropsCtr.m_Props.m_WbNeutral[0] = (byte)(255 - col.R);
                    PropsCtr.m_Props.m_WbNeutral[1] = (byte)(255 - col.G);
                    PropsCtr.m_Props.m_WbNeutral[2] = (byte)(255 - col.B);

                    // The fields were assigned directly rather than through ApplyValue, so the
                    // change is pushed explicitly.
                    PropsCtr.ForceApply();
                }
                else if (eyedrop == lvBlackDropper)
                {
                    // The darkest channel becomes the input black point, and only when it stays
                    // below the current high; otherwise the low is kept but ForceApply still runs.
                    short blackValue = Math.Min(col.R, Math.Min(col.G, col.B));
                    if (blackValue < PropsCtr.m_Props.m_LvInHigh)
                        PropsCtr.m_Props.m_LvInLow = blackValue;

                    PropsCtr.ForceApply();
                }
                else if (eyedrop == lvGrayDropper)
                {
                    // The pixel's luma is treated as a position on the input bar; Slider2Gamma
                    // clamps it above low and up to high before converting.
                    short grayValue = Util.GetLuma(col);

                    // Set slider to that value..
                    PropsCtr.m_Props.m_LvInGamma = Slider2Gamma(grayValue);

                    PropsCtr.ForceApply();
                }
                else if (eyedrop == lvWhiteDropper)
                {
                    // The brightest channel becomes the input white point, and only when it stays
                    // above the current low.
                    short whiteValue = Math.Max(col.R, Math.Max(col.G, col.B));
                    if (whiteValue > PropsCtr.m_Props.m_LvInLow)
                        PropsCtr.m_Props.m_LvInHigh = whiteValue;

                    PropsCtr.ForceApply();
                }
                return true;
            }
            else return false;
        }

		/// <summary>
		/// Restores the neutral default and pushes it at once.
		/// </summary>
		private void wbNeutralReset_Click(object sender, EventArgs e)
		{
            ResetWbNeutral();
            PropsCtr.ForceApply();
		}

		private void wbNeutralDropper_CheckedChanged(object sender, EventArgs e)
		{
            if (wbNeutralDropper.Checked)
            {
                // The cross cursor and capture stay until mouseHookHandler consumes the next left
                // click.
                Cursor = Cursors.Cross;
                Capture = true;
            }
		}

        private void lvBlackDropper_CheckedChanged(object sender, EventArgs e)
        {
            if (lvBlackDropper.Checked)
            {
                Cursor = Cursors.Cross;
                Capture = true;
            }
        }
        private void lvGrayDropper_CheckedChanged(object sender, EventArgs e)
        {
            if (lvGrayDropper.Checked)
            {
                Cursor = Cursors.Cross;
                Capture = true;
            }
        }
        private void lvWhiteDropper_CheckedChanged(object sender, EventArgs e)
        {
            if (lvWhiteDropper.Checked)
            {
                Cursor = Cursors.Cross;
                Capture = true;
            }
        }

        private void resetItem_Click(object sender, EventArgs e)
        {
            // commonCtx is shared by many controls; SourceControl tells which one opened it, and
            // each dropper resets only the value it picks.
            if (commonCtx.SourceControl == lvWhiteDropper)
                ResetLvInHigh();

            else if (commonCtx.SourceControl == lvGrayDropper)
                ResetGamma();

            else if (commonCtx.SourceControl == lvBlackDropper)
                ResetLvInLow();

            else if (commonCtx.SourceControl == inRangeBar)
            {
                // Resetting from the bar itself restores all three input values.
                ResetLvInHigh();
                ResetGamma();
                ResetLvInLow();
            }
            else if (commonCtx.SourceControl == outRangeBar)
            {
                ResetLvOutHigh();
                ResetLvOutLow();
            }
            else if (commonCtx.SourceControl == wbNeutralPanel
                || commonCtx.SourceControl == wbNeutralDropper)
			{
                ResetWbNeutral();
			}
            else if (commonCtx.SourceControl == channelCombo)
                ResetLvTarget();

            else if (commonCtx.SourceControl == brightBar
                || commonCtx.SourceControl == brightEdit)
                ResetBrightness();

            else if (commonCtx.SourceControl == ccenterBar
                || commonCtx.SourceControl == ccenterEdit)
                ResetCCenter();

            else if (commonCtx.SourceControl == contBar
                || commonCtx.SourceControl == contEdit)
                ResetContrast();

            else if (commonCtx.SourceControl == blendBar
                || commonCtx.SourceControl == blendEdit)
                ResetBlend();
            else
                return;

            // Reached only when a branch above matched; an unknown source returns without
            // applying.
            PropsCtr.ForceApply();
        }

		public override void OnResetAll()
		{
            // Every field is reset first and applied once at the end.
            ResetLvTarget();
            ResetLvOutHigh();
            ResetLvOutLow();
            ResetLvInHigh();
            ResetLvInLow();
            ResetBrightness();
            ResetContrast();
            ResetCCenter();
            ResetGamma();
            ResetExposure();
            ResetWbNeutral();
            ResetBlend();
            PropsCtr.ForceApply();
		}

        /// <summary>
        /// These helpers only assign fields; each caller must call PropsCtr.ForceApply to make the
        /// change take effect.
        /// </summary>
        private void ResetLvTarget() { PropsCtr.m_Props.m_LvTarget = Defaults.m_LvTarget; }
        private void ResetLvOutHigh() { PropsCtr.m_Props.m_LvOutHigh = Defaults.m_LvOutHigh; }
        private void ResetLvOutLow() { PropsCtr.m_Props.m_LvOutLow = Defaults.m_LvOutLow; }
        private void ResetLvInHigh() { PropsCtr.m_Props.m_LvInHigh = Defaults.m_LvInHigh; }
        private void ResetLvInLow() { PropsCtr.m_Props.m_LvInLow = Defaults.m_LvInLow; }
        private void ResetBrightness() { PropsCtr.m_Props.m_Brightness = Defaults.m_Brightness; }
        private void ResetContrast() { PropsCtr.m_Props.m_Contrast = Defaults.m_Contrast; }
        private void ResetCCenter() { PropsCtr.m_Props.m_CCenter = Defaults.m_CCenter; }
        private void ResetGamma() { PropsCtr.m_Props.m_LvInGamma = Defaults.m_LvInGamma; }
        private void ResetExposure() { PropsCtr.m_Props.m_Exposure = Defaults.m_Exposure; }

        private void ResetWbNeutral()
        {
            // Only entries 0 to 2 are restored, the three channels that the neutral dropper
            // writes.
            PropsCtr.m_Props.m_WbNeutral[0] = Defaults.m_WbNeutral[0];
            PropsCtr.m_Props.m_WbNeutral[1] = Defaults.m_WbNeutral[1];
            PropsCtr.m_Props.m_WbNeutral[2] = Defaults.m_WbNeutral[2];
        }
        /// <summary>
        /// Only this panel's blend slot is restored; other effect types keep theirs.
        /// </summary>
        private void ResetBlend() { PropsCtr.m_Props.m_Blend[(byte)EffectType] = Defaults.m_Blend[(byte)EffectType]; }

        private void outPresetBtn_Click(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, which is what Show(Point) expects, so the
            // menu opens at the cursor.
            outPresetCtx.Show(MousePosition);
        }

        private void brightReset_Click(object sender, EventArgs e)
        {
            ResetBrightness();
            PropsCtr.ForceApply();
        }

        private void contReset_Click(object sender, EventArgs e)
        {
            ResetContrast();
            PropsCtr.ForceApply();
        }

        private void ccenterReset_Click(object sender, EventArgs e)
        {
            ResetCCenter();
            PropsCtr.ForceApply();
        }

        private void outQuickResetItem_Click(object sender, EventArgs e)
        {
            ResetLvOutLow();
            ResetLvOutHigh();
            PropsCtr.ForceApply();
        }

        private void outQuickStudioRGBItem_Click(object sender, EventArgs e)
        {
            // Limits output to 16..235, the studio range named in the item's tooltip.
            PropsCtr.m_Props.m_LvOutLow = 16;
            PropsCtr.m_Props.m_LvOutHigh = 235;
            PropsCtr.ForceApply();
        }

        private void inPresetReset_Click(object sender, EventArgs e)
        {
            ResetLvInHigh();
            ResetGamma();
            ResetLvInLow();
            PropsCtr.ForceApply();
        }

        private void inPresetBtn_Click(object sender, EventArgs e)
        {
            inPresetCtx.Show(MousePosition);
        }

        private void inPresetFromStudioRGB_Click(object sender, EventArgs e)
        {
 
            // A stored gamma of 0 means gamma 1 because of the offset, which puts the middle
            // handle at 16 + (int)(219·0.5 + 0.5) = 126.
            PropsCtr.m_Props.m_LvInLow = 16;
            PropsCtr.m_Props.m_LvInGamma = 0.00f;
            PropsCtr.m_Props.m_LvInHigh = 235;
            PropsCtr.ForceApply();
        }

        private void inPresetFromStudioBlack_Click(object sender, EventArgs e)
        {
 
            // Only black is lifted; white stays at 255 for footage whose white is already full
            // range.
            PropsCtr.m_Props.m_LvInLow = 16;
            PropsCtr.m_Props.m_LvInGamma = 0.00f;
            PropsCtr.m_Props.m_LvInHigh = 255;
            PropsCtr.ForceApply();
        }

        private void inRangeBar_LowResetting(object sender, EventArgs e)
        {
            // Each resetting handler restores one default and applies it straight away.
            ResetLvInLow();
            PropsCtr.ForceApply();
        }

        private void inRangeBar_MidResetting(object sender, EventArgs e)
        {
            ResetGamma();
            PropsCtr.ForceApply();
        }

        private void inRangeBar_HighResetting(object sender, EventArgs e)
        {
            ResetLvInHigh();
            PropsCtr.ForceApply();
        }

        private void outRangeBar_HighResetting(object sender, EventArgs e)
        {
            ResetLvOutHigh();
            PropsCtr.ForceApply();
        }

        private void outRangeBar_LowResetting(object sender, EventArgs e)
        {
            ResetLvOutLow();
            PropsCtr.ForceApply();
        }

        private void expBar_HighResetting(object sender, EventArgs e)
        {
            // Restores the exposure default and applies it.
            ResetExposure();
            PropsCtr.ForceApply();
        }

    }
}
