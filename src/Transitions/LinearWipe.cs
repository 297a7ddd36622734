/*
 * A panel for editing two unsigned settings on the shared properties object reached through the
 * page's PropsCtr: an angle from 0 to 359 and a feather from 0 to 100. Each setting has a slider,
 * a numeric box and a reset button, and every edit is written through ApplyValue. OnPropsUpdated
 * works the other way, loading the stored values back into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belrino.Transitions
{
	public class LinearWipe : UserControl
	{
		private TransLabPP m_Page;

		private IContainer components;

		private Button featherReset;

		private Button angleReset;

		private Label label2;

		private TrackBar featherBar;

		private NumericUpDown featherEdit;

		private Label label1;

		private TrackBar angleBar;

		private NumericUpDown angleEdit;

		/// <summary>
		/// This is looked up through the page on every access, so m_Page must be set before any
		/// handler runs, which is why the constructor assigns it before InitializeComponent.
		/// </summary>
		private TLPropsCtr PropsCtr
		{
			get
			{
				return this.m_Page.PropsCtr;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.featherReset = new Button();
			this.angleReset = new Button();
			this.label2 = new Label();
			this.featherBar = new TrackBar();
			this.featherEdit = new NumericUpDown();
			this.label1 = new Label();
			this.angleBar = new TrackBar();
			this.angleEdit = new NumericUpDown();
			((ISupportInitialize)this.featherBar).BeginInit();
			((ISupportInitialize)this.featherEdit).BeginInit();
			((ISupportInitialize)this.angleBar).BeginInit();
			((ISupportInitialize)this.angleEdit).BeginInit();
			base.SuspendLayout();
			this.featherReset.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.featherReset.Location = new Point(342, 36);
			this.featherReset.Name = "featherReset";
			this.featherReset.Size = new Size(15, 20);
			this.featherReset.TabIndex = 34;
			this.featherReset.UseVisualStyleBackColor = true;
			this.featherReset.Click += new EventHandler(this.featherReset_Click);
			this.angleReset.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.angleReset.Location = new Point(342, 10);
			this.angleReset.Name = "angleReset";
			this.angleReset.Size = new Size(15, 20);
			this.angleReset.TabIndex = 33;
			this.angleReset.UseVisualStyleBackColor = true;
			this.angleReset.Click += new EventHandler(this.angleReset_Click);
			this.label2.Location = new Point(3, 37);
			this.label2.Name = "label2";
			this.label2.Size = new Size(54, 27);
			this.label2.TabIndex = 31;
			this.label2.Text = "Feather";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			this.featherBar.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.featherBar.AutoSize = false;
			this.featherBar.Location = new Point(60, 37);
			this.featherBar.Margin = new Padding(0);
			this.featherBar.Maximum = 100;
			this.featherBar.Name = "featherBar";
			this.featherBar.Size = new Size(216, 27);
			this.featherBar.TabIndex = 30;
			this.featherBar.TickFrequency = 10;
			this.featherBar.Scroll += new EventHandler(this.featherBar_Scroll);
			this.featherEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.featherEdit.Location = new Point(279, 37);
			this.featherEdit.Name = "featherEdit";
			this.featherEdit.Size = new Size(57, 20);
			this.featherEdit.TabIndex = 32;
			this.featherEdit.ValueChanged += new EventHandler(this.featherEdit_ValueChanged);
			this.label1.Location = new Point(3, 10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(54, 27);
			this.label1.TabIndex = 28;
			this.label1.Text = "Angle";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			this.angleBar.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.angleBar.AutoSize = false;
			this.angleBar.Location = new Point(60, 10);
			this.angleBar.Margin = new Padding(0);
			this.angleBar.Maximum = 359;
			this.angleBar.Name = "angleBar";
			this.angleBar.Size = new Size(216, 27);
			this.angleBar.TabIndex = 27;
			this.angleBar.TickFrequency = 45;
			this.angleBar.Scroll += new EventHandler(this.angleBar_Scroll);
			this.angleEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.angleEdit.Location = new Point(279, 10);
			this.angleEdit.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
			this.angleEdit.Name = "angleEdit";
			this.angleEdit.Size = new Size(57, 20);
			this.angleEdit.TabIndex = 29;
			this.angleEdit.ValueChanged += new EventHandler(this.angleEdit_ValueChanged);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.featherReset);
			base.Controls.Add(this.angleReset);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.featherBar);
			base.Controls.Add(this.featherEdit);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.angleBar);
			base.Controls.Add(this.angleEdit);
			base.Name = "LinearWipe";
			base.Size = new Size(368, 64);
			((ISupportInitialize)this.featherBar).EndInit();
			((ISupportInitialize)this.featherEdit).EndInit();
			((ISupportInitialize)this.angleBar).EndInit();
			((ISupportInitialize)this.angleEdit).EndInit();
			base.ResumeLayout(false);
		}

		public LinearWipe(TransLabPP page)
		{
			this.m_Page = page;
			this.InitializeComponent();
		}

		/// <summary>
		/// An angle above 359 or a feather above 100 makes these Value setters throw
		/// ArgumentOutOfRangeException. Setting the numeric boxes also raises their ValueChanged
		/// handlers, which pass the same values back to ApplyValue.
		/// </summary>
		public void OnPropsUpdated()
		{
			this.angleEdit.Value = this.PropsCtr.m_Props.m_LWAngle;
			this.featherEdit.Value = this.PropsCtr.m_Props.m_LWFeather;
			this.angleBar.Value = (int)this.PropsCtr.m_Props.m_LWAngle;
			this.featherBar.Value = (int)this.PropsCtr.m_Props.m_LWFeather;
		}

		private void angleBar_Scroll(object sender, EventArgs e)
		{
			TrackBar trackBar = (TrackBar)sender;
			this.PropsCtr.ApplyValue<uint>(ref this.PropsCtr.m_Props.m_LWAngle, (uint)trackBar.Value);
		}

		private void featherBar_Scroll(object sender, EventArgs e)
		{
			TrackBar trackBar = (TrackBar)sender;
			this.PropsCtr.ApplyValue<uint>(ref this.PropsCtr.m_Props.m_LWFeather, (uint)trackBar.Value);
		}

		private void angleEdit_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown numericUpDown = (NumericUpDown)sender;
			this.PropsCtr.ApplyValue<uint>(ref this.PropsCtr.m_Props.m_LWAngle, (uint)numericUpDown.Value);
		}

		private void featherEdit_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown numericUpDown = (NumericUpDown)sender;
			this.PropsCtr.ApplyValue<uint>(ref this.PropsCtr.m_Props.m_LWFeather, (uint)numericUpDown.Value);
		}

		private void angleReset_Click(object sender, EventArgs e)
		{
			// Both reset buttons write 0, the lowest value either control allows.
			this.PropsCtr.ApplyValue<uint>(ref this.PropsCtr.m_Props.m_LWAngle, 0u);
		}

		private void featherReset_Click(object sender, EventArgs e)
		{
			this.PropsCtr.ApplyValue<uint>(ref this.PropsCtr.m_Props.m_LWFeather, 0u);
		}
	}
}
