/*
 * A WinForms panel for the six-vector color effect. It shows one color vector at a time (red,
 * green, blue, cyan, magenta or yellow) and edits that vector's hue, saturation and lightness,
 * plus the mask display and blend settings held in PropsCtr.m_Props. OnPropsUpdated copies the
 * shared props into the controls and rebuilds the gradient bars around the selected color. The
 * event handlers push user edits back through PropsCtr.ApplyValue, using the combo's current
 * selection as the index into m_SixVectorInfo. The reset helpers write to the props directly, and
 * their callers then issue one PropsCtr.ForceApply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belrino
{
	class SixControl : CLControl
	{
		/// <summary>
		/// Six hues, each 60 degrees from its neighbors, with yellow wrapping back to red; the hue
		/// bar gradient walks this table in order.
		/// </summary>
		Color[] m_ColorTable = new Color[] {
			Color.FromArgb(255, 0, 0),
			Color.FromArgb(255, 0, 255),
			Color.FromArgb(0, 0, 255),
			Color.FromArgb(0, 255, 255),
			Color.FromArgb(0, 255, 0),
			Color.FromArgb(255, 255, 0)
		};

		/// <summary>
		/// Indexed by sixVectorCombo position, it gives the table entry three steps before the
		/// selected color, so entry + 3 is the color itself. For Blue (index 2) the start is 5
		/// (yellow), and (5 + 3) % 6 = 2 gives blue.
		/// </summary>
		int[] m_StartColorTable = new int[] { 3, 1, 5, 0, 4, 2 };

		public SixControl()
		{
			this.EffectType = CLEffectType.Six;
			this.Title = "6-vector color corrector";
			this.InitializeComponent();
			// Gives the combo a valid selection before any props arrive, since the handlers index
			// m_SixVectorInfo by SelectedIndex.
			this.sixVectorCombo.SelectedIndex = 0;
		}

		public override void OnPropsUpdated()
		{
			// Clamping stops a stored value outside the item range from throwing on assignment. A
			// programmatic set does not raise SelectionChangeCommitted, so it does not write back
			// to the props.
			this.sixVectorCombo.SelectedIndex = Util.Clamp(PropsCtr.m_Props.m_SixUiSelectedVector, 0, this.sixVectorCombo.Items.Count - 1);
			int idxStart = m_StartColorTable[this.sixVectorCombo.SelectedIndex];
			Color cmidColor = this.m_ColorTable[(idxStart + 3) % m_ColorTable.Length];
			this.currentColorPanel.BackColor = cmidColor;
			// Seven stops, with the first and last the same color, span the whole hue circle, and
			// the selected color lands on the center stop. With the hue range -180..179, a zero
			// shift sits on the selected color. For Red, start 3 yields cyan, green, yellow, red,
			// magenta, blue, cyan.
			System.Drawing.Drawing2D.ColorBlend cbHue = new System.Drawing.Drawing2D.ColorBlend(7);
			cbHue.Positions = new float[] { 0f, 1f/6f, 2f/6f, 3f/6f, 4f/6f, 5f/6f, 6f/6f };
			cbHue.Colors = new Color[7];
			for (int i = 0; i < 7; ++i) {
				cbHue.Colors[i] = m_ColorTable[(i + idxStart) % m_ColorTable.Length];
			}
			this.sixHueBar.Colors = cbHue;
			System.Drawing.Drawing2D.ColorBlend cbSat = new System.Drawing.Drawing2D.ColorBlend(2);
			cbSat.Positions = new float[] { 0f, 1f };
			// Saturation runs from a neutral gray up to the pure selected color, and lightness
			// runs from black up to it.
			cbSat.Colors = new Color[] { Color.FromArgb(192, 192, 192), cmidColor };
			this.sixSatBar.Colors = cbSat;
			System.Drawing.Drawing2D.ColorBlend cbLum = new System.Drawing.Drawing2D.ColorBlend(2);
			cbLum.Positions = new float[] { 0f, 1f };
			cbLum.Colors = new Color[] { Color.Black, cmidColor };
			this.sixLumBar.Colors = cbLum;
			this.showMaskCombo.SelectedIndex = Util.Clamp(PropsCtr.m_Props.m_SixUiShowMask, 0, this.showMaskCombo.Items.Count - 1);
			this.sixTransparentCheck.Checked = 0 != PropsCtr.m_Props.m_SixUiTransparentMask;
			// The bars and the invert box show the entry for the vector just selected, so
			// switching vectors swaps all four values.
			CLSixVectorInfo si = PropsCtr.m_Props.m_SixVectorInfo[this.sixVectorCombo.SelectedIndex];
			this.sixInvertInfluenceCheck.Checked = 0 != si.m_InvertMask;
			this.sixHueBar.HighValue = si.m_Hue;
			this.sixSatBar.HighValue = si.m_Saturation;
			this.sixLumBar.HighValue = si.m_Lightness;
			Util.SetClampedValue(this.blendEdit, PropsCtr.m_Props.m_Blend[(byte)this.EffectType]);
			Util.SetClampedValue(this.blendBar, PropsCtr.m_Props.m_Blend[(byte)this.EffectType]);
			// Transparency matters only while a mask is shown, so the box is disabled at index 0,
			// which means render normally.
			this.sixTransparentCheck.Enabled = (0 != this.showMaskCombo.SelectedIndex);
		}

		void sixHueBar_ValueChanging(object sender, NvbEventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			// HighChanging fires during the drag, so each intermediate value reaches the props as
			// it happens.
			PropsCtr.ApplyValue<int>(ref PropsCtr.m_Props.m_SixVectorInfo[idx].m_Hue, this.sixHueBar.HighValue);
		}

		void sixSatBar_ValueChanging(object sender, NvbEventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			PropsCtr.ApplyValue<int>(ref PropsCtr.m_Props.m_SixVectorInfo[idx].m_Saturation, this.sixSatBar.HighValue);
		}

		void sixLumBar_ValueChanging(object sender, NvbEventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			PropsCtr.ApplyValue<int>(ref PropsCtr.m_Props.m_SixVectorInfo[idx].m_Lightness, this.sixLumBar.HighValue);
		}

		void sixInvertInfluenceCheck_CheckedChanged(object sender, EventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			PropsCtr.ApplyValue<int>(ref PropsCtr.m_Props.m_SixVectorInfo[idx].m_InvertMask, this.sixInvertInfluenceCheck.Checked ? 1 : 0);
		}

		void sixVectorCombo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			// Only the index is stored; the bars keep showing the previous vector's values until
			// OnPropsUpdated runs.
			PropsCtr.ApplyValue<byte>(ref PropsCtr.m_Props.m_SixUiSelectedVector, (byte)idx);
		}

		void sixTransparentCheck_CheckedChanged(object sender, EventArgs e)
		{
			PropsCtr.ApplyValue<byte>(ref PropsCtr.m_Props.m_SixUiTransparentMask, this.sixTransparentCheck.Checked ? (byte)1 : (byte)0);
		}

		void showMaskCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			PropsCtr.ApplyValue<byte>(ref PropsCtr.m_Props.m_SixUiShowMask, (byte)this.showMaskCombo.SelectedIndex);
		}

		void blendBar_Scroll(object sender, EventArgs e)
		{
			// The track bar spans 0..100, so its value fits a byte. Blend is kept per effect and
			// indexed by this control's EffectType.
			PropsCtr.ApplyValue<byte>(ref PropsCtr.m_Props.m_Blend[(byte)this.EffectType], (byte)(this.blendBar.Value));
		}

		void blendEdit_ValueChanged(object sender, EventArgs e)
		{
			// The decimal-to-byte cast drops the fraction that the 0.1 increment allows, so 87.6
			// becomes 87.
			PropsCtr.ApplyValue<byte>(ref PropsCtr.m_Props.m_Blend[(byte)this.EffectType], (byte)(this.blendEdit.Value));
		}
		#region Reset
		/// <summary>
		/// A double-click restores a neutral value: a hue shift of 0, and 100 for saturation and
		/// lightness, matching the designer's initial bar values.
		/// </summary>
		void sixHueBar_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			PropsCtr.ApplyValue<int>(ref PropsCtr.m_Props.m_SixVectorInfo[idx].m_Hue, 0);
		}

		void sixSatBar_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			PropsCtr.ApplyValue<int>(ref PropsCtr.m_Props.m_SixVectorInfo[idx].m_Saturation, 100);
		}

		void sixLumBar_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int idx = this.sixVectorCombo.SelectedIndex;
			PropsCtr.ApplyValue<int>(ref PropsCtr.m_Props.m_SixVectorInfo[idx].m_Lightness, 100);
		}

		void resetItem_Click(object sender, EventArgs e)
		{
			COLORLABPROPS cd;
			Backend.GetDefaults(out cd);
			// The shared menu's SourceControl says which control was right-clicked, and the blend
			// bar and box share one setting. Any other source, such as the color swatch that also
			// uses this menu, returns without applying anything.
			if (object.ReferenceEquals(commonCtx.SourceControl, this.sixVectorCombo)) {
				this.ResetSelectedVector();
			} else if (object.ReferenceEquals(commonCtx.SourceControl, this.showMaskCombo)) {
				this.ResetShowMask();
			} else if (object.ReferenceEquals(commonCtx.SourceControl, this.sixTransparentCheck)) {
				this.ResetTransparentMask();
			} else if (object.ReferenceEquals(commonCtx.SourceControl, this.sixInvertInfluenceCheck)) {
				this.ResetSelectedInvert();
			} else if (object.ReferenceEquals(commonCtx.SourceControl, this.sixHueBar)) {
				this.ResetSelectedHue();
			} else  if (object.ReferenceEquals(commonCtx.SourceControl, this.sixSatBar)) {
				this.ResetSelectedSat();
			} else if (object.ReferenceEquals(commonCtx.SourceControl, this.sixLumBar)) {
				this.ResetSelectedLight();
			} else if (object.ReferenceEquals(commonCtx.SourceControl, this.blendBar) || object.ReferenceEquals(commonCtx.SourceControl, this.blendEdit)) {
				this.ResetBlend();
			} else return;
			// The helpers only assign fields, so this single ForceApply publishes the reset.
			PropsCtr.ForceApply();
		}

		public override void OnResetAll()
		{
			this.ResetSelectedVector();
			this.ResetShowMask();
			this.ResetTransparentMask();
			this.ResetBlend();
			// Six matches the entries in sixVectorCombo and in m_ColorTable.
			for (int i = 0; i < 6; ++i)
			{
					PropsCtr.m_Props.m_SixVectorInfo[i] = Defaults.m_SixVectorInfo[i];
			}
			PropsCtr.ForceApply();
		}

		void ResetSelectedVector()
		{
			PropsCtr.m_Props.m_SixUiSelectedVector = Defaults.m_SixUiSelectedVector;
		}

		void ResetShowMask()
		{
			PropsCtr.m_Props.m_SixUiShowMask = Defaults.m_SixUiShowMask;
		}

		void ResetTransparentMask()
		{
			PropsCtr.m_Props.m_SixUiTransparentMask = Defaults.m_SixUiTransparentMask;
		}

		void ResetSelectedInvert()
		{
			// Reads the selection from the props rather than from the combo; OnPropsUpdated keeps
			// the combo set from that same value.
			int idx = PropsCtr.m_Props.m_SixUiSelectedVector;
			PropsCtr.m_Props.m_SixVectorInfo[idx].m_InvertMask = Defaults.m_SixVectorInfo[idx].m_InvertMask;
		}

		void ResetSelectedHue()
		{
			int idx = PropsCtr.m_Props.m_SixUiSelectedVector;
			PropsCtr.m_Props.m_SixVectorInfo[idx].m_Hue = Defaults.m_SixVectorInfo[idx].m_Hue;
		}

		void ResetSelectedSat()
		{
			int idx = PropsCtr.m_Props.m_SixUiSelectedVector;
			PropsCtr.m_Props.m_SixVectorInfo[idx].m_Saturation = Defaults.m_SixVectorInfo[idx].m_Saturation;
		}
		void ResetSelectedLight()
		{
			int idx = PropsCtr.m_Props.m_SixUiSelectedVector;
			PropsCtr.m_Props.m_SixVectorInfo[idx].m_Lightness = Defaults.m_SixVectorInfo[idx].m_Lightness;
		}

		void ResetBlend()
		{
			PropsCtr.m_Props.m_Blend[(byte)this.EffectType] = Defaults.m_Blend[(byte)this.EffectType];
		}

		System.Windows.Forms.GroupBox groupBox2;
		System.Windows.Forms.CheckBox sixTransparentCheck;
		System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox sixInvertInfluenceCheck;
		private System.Windows.Forms.ComboBox sixVectorCombo;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The hue bar spans -180..179 with zero at its center; the saturation and lightness bars
		/// span 0..200 with 100 as neutral.
		/// </summary>
		private NValueBar sixHueBar;
		private NValueBar sixLumBar;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private NValueBar sixSatBar;
		private System.Windows.Forms.ComboBox showMaskCombo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown blendEdit;
		private System.Windows.Forms.Label blendLabel;
		private System.Windows.Forms.TrackBar blendBar;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel currentColorPanel;
		/// <summary>
		/// Attached to every editable control; resetItem_Click tells them apart through
		/// SourceControl.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip commonCtx;
		private System.Windows.Forms.ToolStripMenuItem resetItem;
		System.ComponentModel.IContainer components;
		#endregion
		#region InitializeComponent




		/// 
		/// Clean up any resources being used.
		/// 
		protected override void Dispose( bool disposing )
		{
			// The context menu was created inside components, so disposing the container releases
			// it too.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.showMaskCombo = new System.Windows.Forms.ComboBox();
			this.commonCtx = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.resetItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sixTransparentCheck = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.currentColorPanel = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.sixInvertInfluenceCheck = new System.Windows.Forms.CheckBox();
			this.sixVectorCombo = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.sixHueBar = new Belrino.NValueBar();
			this.sixLumBar = new Belrino.NValueBar();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.sixSatBar = new Belrino.NValueBar();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.blendEdit = new System.Windows.Forms.NumericUpDown();
			this.blendLabel = new System.Windows.Forms.Label();
			this.blendBar = new System.Windows.Forms.TrackBar();
			this.groupBox2.SuspendLayout();
			this.commonCtx.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.blendEdit.BeginInit();
			this.blendBar.BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.showMaskCombo);
			this.groupBox2.Controls.Add(this.sixTransparentCheck);
			this.groupBox2.Location = new System.Drawing.Point(3, 207);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 55);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Helpers";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(2, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 27);
			this.label4.TabIndex = 11;
			this.label4.Text = "Show mask";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// showMaskCombo
			// 
			this.showMaskCombo.ContextMenuStrip = this.commonCtx;
			this.showMaskCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.showMaskCombo.FormattingEnabled = true;
			this.showMaskCombo.Items.AddRange(new object[] {
            "No (render normally)",
            "Hue/Saturation influence",
            "Lightness influence"});
			this.showMaskCombo.Location = new System.Drawing.Point(80, 20);
			this.showMaskCombo.Name = "showMaskCombo";
			this.showMaskCombo.Size = new System.Drawing.Size(148, 21);
			this.showMaskCombo.TabIndex = 2;
			this.showMaskCombo.SelectedIndexChanged += new System.EventHandler(this.showMaskCombo_SelectedIndexChanged);
			// 
			// commonCtx
			// 
			this.commonCtx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetItem});
			this.commonCtx.Name = "commonCtx";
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
			// sixTransparentCheck
			// 
			this.sixTransparentCheck.AutoSize = true;
			this.sixTransparentCheck.Checked = true;
			this.sixTransparentCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sixTransparentCheck.ContextMenuStrip = this.commonCtx;
			this.sixTransparentCheck.Location = new System.Drawing.Point(234, 22);
			this.sixTransparentCheck.Name = "sixTransparentCheck";
			this.sixTransparentCheck.Size = new System.Drawing.Size(83, 17);
			this.sixTransparentCheck.TabIndex = 1;
			this.sixTransparentCheck.Text = "Transparent";
			this.sixTransparentCheck.UseVisualStyleBackColor = true;
			this.sixTransparentCheck.CheckedChanged += new System.EventHandler(this.sixTransparentCheck_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.currentColorPanel);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.sixInvertInfluenceCheck);
			this.groupBox1.Controls.Add(this.sixVectorCombo);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.sixHueBar);
			this.groupBox1.Controls.Add(this.sixLumBar);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.sixSatBar);
			this.groupBox1.Location = new System.Drawing.Point(3, 29);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 172);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Color adjustment";
			// 
            // currentColorPanel
			// 
			this.currentColorPanel.BackColor = System.Drawing.Color.White;
			this.currentColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.currentColorPanel.ContextMenuStrip = this.commonCtx;
			this.currentColorPanel.Location = new System.Drawing.Point(80, 24);
			this.currentColorPanel.Name = "currentColorPanel";
			this.currentColorPanel.Size = new System.Drawing.Size(21, 21);
			this.currentColorPanel.TabIndex = 38;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 22);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 27);
			this.label6.TabIndex = 14;
			this.label6.Text = "Source";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sixInvertInfluenceCheck
			// 
			this.sixInvertInfluenceCheck.AutoSize = true;
			this.sixInvertInfluenceCheck.ContextMenuStrip = this.commonCtx;
			this.sixInvertInfluenceCheck.Location = new System.Drawing.Point(209, 28);
			this.sixInvertInfluenceCheck.Name = "sixInvertInfluenceCheck";
			this.sixInvertInfluenceCheck.Size = new System.Drawing.Size(81, 17);
			this.sixInvertInfluenceCheck.TabIndex = 10;
			this.sixInvertInfluenceCheck.Text = "Invert mask";
			this.sixInvertInfluenceCheck.UseVisualStyleBackColor = true;
			this.sixInvertInfluenceCheck.CheckedChanged += new System.EventHandler(this.sixInvertInfluenceCheck_CheckedChanged);
			// 
			// sixVectorCombo
			// 
			this.sixVectorCombo.ContextMenuStrip = this.commonCtx;
			this.sixVectorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sixVectorCombo.Items.AddRange(new object[] {
            "Red",
            "Green",
            "Blue",
            "Cyan",
            "Magenta",
            "Yellow"});
			this.sixVectorCombo.Location = new System.Drawing.Point(107, 24);
			this.sixVectorCombo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
			this.sixVectorCombo.Name = "sixVectorCombo";
			this.sixVectorCombo.Size = new System.Drawing.Size(96, 21);
			this.sixVectorCombo.TabIndex = 0;
			this.sixVectorCombo.SelectionChangeCommitted += new System.EventHandler(this.sixVectorCombo_SelectionChangeCommitted);
			// 
            // label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 27);
			this.label1.TabIndex = 2;
			this.label1.Text = "Hue";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
            // sixHueBar
			// 
			this.sixHueBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.sixHueBar.Colors = null;
			this.sixHueBar.ContextMenuStrip = this.commonCtx;
			this.sixHueBar.HighEnabled = true;
			this.sixHueBar.HighValue = 3;
			this.sixHueBar.Location = new System.Drawing.Point(73, 54);
			this.sixHueBar.LowEnabled = false;
			this.sixHueBar.LowValue = 0;
			this.sixHueBar.Margin = new System.Windows.Forms.Padding(0);
			this.sixHueBar.Maximum = 179;
			this.sixHueBar.MidEnabled = false;
			this.sixHueBar.MidValue = 128;
			this.sixHueBar.Minimum = -180;
			this.sixHueBar.Name = "sixHueBar";
			this.sixHueBar.Size = new System.Drawing.Size(245, 36);
			this.sixHueBar.TabIndex = 1;
			this.sixHueBar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.sixHueBar_MouseDoubleClick);
			this.sixHueBar.HighChanging += new Belrino.NvbEventHandler(this.sixHueBar_ValueChanging);
			// 
			// sixLumBar
			// 
			this.sixLumBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.sixLumBar.Colors = null;
			this.sixLumBar.ContextMenuStrip = this.commonCtx;
			this.sixLumBar.HighEnabled = true;
			this.sixLumBar.HighValue = 100;
			this.sixLumBar.Location = new System.Drawing.Point(73, 126);
			this.sixLumBar.LowEnabled = false;
			this.sixLumBar.LowValue = 0;
			this.sixLumBar.Margin = new System.Windows.Forms.Padding(0);
			this.sixLumBar.Maximum = 200;
			this.sixLumBar.MidEnabled = false;
			this.sixLumBar.MidValue = 128;
			this.sixLumBar.Minimum = 0;
			this.sixLumBar.Name = "sixLumBar";
			this.sixLumBar.Size = new System.Drawing.Size(244, 36);
			this.sixLumBar.TabIndex = 3;
			this.sixLumBar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.sixLumBar_MouseDoubleClick);
			this.sixLumBar.HighChanging += new Belrino.NvbEventHandler(this.sixLumBar_ValueChanging);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 27);
			this.label3.TabIndex = 6;
			this.label3.Text = "Saturation";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(2, 126);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 27);
			this.label2.TabIndex = 4;
			this.label2.Text = "Lightness";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sixSatBar
			// 
			this.sixSatBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.sixSatBar.Colors = null;
			this.sixSatBar.ContextMenuStrip = this.commonCtx;
			this.sixSatBar.HighEnabled = true;
			this.sixSatBar.HighValue = 100;
			this.sixSatBar.Location = new System.Drawing.Point(73, 90);
			this.sixSatBar.LowEnabled = false;
			this.sixSatBar.LowValue = 0;
			this.sixSatBar.Margin = new System.Windows.Forms.Padding(0);
			this.sixSatBar.Maximum = 200;
			this.sixSatBar.MidEnabled = false;
			this.sixSatBar.MidValue = 128;
			this.sixSatBar.Minimum = 0;
			this.sixSatBar.Name = "sixSatBar";
			this.sixSatBar.Size = new System.Drawing.Size(244, 36);
			this.sixSatBar.TabIndex = 5;
			this.sixSatBar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.sixSatBar_MouseDoubleClick);
			this.sixSatBar.HighChanging += new Belrino.NvbEventHandler(this.sixSatBar_ValueChanging);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Location = new System.Drawing.Point(3, 268);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(344, 67);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Hints";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(312, 31);
			this.label5.TabIndex = 11;
			this.label5.Text = "This effect splits the image into six basic colors. Each color can be adjusted using the HSL controls.";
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
			// SixControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.blendEdit);
			this.Controls.Add(this.blendLabel);
			this.Controls.Add(this.blendBar);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MinimumSize = new System.Drawing.Size(254, 200);
			this.Name = "SixControl";
			this.Size = new System.Drawing.Size(350, 340);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.commonCtx.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.blendEdit.EndInit();
			this.blendBar.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
