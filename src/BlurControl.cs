/*
 * A WinForms panel edits the blur and glow settings held in PropsCtr.m_Props. Each trackbar,
 * numeric box, check box and the type combo writes its value back through PropsCtr.ApplyValue when
 * the user changes it, and OnPropsUpdated copies the stored values back into the controls. Three
 * check boxes share one byte, m_BlurFlags: MakeBlurFlags rebuilds it from all three boxes, while
 * the reset helpers patch one bit at a time. A single context menu is attached to the editing
 * controls; its Reset item finds which control opened it, restores that value from Defaults and
 * then calls PropsCtr.ForceApply.
 */
namespace Belrino
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  
  internal class BlurControl : CLControl
  {
    /// <summary>
    /// Masks within m_BlurFlags. 1, 2 and 4 are separate bits, so they combine with | and are
    /// tested with &amp;.
    /// </summary>
    byte m_UniformFlag      = 1;
    byte m_InterlacedFlag   = 2;
    byte m_GlowFlag         = 4;
    /// <summary>
    /// False only while OnPropsUpdated sets the check boxes; the three CheckedChanged handlers
    /// write nothing while it is false.
    /// </summary>
    bool m_EnableEvents     = true;

    public BlurControl()
    {
      // EffectType is set before anything reads it and, cast to int, picks this panel's entry in
      // the per-effect m_Blend array.
      EffectType = CLEffectType.Blur;
      Title = "Blur";
      InitializeComponent();

      // These calls run after InitializeComponent because the controls passed to them are only
      // created there; each call pairs a trackbar with the numeric box for the same property.
      Util.ThrowIfIncompatibleProperties(hblurBar, hblurEdit);
      Util.ThrowIfIncompatibleProperties(vblurBar, vblurEdit);
      Util.ThrowIfIncompatibleProperties(glowAmountEdit, glowAmountBar);
      Util.ThrowIfIncompatibleProperties(glowThresholdEdit, glowThresholdBar);
      Util.ThrowIfIncompatibleProperties(glowWhiteEdit, glowWhiteBar);
      Util.ThrowIfIncompatibleProperties(blendEdit, blendBar);
    }

    public override void OnPropsUpdated()
    {
      // Each stored value goes into both the numeric box and the trackbar of a pair, so the two
      // show the same number.
      Util.SetClampedValue(hblurEdit, PropsCtr.m_Props.m_HBlur);
      Util.SetClampedValue(hblurBar, PropsCtr.m_Props.m_HBlur);

      Util.SetClampedValue(vblurEdit, PropsCtr.m_Props.m_VBlur);
      Util.SetClampedValue(vblurBar, PropsCtr.m_Props.m_VBlur);

      Util.SetClampedValue(glowAmountEdit, PropsCtr.m_Props.m_GlowAmount);
      Util.SetClampedValue(glowAmountBar, PropsCtr.m_Props.m_GlowAmount);
      Util.SetClampedValue(glowThresholdEdit, PropsCtr.m_Props.m_GlowThreshold);
      Util.SetClampedValue(glowThresholdBar, PropsCtr.m_Props.m_GlowThreshold);
      Util.SetClampedValue(glowWhiteEdit, PropsCtr.m_Props.m_GlowMonochromatic);
      Util.SetClampedValue(glowWhiteBar, PropsCtr.m_Props.m_GlowMonochromatic);
      Util.SetClampedValue(blendEdit, PropsCtr.m_Props.m_Blend[(int)EffectType]);
      Util.SetClampedValue(blendBar, PropsCtr.m_Props.m_Blend[(int)EffectType]);

      // SelectionChangeCommitted is raised only by a user's choice, so setting SelectedIndex here
      // does not write the type back.
      typeBox.SelectedIndex = Util.Clamp(PropsCtr.m_Props.m_BlurType, 0, typeBox.Items.Count - 1);
      // The uniform bit is inverted relative to the box: Link checked means the bit is clear.
      // MakeBlurFlags must keep the same inversion. The boxes' handlers are muted while they are
      // set, so a refresh shows the stored flags and writes nothing back.
      m_EnableEvents = false;
      linkBox.Checked = (PropsCtr.m_Props.m_BlurFlags & m_UniformFlag) == 0;
      interlaceBox.Checked = (PropsCtr.m_Props.m_BlurFlags & m_InterlacedFlag) != 0;

      // While Link is checked, the vertical row is disabled and the horizontal row is labelled
      // plain Blur; the stored vertical value is kept but can't be edited here.
      hblurLabel.Text = (linkBox.Checked) ? "Blur" : "H. Blur";
      vblurLabel.Enabled = !linkBox.Checked;
      vblurBar.Enabled = !linkBox.Checked;
      vblurEdit.Enabled = !linkBox.Checked;

      // The glow rows are enabled from the stored bit rather than from a glowCheck event, because
      // that box's handler is muted while it is set.
      bool glow = (PropsCtr.m_Props.m_BlurFlags & m_GlowFlag) != 0;
      glowCheck.Checked = glow;
      m_EnableEvents = true;
      glowAmountLabel.Enabled = glow;
      glowAmountBar.Enabled = glow;
      glowAmountEdit.Enabled = glow;
      glowThresholdLabel.Enabled = glow;
      glowThresholdBar.Enabled = glow;
      glowThresholdEdit.Enabled = glow;
      glowWhiteLabel.Enabled = glow;
      glowWhiteBar.Enabled = glow;
      glowWhiteEdit.Enabled = glow;
    }

    private void typeBox_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // Only a user's pick reaches here, so SelectedIndex set in code by OnPropsUpdated or
      // typeBox_Validating never calls ApplyValue.
      PropsCtr.ApplyValue(ref  PropsCtr.m_Props.m_BlurType, (byte)typeBox.SelectedIndex);
    }

    /// <summary>
    /// Builds the whole byte from the three boxes. For example, Link checked, interlace unchecked
    /// and Glow checked gives 0 | 0 | 4 = 4. Link unchecked and interlace checked with Glow off
    /// gives 1 | 2 = 3.
    /// </summary>
    private byte MakeBlurFlags()
    {
      byte flags = (byte)((linkBox.Checked) ? 0x00 : m_UniformFlag);
      flags |= (byte)((interlaceBox.Checked) ? m_InterlacedFlag : 0x00);
      flags |= (byte)((glowCheck.Checked) ? m_GlowFlag : 0x00);
      return flags;
    }

    /// <summary>
    /// Each of the three handlers rebuilds the full byte, so a change to one box also writes the
    /// other two bits as their boxes show them.
    /// </summary>
    private void linkBox_CheckedChanged(object sender, EventArgs e)
    {
      if (m_EnableEvents)
        PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BlurFlags, MakeBlurFlags());
    }

    private void interlaceBox_CheckedChanged(object sender, EventArgs e)
    {
      if (m_EnableEvents)
        PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BlurFlags, MakeBlurFlags());
    }

    private void glowCheck_CheckedChanged(object sender, EventArgs e)
    {
      if (m_EnableEvents)
        PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BlurFlags, MakeBlurFlags());
    }

    private void hblurBar_Scroll(object sender, EventArgs e)
    {
      // Scroll is raised by user moves only, so values set in code do not come back here. Every
      // bar's maximum, at most 600, fits in a short.
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_HBlur, (short)(hblurBar.Value));
    }

    private void vblurBar_Scroll(object sender, EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_VBlur, (short)(vblurBar.Value));
    }

    private void glowAmountBar_Scroll(object sender, EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_GlowAmount, (short)(glowAmountBar.Value));
    }

    private void glowThresholdBar_Scroll(object sender, EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_GlowThreshold, (short)(glowThresholdBar.Value));
    }

    private void glowWhiteBar_Scroll(object sender, EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_GlowMonochromatic, (short)(glowWhiteBar.Value));
    }

    private void hblurEdit_ValueChanged(object sender, EventArgs e)
    {
      // The sender is this handler's own box; the (short) cast drops any fraction of the decimal
      // Value.
      NumericUpDown c = (NumericUpDown)sender;
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_HBlur, (short)c.Value);
    }

    private void vblurEdit_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown c = (NumericUpDown)sender;
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_VBlur, (short)c.Value);
    }

    private void glowAmountEdit_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown c = (NumericUpDown)sender;
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_GlowAmount, (short)c.Value);
    }

    private void glowThresholdEdit_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown c = (NumericUpDown)sender;
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_GlowThreshold, (short)c.Value);
    }

    private void glowWhiteEdit_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown c = (NumericUpDown)sender;
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_GlowMonochromatic, (short)c.Value);
    }

    /// <summary>
    /// Shared by all numeric boxes. It pulls Value down to Maximum first, then up to Minimum,
    /// leaving it within [Minimum, Maximum].
    /// </summary>
    private void edit_Validating(object sender, CancelEventArgs e)
    {
      if (sender is NumericUpDown)
      {
        NumericUpDown c = (sender as NumericUpDown);
        c.Value = Math.Min(c.Maximum, c.Value);
        c.Value = Math.Max(c.Minimum, c.Value);
      }
    }

    private void typeBox_Validating(object sender, CancelEventArgs e)
    {
      // With two items, an unselected index of -1 becomes Min(1, -1) = -1, then Max(0, -1) = 0, so
      // the first type is shown.
      typeBox.SelectedIndex = Math.Min(typeBox.Items.Count - 1, typeBox.SelectedIndex);
      typeBox.SelectedIndex = Math.Max(0, typeBox.SelectedIndex);
    }

    private void blendBar_Scroll(object sender, EventArgs e)
    {
      // m_Blend holds one byte per effect type, so this panel writes only its own slot; the bar's
      // range of 0 to 100 fits a byte.
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Blend[(int)EffectType], (byte)blendBar.Value);
    }

    private void blendEdit_ValueChanged(object sender, EventArgs e)
    {
      // The byte cast drops any fraction, e.g. 42.7 is stored as 42.
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Blend[(int)EffectType], (byte)blendEdit.Value);
    }

    private void resetItem_Click(object sender, EventArgs e)
    {
      COLORLABPROPS props;
      Backend.GetDefaults(out props);

      // commonCtx is shared by the controls, so SourceControl tells which one was right-clicked; a
      // bar and its numeric box reset the same value.
      if (commonCtx.SourceControl == typeBox)
      {
        ResetBlurType();
      }
      else if (commonCtx.SourceControl == interlaceBox)
      {
        ResetInterlaced();
      }
      else if (commonCtx.SourceControl == linkBox)
      {
        ResetUniform();
      }
      else if (commonCtx.SourceControl == glowCheck)
      {
        ResetGlowEnable();
      }
      else if (commonCtx.SourceControl == hblurBar || commonCtx.SourceControl == hblurEdit)
      {
        ResetHBlur();
      }
      else if (commonCtx.SourceControl == vblurBar || commonCtx.SourceControl == vblurEdit)
      {
        ResetVBlur();
      }
      else if (commonCtx.SourceControl == glowAmountBar || commonCtx.SourceControl == glowAmountEdit)
      {
        ResetGlowAmount();
      }
      else if (commonCtx.SourceControl == glowThresholdBar || commonCtx.SourceControl == glowThresholdEdit)
      {
        ResetGlowThreshold();
      }
      else if (commonCtx.SourceControl == glowWhiteBar || commonCtx.SourceControl == glowWhiteEdit)
      {
        ResetGlowMono();
      }
      else if (commonCtx.SourceControl == blendBar || commonCtx.SourceControl == blendEdit)
      {
        ResetBlend();
      }
      else return;

      // Needed because the reset helpers write m_Props directly without ApplyValue. A menu opened
      // from any other control returns above without applying.
      PropsCtr.ForceApply();
    }

    /// <summary>
    /// The helpers only write m_Props; the single ForceApply at the end applies all those values
    /// together.
    /// </summary>
    public override void OnResetAll()
    {
      ResetBlurType();
      ResetInterlaced();
      ResetUniform();
      ResetGlowEnable();
      ResetHBlur();
      ResetVBlur();
      ResetGlowAmount();
      ResetGlowThreshold();
      ResetGlowMono();
      PropsCtr.ForceApply();
    }

    private void ResetBlurType()
    {
      PropsCtr.m_Props.m_BlurType = Defaults.m_BlurType;
    }

    private void ResetInterlaced()
    {
      // Clears the bit, then copies the default's bit in, leaving the other bits alone. For
      // example, flags 7 with default flags 1 gives 7 & ~2 = 5, then 5 | (1 & 2) = 5.
      PropsCtr.m_Props.m_BlurFlags &= (byte)(~m_InterlacedFlag);
      PropsCtr.m_Props.m_BlurFlags |= (byte)(Defaults.m_BlurFlags & m_InterlacedFlag);
    }

    private void ResetUniform()
    {
      PropsCtr.m_Props.m_BlurFlags &= (byte)(~m_UniformFlag);
      PropsCtr.m_Props.m_BlurFlags |= (byte)(Defaults.m_BlurFlags & m_UniformFlag);
    }

    private void ResetGlowEnable()
    {
      PropsCtr.m_Props.m_BlurFlags &= (byte)(~m_GlowFlag);
      PropsCtr.m_Props.m_BlurFlags |= (byte)(Defaults.m_BlurFlags & m_GlowFlag);
    }

    private void ResetHBlur()
    {
      PropsCtr.m_Props.m_HBlur = Defaults.m_HBlur;
    }

    private void ResetVBlur()
    {
      PropsCtr.m_Props.m_VBlur = Defaults.m_VBlur;
    }

    private void ResetGlowAmount()
    {
      PropsCtr.m_Props.m_GlowAmount = Defaults.m_GlowAmount;
    }

    private void ResetGlowThreshold()
    {
      PropsCtr.m_Props.m_GlowThreshold = Defaults.m_GlowThreshold;
    }

    private void ResetGlowMono()
    {
      PropsCtr.m_Props.m_GlowMonochromatic = Defaults.m_GlowMonochromatic;
    }

    private void ResetBlend()
    {
      // Restores only this effect's slot in m_Blend.
      PropsCtr.m_Props.m_Blend[(int)EffectType] = Defaults.m_Blend[(int)EffectType];
    }

    /// <summary>
    /// Container that owns the context menu built in InitializeComponent; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label hblurLabel;
    private System.Windows.Forms.TrackBar hblurBar;
    private System.Windows.Forms.NumericUpDown hblurEdit;
    private System.Windows.Forms.Label vblurLabel;
    private System.Windows.Forms.TrackBar vblurBar;
    private System.Windows.Forms.NumericUpDown vblurEdit;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.NumericUpDown blendEdit;
    private System.Windows.Forms.Label blendLabel;
    private System.Windows.Forms.TrackBar blendBar;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox typeBox;
    private System.Windows.Forms.CheckBox linkBox;
    private System.Windows.Forms.CheckBox interlaceBox;
    private System.Windows.Forms.Label glowAmountLabel;
    private System.Windows.Forms.TrackBar glowAmountBar;
    private System.Windows.Forms.NumericUpDown glowAmountEdit;
    private System.Windows.Forms.Label glowThresholdLabel;
    private System.Windows.Forms.TrackBar glowThresholdBar;
    private System.Windows.Forms.NumericUpDown glowThresholdEdit;
    private System.Windows.Forms.Label glowWhiteLabel;
    private System.Windows.Forms.TrackBar glowWhiteBar;
    private System.Windows.Forms.NumericUpDown glowWhiteEdit;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox glowCheck;
    /// <summary>
    /// One menu serves the editing controls; resetItem_Click reads its SourceControl to choose what
    /// to reset.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip commonCtx;
    private System.Windows.Forms.ToolStripMenuItem resetItem;

    protected override void Dispose(bool disposing)
    {
      // components is null if InitializeComponent never ran, hence the check before disposing it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the ranges the handlers rely on: both blur bars and boxes run 0 to 600, glow amount 0
    /// to 250, threshold 0 to 255, and whiteness and blend 0 to 100.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.interlaceBox = new System.Windows.Forms.CheckBox();
      this.commonCtx = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.resetItem = new System.Windows.Forms.ToolStripMenuItem();
      this.linkBox = new System.Windows.Forms.CheckBox();
      this.label3 = new System.Windows.Forms.Label();
      this.typeBox = new System.Windows.Forms.ComboBox();
      this.vblurLabel = new System.Windows.Forms.Label();
      this.vblurBar = new System.Windows.Forms.TrackBar();
      this.vblurEdit = new System.Windows.Forms.NumericUpDown();
      this.hblurLabel = new System.Windows.Forms.Label();
      this.hblurBar = new System.Windows.Forms.TrackBar();
      this.hblurEdit = new System.Windows.Forms.NumericUpDown();
      this.glowThresholdLabel = new System.Windows.Forms.Label();
      this.glowThresholdBar = new System.Windows.Forms.TrackBar();
      this.glowThresholdEdit = new System.Windows.Forms.NumericUpDown();
      this.glowAmountLabel = new System.Windows.Forms.Label();
      this.glowAmountBar = new System.Windows.Forms.TrackBar();
      this.glowAmountEdit = new System.Windows.Forms.NumericUpDown();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label8 = new System.Windows.Forms.Label();
      this.blendEdit = new System.Windows.Forms.NumericUpDown();
      this.blendLabel = new System.Windows.Forms.Label();
      this.blendBar = new System.Windows.Forms.TrackBar();
      this.glowWhiteLabel = new System.Windows.Forms.Label();
      this.glowWhiteBar = new System.Windows.Forms.TrackBar();
      this.glowWhiteEdit = new System.Windows.Forms.NumericUpDown();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.glowCheck = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.commonCtx.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.vblurBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vblurEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hblurBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hblurEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowThresholdBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowThresholdEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowAmountBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowAmountEdit)).BeginInit();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.blendEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.blendBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowWhiteBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowWhiteEdit)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.interlaceBox);
      this.groupBox1.Controls.Add(this.linkBox);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.typeBox);
      this.groupBox1.Controls.Add(this.vblurLabel);
      this.groupBox1.Controls.Add(this.vblurBar);
      this.groupBox1.Controls.Add(this.vblurEdit);
      this.groupBox1.Controls.Add(this.hblurLabel);
      this.groupBox1.Controls.Add(this.hblurBar);
      this.groupBox1.Controls.Add(this.hblurEdit);
      this.groupBox1.Location = new System.Drawing.Point(3, 26);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(344, 139);
      this.groupBox1.TabIndex = 16;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Blur";
      // 
      // interlaceBox
      // 
      this.interlaceBox.AutoSize = true;
      this.interlaceBox.ContextMenuStrip = this.commonCtx;
      this.interlaceBox.Enabled = false;
      this.interlaceBox.Location = new System.Drawing.Point(201, 21);
      this.interlaceBox.Name = "interlaceBox";
      this.interlaceBox.Size = new System.Drawing.Size(112, 17);
      this.interlaceBox.TabIndex = 30;
      this.interlaceBox.Text = "Video is interlaced";
      this.interlaceBox.UseVisualStyleBackColor = true;
      this.interlaceBox.CheckedChanged += new System.EventHandler(this.interlaceBox_CheckedChanged);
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
      // linkBox
      // 
      this.linkBox.AutoSize = true;
      this.linkBox.ContextMenuStrip = this.commonCtx;
      this.linkBox.Location = new System.Drawing.Point(37, 110);
      this.linkBox.Name = "linkBox";
      this.linkBox.Size = new System.Drawing.Size(46, 17);
      this.linkBox.TabIndex = 29;
      this.linkBox.Text = "Link";
      this.linkBox.UseVisualStyleBackColor = true;
      this.linkBox.CheckedChanged += new System.EventHandler(this.linkBox_CheckedChanged);
      // 
      // label3
      // 
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(38, 22);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(31, 13);
      this.label3.TabIndex = 28;
      this.label3.Text = "Type";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // typeBox
      // 
      this.typeBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.typeBox.ContextMenuStrip = this.commonCtx;
      this.typeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.typeBox.FormattingEnabled = true;
      this.typeBox.Items.AddRange(new object[] {
            "Gaussian Blur",
            "Chroma"});
      this.typeBox.Location = new System.Drawing.Point(75, 19);
      this.typeBox.Name = "typeBox";
      this.typeBox.Size = new System.Drawing.Size(120, 21);
      this.typeBox.TabIndex = 27;
      this.typeBox.Validating += new System.ComponentModel.CancelEventHandler(this.typeBox_Validating);
      this.typeBox.SelectionChangeCommitted += new System.EventHandler(this.typeBox_SelectionChangeCommitted);
      // 
      // vblurLabel
      // 
      this.vblurLabel.Location = new System.Drawing.Point(6, 80);
      this.vblurLabel.Name = "vblurLabel";
      this.vblurLabel.Size = new System.Drawing.Size(66, 27);
      this.vblurLabel.TabIndex = 9;
      this.vblurLabel.Text = "V. Blur";
      this.vblurLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // vblurBar
      // 
      this.vblurBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.vblurBar.AutoSize = false;
      this.vblurBar.ContextMenuStrip = this.commonCtx;
      this.vblurBar.Location = new System.Drawing.Point(75, 80);
      this.vblurBar.Margin = new System.Windows.Forms.Padding(0);
      this.vblurBar.Maximum = 600;
      this.vblurBar.Name = "vblurBar";
      this.vblurBar.Size = new System.Drawing.Size(204, 27);
      this.vblurBar.TabIndex = 8;
      this.vblurBar.TickFrequency = 50;
      this.vblurBar.Scroll += new System.EventHandler(this.vblurBar_Scroll);
      // 
      // vblurEdit
      // 
      this.vblurEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.vblurEdit.ContextMenuStrip = this.commonCtx;
      this.vblurEdit.Location = new System.Drawing.Point(282, 80);
      this.vblurEdit.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.vblurEdit.Name = "vblurEdit";
      this.vblurEdit.Size = new System.Drawing.Size(56, 20);
      this.vblurEdit.TabIndex = 10;
      this.vblurEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.vblurEdit.ValueChanged += new System.EventHandler(this.vblurEdit_ValueChanged);
      this.vblurEdit.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Validating);
      // 
      // hblurLabel
      // 
      this.hblurLabel.Location = new System.Drawing.Point(6, 53);
      this.hblurLabel.Name = "hblurLabel";
      this.hblurLabel.Size = new System.Drawing.Size(66, 27);
      this.hblurLabel.TabIndex = 2;
      this.hblurLabel.Text = "H. Blur";
      this.hblurLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // hblurBar
      // 
      this.hblurBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.hblurBar.AutoSize = false;
      this.hblurBar.ContextMenuStrip = this.commonCtx;
      this.hblurBar.Location = new System.Drawing.Point(75, 53);
      this.hblurBar.Margin = new System.Windows.Forms.Padding(0);
      this.hblurBar.Maximum = 600;
      this.hblurBar.Name = "hblurBar";
      this.hblurBar.Size = new System.Drawing.Size(204, 27);
      this.hblurBar.TabIndex = 1;
      this.hblurBar.TickFrequency = 50;
      this.hblurBar.Scroll += new System.EventHandler(this.hblurBar_Scroll);
      // 
      // hblurEdit
      // 
      this.hblurEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.hblurEdit.ContextMenuStrip = this.commonCtx;
      this.hblurEdit.Location = new System.Drawing.Point(282, 53);
      this.hblurEdit.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.hblurEdit.Name = "hblurEdit";
      this.hblurEdit.Size = new System.Drawing.Size(56, 20);
      this.hblurEdit.TabIndex = 7;
      this.hblurEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.hblurEdit.ValueChanged += new System.EventHandler(this.hblurEdit_ValueChanged);
      this.hblurEdit.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Validating);
      // 
      // glowThresholdLabel
      // 
      this.glowThresholdLabel.Location = new System.Drawing.Point(6, 43);
      this.glowThresholdLabel.Name = "glowThresholdLabel";
      this.glowThresholdLabel.Size = new System.Drawing.Size(66, 27);
      this.glowThresholdLabel.TabIndex = 36;
      this.glowThresholdLabel.Text = "Threshold";
      this.glowThresholdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // glowThresholdBar
      // 
      this.glowThresholdBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.glowThresholdBar.AutoSize = false;
      this.glowThresholdBar.ContextMenuStrip = this.commonCtx;
      this.glowThresholdBar.Location = new System.Drawing.Point(75, 43);
      this.glowThresholdBar.Margin = new System.Windows.Forms.Padding(0);
      this.glowThresholdBar.Maximum = 255;
      this.glowThresholdBar.Name = "glowThresholdBar";
      this.glowThresholdBar.Size = new System.Drawing.Size(204, 27);
      this.glowThresholdBar.TabIndex = 35;
      this.glowThresholdBar.TickFrequency = 64;
      this.glowThresholdBar.Scroll += new System.EventHandler(this.glowThresholdBar_Scroll);
      // 
      // glowThresholdEdit
      // 
      this.glowThresholdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.glowThresholdEdit.ContextMenuStrip = this.commonCtx;
      this.glowThresholdEdit.Location = new System.Drawing.Point(282, 43);
      this.glowThresholdEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.glowThresholdEdit.Name = "glowThresholdEdit";
      this.glowThresholdEdit.Size = new System.Drawing.Size(56, 20);
      this.glowThresholdEdit.TabIndex = 37;
      this.glowThresholdEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.glowThresholdEdit.ValueChanged += new System.EventHandler(this.glowThresholdEdit_ValueChanged);
      this.glowThresholdEdit.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Validating);
      // 
      // glowAmountLabel
      // 
      this.glowAmountLabel.Location = new System.Drawing.Point(6, 16);
      this.glowAmountLabel.Name = "glowAmountLabel";
      this.glowAmountLabel.Size = new System.Drawing.Size(66, 27);
      this.glowAmountLabel.TabIndex = 32;
      this.glowAmountLabel.Text = "Amount";
      this.glowAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // glowAmountBar
      // 
      this.glowAmountBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.glowAmountBar.AutoSize = false;
      this.glowAmountBar.ContextMenuStrip = this.commonCtx;
      this.glowAmountBar.Location = new System.Drawing.Point(75, 16);
      this.glowAmountBar.Margin = new System.Windows.Forms.Padding(0);
      this.glowAmountBar.Maximum = 250;
      this.glowAmountBar.Name = "glowAmountBar";
      this.glowAmountBar.Size = new System.Drawing.Size(204, 27);
      this.glowAmountBar.TabIndex = 31;
      this.glowAmountBar.TickFrequency = 25;
      this.glowAmountBar.Scroll += new System.EventHandler(this.glowAmountBar_Scroll);
      // 
      // glowAmountEdit
      // 
      this.glowAmountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.glowAmountEdit.ContextMenuStrip = this.commonCtx;
      this.glowAmountEdit.Location = new System.Drawing.Point(282, 16);
      this.glowAmountEdit.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
      this.glowAmountEdit.Name = "glowAmountEdit";
      this.glowAmountEdit.Size = new System.Drawing.Size(56, 20);
      this.glowAmountEdit.TabIndex = 33;
      this.glowAmountEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.glowAmountEdit.ValueChanged += new System.EventHandler(this.glowAmountEdit_ValueChanged);
      this.glowAmountEdit.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Validating);
      // 
      // groupBox3
      // 
      this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox3.Controls.Add(this.label8);
      this.groupBox3.Location = new System.Drawing.Point(3, 287);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(344, 56);
      this.groupBox3.TabIndex = 19;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Hints";
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(6, 26);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(321, 19);
      this.label8.TabIndex = 11;
      this.label8.Text = "Note: blur/glow doesn\'t work on interlaced video yet.";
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
      this.blendEdit.TabIndex = 36;
      this.blendEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.blendEdit.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.blendEdit.ValueChanged += new System.EventHandler(this.blendEdit_ValueChanged);
      this.blendEdit.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Validating);
      // 
      // blendLabel
      // 
      this.blendLabel.AutoSize = true;
      this.blendLabel.Enabled = false;
      this.blendLabel.Location = new System.Drawing.Point(3, 5);
      this.blendLabel.Name = "blendLabel";
      this.blendLabel.Size = new System.Drawing.Size(34, 13);
      this.blendLabel.TabIndex = 35;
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
      this.blendBar.TabIndex = 34;
      this.blendBar.TickFrequency = 25;
      this.blendBar.Value = 100;
      this.blendBar.Scroll += new System.EventHandler(this.blendBar_Scroll);
      // 
      // glowWhiteLabel
      // 
      this.glowWhiteLabel.Location = new System.Drawing.Point(6, 70);
      this.glowWhiteLabel.Name = "glowWhiteLabel";
      this.glowWhiteLabel.Size = new System.Drawing.Size(66, 27);
      this.glowWhiteLabel.TabIndex = 40;
      this.glowWhiteLabel.Text = "Whiteness";
      this.glowWhiteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // glowWhiteBar
      // 
      this.glowWhiteBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.glowWhiteBar.AutoSize = false;
      this.glowWhiteBar.ContextMenuStrip = this.commonCtx;
      this.glowWhiteBar.Location = new System.Drawing.Point(75, 70);
      this.glowWhiteBar.Margin = new System.Windows.Forms.Padding(0);
      this.glowWhiteBar.Maximum = 100;
      this.glowWhiteBar.Name = "glowWhiteBar";
      this.glowWhiteBar.Size = new System.Drawing.Size(204, 27);
      this.glowWhiteBar.TabIndex = 39;
      this.glowWhiteBar.TickFrequency = 64;
      this.glowWhiteBar.Scroll += new System.EventHandler(this.glowWhiteBar_Scroll);
      // 
      // glowWhiteEdit
      // 
      this.glowWhiteEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.glowWhiteEdit.ContextMenuStrip = this.commonCtx;
      this.glowWhiteEdit.Location = new System.Drawing.Point(282, 70);
      this.glowWhiteEdit.Name = "glowWhiteEdit";
      this.glowWhiteEdit.Size = new System.Drawing.Size(56, 20);
      this.glowWhiteEdit.TabIndex = 41;
      this.glowWhiteEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.glowWhiteEdit.ValueChanged += new System.EventHandler(this.glowWhiteEdit_ValueChanged);
      this.glowWhiteEdit.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Validating);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.glowCheck);
      this.groupBox2.Controls.Add(this.glowAmountLabel);
      this.groupBox2.Controls.Add(this.glowWhiteLabel);
      this.groupBox2.Controls.Add(this.glowAmountEdit);
      this.groupBox2.Controls.Add(this.glowWhiteBar);
      this.groupBox2.Controls.Add(this.glowAmountBar);
      this.groupBox2.Controls.Add(this.glowWhiteEdit);
      this.groupBox2.Controls.Add(this.glowThresholdEdit);
      this.groupBox2.Controls.Add(this.glowThresholdLabel);
      this.groupBox2.Controls.Add(this.glowThresholdBar);
      this.groupBox2.Location = new System.Drawing.Point(3, 171);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(344, 110);
      this.groupBox2.TabIndex = 37;
      this.groupBox2.TabStop = false;
      // 
      // glowCheck
      // 
      this.glowCheck.AutoSize = true;
      this.glowCheck.ContextMenuStrip = this.commonCtx;
      this.glowCheck.Location = new System.Drawing.Point(9, 0);
      this.glowCheck.Name = "glowCheck";
      this.glowCheck.Size = new System.Drawing.Size(50, 17);
      this.glowCheck.TabIndex = 31;
      this.glowCheck.Text = "Glow";
      this.glowCheck.UseVisualStyleBackColor = true;
      this.glowCheck.CheckedChanged += new System.EventHandler(this.glowCheck_CheckedChanged);
      // 
      // BlurControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.blendEdit);
      this.Controls.Add(this.blendLabel);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.blendBar);
      this.Controls.Add(this.groupBox1);
      this.Name = "BlurControl";
      this.Size = new System.Drawing.Size(350, 350);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.commonCtx.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.vblurBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vblurEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hblurBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hblurEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowThresholdBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowThresholdEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowAmountBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowAmountEdit)).EndInit();
      this.groupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.blendEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.blendBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowWhiteBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.glowWhiteEdit)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
