#region File notes

//
// This class contains the black & white user-interface logic.
//

#endregion

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Belrino
{
  /// <summary>
  /// Editor panel for the black &amp; white effect. Six colour bars map to m_BwVectorWeights slots
  /// 0 to 5 in the order red, green, blue, cyan, magenta, yellow, and the blend controls map to the
  /// m_Blend slot at EffectType. Control events write into PropsCtr.m_Props, and OnPropsUpdated
  /// copies the stored values back into the controls.
  /// </summary>
  class BwControl : CLControl
  {
    #region Construction, destruction, initialization

    public BwControl()
    {
      // EffectType is set first because every blend read, write and reset later indexes m_Blend
      // with it.
      EffectType = CLEffectType.BlackWhite;
      Title = "Black && White";

      // Initialize the GUI components.

      InitializeComponent();

      // Initialize all gradients.

      ColorBlend colorBlend = new ColorBlend(2);
      // The unsaturated bar gets a plain two-stop black-to-white gradient. It is disabled and has
      // no handlers, so it only displays its fixed HighValue of 100.
      colorBlend.Positions = new float[] { 0.0f, 1.0f };
      colorBlend.Colors = new Color[] { Color.Black, Color.White };
      unsatBar.Colors = colorBlend;

      colorBlend = new ColorBlend(3);
      // Each hue bar runs from black at the low end, through the pure hue at the midpoint, to
      // white at the high end; the same three stops repeat for every hue.
      colorBlend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
      colorBlend.Colors = new Color[] { Color.Black, Color.FromArgb(255, 0, 0), Color.White };
      redBar.Colors = colorBlend;

      colorBlend = new ColorBlend(3);
      colorBlend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
      colorBlend.Colors = new Color[] { Color.Black, Color.FromArgb(0, 255, 0), Color.White };
      greenBar.Colors = colorBlend;

      colorBlend = new ColorBlend(3);
      colorBlend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
      colorBlend.Colors = new Color[] { Color.Black, Color.FromArgb(0, 0, 255), Color.White };
      blueBar.Colors = colorBlend;

      colorBlend = new ColorBlend(3);
      colorBlend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
      colorBlend.Colors = new Color[] { Color.Black, Color.FromArgb(0, 255, 255), Color.White };
      cyanBar.Colors = colorBlend;

      colorBlend = new ColorBlend(3);
      colorBlend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
      colorBlend.Colors = new Color[] { Color.Black, Color.FromArgb(255, 0, 255), Color.White };
      magentaBar.Colors = colorBlend;

      colorBlend = new ColorBlend(3);
      colorBlend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
      colorBlend.Colors = new Color[] { Color.Black, Color.FromArgb(255, 255, 0), Color.White };
      yellowBar.Colors = colorBlend;

      // Make sure the blend controls have compatible properties.

      Util.ThrowIfIncompatibleProperties(blendEdit, blendBar);
    }

    protected override void Dispose(bool disposing)
    {
      // components is created in InitializeComponent and owns commonCtx, so disposing it also
      // releases the shared context menu.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private GroupBox groupBox1;
    private Label label1;
    private Label label6;
    private Label label5;
    private Label label4;
    private Label label3;
    private Label label2;
    private GroupBox groupBox3;
    private Label label8;
    private NumericUpDown blendEdit;
    private Label blendLabel;
    private TrackBar blendBar;
    private ContextMenuStrip commonCtx;
    private ToolStripMenuItem resetItem;
    private Label label7;
    private NValueBar magentaBar;
    private NValueBar cyanBar;
    private NValueBar blueBar;
    private NValueBar greenBar;
    private NValueBar redBar;
    private NValueBar unsatBar;
    private NValueBar yellowBar;

    /// <summary>
    /// All weight bars span -200 to 300 with only the high thumb enabled. Every bar, blendBar and
    /// blendEdit share commonCtx, whose Reset item dispatches on the control that opened it.
    /// blendEdit steps by 0.1, since decimal bits {1,0,0,65536} mean 1 with scale 1, while blendBar
    /// runs 0 to 100.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBox1 = new GroupBox();
      this.unsatBar = new NValueBar();
      this.commonCtx = new ContextMenuStrip(this.components);
      this.resetItem = new ToolStripMenuItem();
      this.yellowBar = new NValueBar();
      this.magentaBar = new NValueBar();
      this.cyanBar = new NValueBar();
      this.blueBar = new NValueBar();
      this.greenBar = new NValueBar();
      this.redBar = new NValueBar();
      this.label7 = new Label();
      this.label6 = new Label();
      this.label5 = new Label();
      this.label4 = new Label();
      this.label3 = new Label();
      this.label2 = new Label();
      this.label1 = new Label();
      this.groupBox3 = new GroupBox();
      this.label8 = new Label();
      this.blendEdit = new NumericUpDown();
      this.blendLabel = new Label();
      this.blendBar = new TrackBar();
      this.groupBox1.SuspendLayout();
      this.commonCtx.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.blendEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.blendBar)).BeginInit();
      this.SuspendLayout();
      //
      // groupBox1
      //
      this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.groupBox1.Controls.Add(this.unsatBar);
      this.groupBox1.Controls.Add(this.yellowBar);
      this.groupBox1.Controls.Add(this.magentaBar);
      this.groupBox1.Controls.Add(this.cyanBar);
      this.groupBox1.Controls.Add(this.blueBar);
      this.groupBox1.Controls.Add(this.greenBar);
      this.groupBox1.Controls.Add(this.redBar);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new Point(3, 26);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(344, 276);
      this.groupBox1.TabIndex = 16;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Mixed components";
      //
      // unsatBar
      //
      this.unsatBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.unsatBar.Colors = null;
      this.unsatBar.ContextMenuStrip = this.commonCtx;
      this.unsatBar.Enabled = false;
      this.unsatBar.HighEnabled = true;
      this.unsatBar.HighValue = 100;
      this.unsatBar.Location = new Point(83, 16);
      this.unsatBar.LowEnabled = false;
      this.unsatBar.LowValue = 0;
      this.unsatBar.Margin = new Padding(0);
      this.unsatBar.Maximum = 300;
      this.unsatBar.MidEnabled = false;
      this.unsatBar.MidValue = 128;
      this.unsatBar.Minimum = -200;
      this.unsatBar.Name = "unsatBar";
      this.unsatBar.Size = new Size(244, 36);
      this.unsatBar.TabIndex = 31;
      //
      // commonCtx
      //
      this.commonCtx.Items.AddRange(new ToolStripItem[] { this.resetItem });
      this.commonCtx.Name = "commonCtx";
      this.commonCtx.RenderMode = ToolStripRenderMode.System;
      this.commonCtx.ShowImageMargin = false;
      this.commonCtx.Size = new Size(89, 26);
      //
      // resetItem
      //
      this.resetItem.Name = "resetItem";
      this.resetItem.Size = new Size(88, 22);
      this.resetItem.Text = "Reset";
      this.resetItem.Click += new EventHandler(this.resetToolStripMenuItem_Click);
      //
      // yellowBar
      //
      this.yellowBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.yellowBar.Colors = null;
      this.yellowBar.ContextMenuStrip = this.commonCtx;
      this.yellowBar.HighEnabled = true;
      this.yellowBar.HighValue = 0;
      this.yellowBar.Location = new Point(83, 88);
      this.yellowBar.LowEnabled = false;
      this.yellowBar.LowValue = 0;
      this.yellowBar.Margin = new Padding(0);
      this.yellowBar.Maximum = 300;
      this.yellowBar.MidEnabled = false;
      this.yellowBar.MidValue = 128;
      this.yellowBar.Minimum = -200;
      this.yellowBar.Name = "yellowBar";
      this.yellowBar.Size = new Size(244, 36);
      this.yellowBar.TabIndex = 30;
      this.yellowBar.HighResetting += new NvbEventHandler(this.yellowBar_HighResetting);
      this.yellowBar.HighChanging += new NvbEventHandler(this.yellowBar_ValueChanging);
      //
      // magentaBar
      //
      this.magentaBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.magentaBar.Colors = null;
      this.magentaBar.ContextMenuStrip = this.commonCtx;
      this.magentaBar.HighEnabled = true;
      this.magentaBar.HighValue = 0;
      this.magentaBar.Location = new Point(83, 232);
      this.magentaBar.LowEnabled = false;
      this.magentaBar.LowValue = 0;
      this.magentaBar.Margin = new Padding(0);
      this.magentaBar.Maximum = 300;
      this.magentaBar.MidEnabled = false;
      this.magentaBar.MidValue = 128;
      this.magentaBar.Minimum = -200;
      this.magentaBar.Name = "magentaBar";
      this.magentaBar.Size = new Size(244, 36);
      this.magentaBar.TabIndex = 29;
      this.magentaBar.HighResetting += new NvbEventHandler(this.magentaBar_HighResetting);
      this.magentaBar.HighChanging += new NvbEventHandler(this.magentaBar_ValueChanging);
      //
      // cyanBar
      //
      this.cyanBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.cyanBar.Colors = null;
      this.cyanBar.ContextMenuStrip = this.commonCtx;
      this.cyanBar.HighEnabled = true;
      this.cyanBar.HighValue = 0;
      this.cyanBar.Location = new Point(83, 160);
      this.cyanBar.LowEnabled = false;
      this.cyanBar.LowValue = 0;
      this.cyanBar.Margin = new Padding(0);
      this.cyanBar.Maximum = 300;
      this.cyanBar.MidEnabled = false;
      this.cyanBar.MidValue = 128;
      this.cyanBar.Minimum = -200;
      this.cyanBar.Name = "cyanBar";
      this.cyanBar.Size = new Size(244, 36);
      this.cyanBar.TabIndex = 28;
      this.cyanBar.HighResetting += new NvbEventHandler(this.cyanBar_HighResetting);
      this.cyanBar.HighChanging += new NvbEventHandler(this.cyanBar_ValueChanging);
      //
      // blueBar
      //
      this.blueBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.blueBar.Colors = null;
      this.blueBar.ContextMenuStrip = this.commonCtx;
      this.blueBar.HighEnabled = true;
      this.blueBar.HighValue = 0;
      this.blueBar.Location = new Point(83, 196);
      this.blueBar.LowEnabled = false;
      this.blueBar.LowValue = 0;
      this.blueBar.Margin = new Padding(0);
      this.blueBar.Maximum = 300;
      this.blueBar.MidEnabled = false;
      this.blueBar.MidValue = 128;
      this.blueBar.Minimum = -200;
      this.blueBar.Name = "blueBar";
      this.blueBar.Size = new Size(244, 36);
      this.blueBar.TabIndex = 27;
      this.blueBar.HighResetting += new NvbEventHandler(this.blueBar_HighResetting);
      this.blueBar.HighChanging += new NvbEventHandler(this.blueBar_ValueChanging);
      //
      // greenBar
      //
      this.greenBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.greenBar.Colors = null;
      this.greenBar.ContextMenuStrip = this.commonCtx;
      this.greenBar.HighEnabled = true;
      this.greenBar.HighValue = 0;
      this.greenBar.Location = new Point(83, 124);
      this.greenBar.LowEnabled = false;
      this.greenBar.LowValue = 0;
      this.greenBar.Margin = new Padding(0);
      this.greenBar.Maximum = 300;
      this.greenBar.MidEnabled = false;
      this.greenBar.MidValue = 128;
      this.greenBar.Minimum = -200;
      this.greenBar.Name = "greenBar";
      this.greenBar.Size = new Size(244, 36);
      this.greenBar.TabIndex = 26;
      this.greenBar.HighResetting += new NvbEventHandler(this.greenBar_HighResetting);
      this.greenBar.HighChanging += new NvbEventHandler(this.greenBar_ValueChanging);
      //
      // redBar
      //
      this.redBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.redBar.Colors = null;
      this.redBar.ContextMenuStrip = this.commonCtx;
      this.redBar.HighEnabled = true;
      this.redBar.HighValue = 0;
      this.redBar.Location = new Point(83, 52);
      this.redBar.LowEnabled = false;
      this.redBar.LowValue = 0;
      this.redBar.Margin = new Padding(0);
      this.redBar.Maximum = 300;
      this.redBar.MidEnabled = false;
      this.redBar.MidValue = 128;
      this.redBar.Minimum = -200;
      this.redBar.Name = "redBar";
      this.redBar.Size = new Size(244, 36);
      this.redBar.TabIndex = 25;
      this.redBar.HighResetting += new NvbEventHandler(this.redBar_HighResetting);
      this.redBar.HighChanging += new NvbEventHandler(this.redBar_ValueChanging);
      //
      // label7
      //
      this.label7.Location = new Point(6, 16);
      this.label7.Name = "label7";
      this.label7.Size = new Size(74, 27);
      this.label7.TabIndex = 24;
      this.label7.Text = "Unsaturated";
      this.label7.TextAlign = ContentAlignment.MiddleRight;
      //
      // label6
      //
      this.label6.Location = new Point(27, 88);
      this.label6.Name = "label6";
      this.label6.Size = new Size(53, 27);
      this.label6.TabIndex = 21;
      this.label6.Text = "Yellow";
      this.label6.TextAlign = ContentAlignment.MiddleRight;
      //
      // label5
      //
      this.label5.Location = new Point(27, 232);
      this.label5.Name = "label5";
      this.label5.Size = new Size(53, 27);
      this.label5.TabIndex = 18;
      this.label5.Text = "Magenta";
      this.label5.TextAlign = ContentAlignment.MiddleRight;
      //
      // label4
      //
      this.label4.Location = new Point(27, 160);
      this.label4.Name = "label4";
      this.label4.Size = new Size(53, 27);
      this.label4.TabIndex = 15;
      this.label4.Text = "Cyan";
      this.label4.TextAlign = ContentAlignment.MiddleRight;
      //
      // label3
      //
      this.label3.Location = new Point(27, 196);
      this.label3.Name = "label3";
      this.label3.Size = new Size(53, 27);
      this.label3.TabIndex = 12;
      this.label3.Text = "Blue";
      this.label3.TextAlign = ContentAlignment.MiddleRight;
      //
      // label2
      //
      this.label2.Location = new Point(27, 124);
      this.label2.Name = "label2";
      this.label2.Size = new Size(53, 27);
      this.label2.TabIndex = 9;
      this.label2.Text = "Green";
      this.label2.TextAlign = ContentAlignment.MiddleRight;
      //
      // label1
      //
      this.label1.Location = new Point(27, 52);
      this.label1.Name = "label1";
      this.label1.Size = new Size(53, 27);
      this.label1.TabIndex = 2;
      this.label1.Text = "Red";
      this.label1.TextAlign = ContentAlignment.MiddleRight;
      //
      // groupBox3
      //
      this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.groupBox3.Controls.Add(this.label8);
      this.groupBox3.Location = new Point(3, 308);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new Size(344, 89);
      this.groupBox3.TabIndex = 19;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Hints";
      //
      // label8
      //
      this.label8.Location = new Point(6, 26);
      this.label8.Name = "label8";
      this.label8.Size = new Size(321, 51);
      this.label8.TabIndex = 11;
      this.label8.Text = "This effect generates a gray image by mixing together the six primary and secondary colors. The unsaturated parts of the image are always included.";
      //
      // blendEdit
      //
      this.blendEdit.ContextMenuStrip = this.commonCtx;
      this.blendEdit.Enabled = false;
      this.blendEdit.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.blendEdit.Location = new Point(291, 3);
      this.blendEdit.Name = "blendEdit";
      this.blendEdit.Size = new Size(56, 20);
      this.blendEdit.TabIndex = 36;
      this.blendEdit.Value = new decimal(new int[] { 100, 0, 0, 0 });
      this.blendEdit.ValueChanged += new EventHandler(this.blendEdit_ValueChanged);
      //
      // blendLabel
      //
      this.blendLabel.AutoSize = true;
      this.blendLabel.Enabled = false;
      this.blendLabel.Location = new Point(3, 5);
      this.blendLabel.Name = "blendLabel";
      this.blendLabel.Size = new Size(34, 13);
      this.blendLabel.TabIndex = 35;
      this.blendLabel.Text = "Blend";
      this.blendLabel.TextAlign = ContentAlignment.MiddleLeft;
      //
      // blendBar
      //
      this.blendBar.AutoSize = false;
      this.blendBar.BackColor = SystemColors.Control;
      this.blendBar.ContextMenuStrip = this.commonCtx;
      this.blendBar.Enabled = false;
      this.blendBar.LargeChange = 8;
      this.blendBar.Location = new Point(40, 0);
      this.blendBar.Margin = new Padding(0);
      this.blendBar.Maximum = 100;
      this.blendBar.Name = "blendBar";
      this.blendBar.Size = new Size(248, 27);
      this.blendBar.TabIndex = 34;
      this.blendBar.TickFrequency = 25;
      this.blendBar.Value = 100;
      this.blendBar.Scroll += new EventHandler(this.blendBar_Scroll);
      //
      // BwControl
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.blendEdit);
      this.Controls.Add(this.blendLabel);
      this.Controls.Add(this.blendBar);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox3);
      this.Name = "BwControl";
      this.Size = new Size(350, 400);
      this.groupBox1.ResumeLayout(false);
      this.commonCtx.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.blendEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.blendBar)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region BaseClass interface implementation

    /// <summary>
    /// Pulls the stored values into the controls after the property set changes. Weights go
    /// straight into HighValue, while both blend controls receive the same m_Blend entry through
    /// Util.SetClampedValue.
    /// </summary>
    public override void OnPropsUpdated()
    {
      // Update all weights.

      redBar.HighValue = PropsCtr.m_Props.m_BwVectorWeights[0];
      greenBar.HighValue = PropsCtr.m_Props.m_BwVectorWeights[1];
      blueBar.HighValue = PropsCtr.m_Props.m_BwVectorWeights[2];
      cyanBar.HighValue = PropsCtr.m_Props.m_BwVectorWeights[3];
      magentaBar.HighValue = PropsCtr.m_Props.m_BwVectorWeights[4];
      yellowBar.HighValue = PropsCtr.m_Props.m_BwVectorWeights[5];

      // Update the blend settings.

      Util.SetClampedValue(blendEdit, PropsCtr.m_Props.m_Blend[(int)EffectType]);
      Util.SetClampedValue(blendBar, PropsCtr.m_Props.m_Blend[(int)EffectType]);
    }

    #endregion

    #region Event handlers

    // General-purpose event handlers.

    private void blendBar_Scroll(object sender, System.EventArgs e)
    {
      // blendBar.Value stays within 0 to 100, so the byte cast keeps it unchanged.
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Blend[(int)EffectType],
                                   (byte)blendBar.Value);
    }

    private void blendEdit_ValueChanged(object sender, System.EventArgs e)
    {
      // Casting the decimal to byte drops the fraction, so an edit value of 55.7 is stored as 55.
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_Blend[(int)EffectType],
                                   (byte)blendEdit.Value);
    }

    // Context menu event handling.

    private void resetToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      // SourceControl tells which control opened the shared menu, and each bar maps to its weight
      // index.
      if (commonCtx.SourceControl == redBar)
      {
        ResetWeight(0);
      }
      else if (commonCtx.SourceControl == greenBar)
      {
        ResetWeight(1);
      }
      else if (commonCtx.SourceControl == blueBar)
      {
        ResetWeight(2);
      }
      else if (commonCtx.SourceControl == cyanBar)
      {
        ResetWeight(3);
      }
      else if (commonCtx.SourceControl == magentaBar)
      {
        ResetWeight(4);
      }
      else if (commonCtx.SourceControl == yellowBar)
      {
        ResetWeight(5);
      }
      else if (commonCtx.SourceControl == blendBar || commonCtx.SourceControl == blendEdit)
      {
        ResetBlend();
      }
      else
      {
        // Any other source, such as unsatBar, has nothing to reset, so ForceApply is skipped.
        return;
      }

      // The reset helpers assign fields directly instead of going through ApplyValue, so
      // ForceApply is needed to push the change.
      PropsCtr.ForceApply();
    }

    /// <summary>
    /// Restores all six weights and the blend, then applies once rather than after each field.
    /// </summary>
    public override void OnResetAll()
    {
      for (int i = 0; i < 6; i++)
      {
        ResetWeight(i);
      }

      ResetBlend();

      PropsCtr.ForceApply();
    }

    // Resetting the individual settings.

    void ResetWeight(int i)
    {
      // Copies a single default weight without applying it; callers must follow with
      // PropsCtr.ForceApply.
      PropsCtr.m_Props.m_BwVectorWeights[i] = Defaults.m_BwVectorWeights[i];
    }

    void ResetBlend()
    {
      // Only this effect's blend slot is restored; other effects' m_Blend entries are untouched.
      PropsCtr.m_Props.m_Blend[(int)EffectType] = Defaults.m_Blend[(int)EffectType];
    }

    // Value bar event handlers.

    private void redBar_ValueChanging(object sender, System.EventArgs e)
    {
      // Runs on every high-thumb change and passes the props slot by ref, so ApplyValue can both
      // store the new value and act on it.
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BwVectorWeights[0], redBar.HighValue);
    }

    private void greenBar_ValueChanging(object sender, System.EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BwVectorWeights[1], greenBar.HighValue);
    }

    private void blueBar_ValueChanging(object sender, System.EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BwVectorWeights[2], blueBar.HighValue);
    }

    private void cyanBar_ValueChanging(object sender, System.EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BwVectorWeights[3], cyanBar.HighValue);
    }

    private void magentaBar_ValueChanging(object sender, System.EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BwVectorWeights[4], magentaBar.HighValue);
    }

    private void yellowBar_ValueChanging(object sender, System.EventArgs e)
    {
      PropsCtr.ApplyValue(ref PropsCtr.m_Props.m_BwVectorWeights[5], yellowBar.HighValue);
    }

    /// <summary>
    /// A bar's own HighResetting event does the same reset as the context menu, limited to that one
    /// weight.
    /// </summary>
    private void redBar_HighResetting(object sender, System.EventArgs e)
    {
      ResetWeight(0);
      PropsCtr.ForceApply();
    }

    private void greenBar_HighResetting(object sender, System.EventArgs e)
    {
      ResetWeight(1);
      PropsCtr.ForceApply();
    }

    private void blueBar_HighResetting(object sender, System.EventArgs e)
    {
      ResetWeight(2);
      PropsCtr.ForceApply();
    }

    private void cyanBar_HighResetting(object sender, System.EventArgs e)
    {
      ResetWeight(3);
      PropsCtr.ForceApply();
    }

    private void magentaBar_HighResetting(object sender, System.EventArgs e)
    {
      ResetWeight(4);
      PropsCtr.ForceApply();
    }

    private void yellowBar_HighResetting(object sender, System.EventArgs e)
    {
      ResetWeight(5);
      PropsCtr.ForceApply();
    }

    #endregion
  }
}
