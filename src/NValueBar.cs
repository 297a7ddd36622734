/*
 * A Windows Forms control that draws a horizontal gradient bar with up to three draggable marks
 * (low, mid and high), each holding an integer value in Minimum..Maximum. The values come first:
 * property setters clamp them, Range2Pos turns them into pixel positions, and SetMarkPos builds
 * each mark's drawn shape and hit rectangle from its position. OnPaint recomputes the track from
 * Width and repeats that mapping before drawing. A mouse down on a mark captures the mouse; mouse
 * moves drag the mark, Pos2Range turns it back into a value, and Changing is raised, while mouse
 * up raises Changed and a double-click raises Resetting. The arrow keys step the last clicked
 * mark, and every event goes through per-mark delegate arrays indexed 0 low, 1 mid, 2 high.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;
using System.ComponentModel;

namespace Belrino
{
	public class NValueBar:UserControl
	{
		private delegate void OnValueChanged(NvbEventArgs e);
		private delegate void OnValueChanging(NvbEventArgs e);
		private delegate void OnValueResetting(NvbEventArgs e);
		
		/// <summary>
		/// Each array holds one wrapper per mark, filled in the constructor, so the mouse and key
		/// handlers can raise the right public event from a mark index alone instead of branching
		/// on the mark.
		/// </summary>
		private OnValueChanging[] m_OnChanging;
		private OnValueChanged[] m_OnChanged;
		private OnValueResetting[] m_OnResetting;
		
		public event NvbEventHandler LowChanging = null;
		public event NvbEventHandler MidChanging = null;
		public event NvbEventHandler HighChanging = null;
		public event NvbEventHandler LowChanged = null;
		public event NvbEventHandler MidChanged = null;
		public event NvbEventHandler HighChanged = null;
		public event NvbEventHandler LowResetting = null;
		public event NvbEventHandler MidResetting = null;
		public event NvbEventHandler HighResetting = null;

		private ColorBlend m_Colors;
		public ColorBlend Colors
		{ get { return m_Colors; } set { m_Colors = value;
				Invalidate(); Update(); } }
				
		public Font MarkFont {get;set;}

		/// <summary>
		/// Stored values for low, mid and high; OnPaint maps these back to pixel positions on every
		/// paint, so they and not the positions decide where marks appear.
		/// </summary>
		private int[] m_Values = {0, 128, 255};
		private int m_Minimum = 0, m_Maximum = 255;
		private int m_ActiveMark = -1;
		
		public bool ShowSigns {get;set;}
		public bool ShowDecimal {get;set;}
		
		public bool LowEnabled
		{
			// Only sets the flag; a disabled mark is not drawn, hit-tested or placed by Range2Pos,
			// and its neighbours' drag limits skip over it.
			set { m_MarkEnabled[0] = value; }
			get { return m_MarkEnabled[0]; }
		}
		public bool MidEnabled
		{
			set { m_MarkEnabled[1] = value; }
			get { return m_MarkEnabled[1]; }			
		}
		public bool HighEnabled
		{
			set { m_MarkEnabled[2] = value; }
			get { return m_MarkEnabled[2]; }			
		}
		
		public int LowValue
		{
			get { return m_Values[0]; }
			set {
				// Clamping uses the current Minimum and Maximum; the range setters below do not
				// re-clamp values already stored.
				m_Values[0] = Util.Clamp(value, Minimum, Maximum);
				Range2Pos();
				Invalidate(true);
				}
		}
		public int MidValue
		{
			get { return m_Values[1]; }
			set {
				m_Values[1] = Util.Clamp(value, Minimum, Maximum);
				Range2Pos(); Invalidate(true);
				}
		}
		public int HighValue
		{
			get { return m_Values[2]; }
			set {
				m_Values[2] = Util.Clamp(value, Minimum, Maximum);
				Range2Pos(); Invalidate(true);
				}
		}
		public int Maximum
		{
			get { return m_Maximum; }
			set {
				m_Maximum = value; Range2Pos(); Invalidate(true);
				}
		}
		public int Minimum
		{
			get { return m_Minimum; }
			set {
				m_Minimum = value; Range2Pos(); Invalidate(true);
				}
		}

		/// <summary>
		/// Pixel x of each mark's tip, kept within m_XPosMin..m_XPosMax by SetMarkPos.
		/// </summary>
		private int[] m_MarkPos = new int[3];		
		private Brush[] m_MarkBrushes = 
			{Brushes.Black, Brushes.LightGray, Brushes.White };
		private Point[][] m_MarkShapes =
			{
				new Point[]{Point.Empty, Point.Empty, Point.Empty, Point.Empty, Point.Empty, Point.Empty},
				new Point[]{Point.Empty, Point.Empty, Point.Empty, Point.Empty, Point.Empty, Point.Empty},
				new Point[]{Point.Empty, Point.Empty, Point.Empty, Point.Empty, Point.Empty, Point.Empty}
			};
		private Rectangle[] m_MarkRects = new Rectangle[3];
		private bool[] m_MarkEnabled = {true, true, true};
		
		/// <summary>
		/// Builds both the drawn shape and the hit area from one x position, e.g. pos 100 gives a
		/// pentagon with tip (100,13), shoulders (104,21) and (96,21), base corners at y 25, and a
		/// hit rectangle spanning x 93..107 and y 12..30; point 5 repeats point 0 so DrawLines
		/// closes the outline.
		/// </summary>
		private void SetMarkPos(int mark, int pos)
		{
			// Stores the clamped position; the mark is drawn and hit-tested there.
			m_MarkPos[mark] = Util.Clamp(pos, m_XPosMin, m_XPosMax);
			//pos-4 and width 14 for a convex area accounting for thinner mouse-point
			m_MarkRects[mark].X = m_MarkPos[mark] - 4 - 3;
				m_MarkRects[mark].Y = m_BarY;//bar top edge including Y, so the
			//selected area is when the pointer falls between the Y marks.
			m_MarkRects[mark].Width = 14;
			m_MarkRects[mark].Height = 18;
				m_MarkShapes[mark][0].X = m_MarkPos[mark];
					m_MarkShapes[mark][0].Y = m_MarkY;
				m_MarkShapes[mark][1].X = m_MarkPos[mark] + 4;
					m_MarkShapes[mark][1].Y = m_MarkY + m_MarkTipHeight;
				m_MarkShapes[mark][2].X = m_MarkPos[mark] + 4;
					m_MarkShapes[mark][2].Y = m_MarkY + m_MarkTipHeight + 4;
				m_MarkShapes[mark][3].X = m_MarkPos[mark] - 4;
					m_MarkShapes[mark][3].Y = m_MarkY + m_MarkTipHeight + 4;
				m_MarkShapes[mark][4].X = m_MarkPos[mark] - 4;
					m_MarkShapes[mark][4].Y = m_MarkY + m_MarkTipHeight;
				m_MarkShapes[mark][5].X = m_MarkShapes[mark][0].X;
					m_MarkShapes[mark][5].Y = m_MarkShapes[mark][0].Y;
		}

		public NValueBar() : base()
		{
			InitializeComponent();
			
			// Slightly smaller than the system default font.
			MarkFont = new Font(SystemFonts.DefaultFont.FontFamily, SystemFonts.DefaultFont.Size - 1.3f);
			m_MarkStringFormat = new StringFormat() {
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Near
			};
			
			// Each wrapper sends nothing when its event has no subscribers and otherwise passes
			// the control as sender.
			m_OnChanging = new OnValueChanging[]{
			delegate(NvbEventArgs e) { if(LowChanging != null) LowChanging(this, e); },
			delegate(NvbEventArgs e) { if(MidChanging != null) MidChanging(this, e); },
			delegate(NvbEventArgs e) { if(HighChanging != null) HighChanging(this, e); }
			};
			m_OnChanged = new OnValueChanged[]{
			delegate(NvbEventArgs e) { if(LowChanged != null) LowChanged(this, e); },
			delegate(NvbEventArgs e) { if(MidChanged != null) MidChanged(this, e); },
			delegate(NvbEventArgs e) { if(HighChanged != null) HighChanged(this, e); }
			};
			m_OnResetting = new OnValueResetting[]{
			delegate(NvbEventArgs e) { if(LowResetting != null) LowResetting(this, e); },
			delegate(NvbEventArgs e) { if(MidResetting != null) MidResetting(this, e); },
			delegate(NvbEventArgs e) { if(HighResetting != null) HighResetting(this, e); }
			};
			
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Whichever font MarkFont holds at this point is disposed with the control.
				MarkFont.Dispose();
				m_MarkStringFormat.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// NValueBar
			//
			this.DoubleBuffered = true;
			this.Name = "NValueBar";
			this.Size = new System.Drawing.Size(344, 64);
			this.Load += new System.EventHandler(this.OnLoad);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			this.Leave += new System.EventHandler(this.OnLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.Resize += new System.EventHandler(this.OnResize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.EnabledChanged += new System.EventHandler(this.NValueBar_EnabledChanged);
			this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Layout from the top in pixels: the bar starts at m_MarkY (13) and is 6 high, mark tips
		/// also start at 13 with shoulders at 21 and base at 25, so the marks drawn after the bar
		/// overlap it; value text sits above at y 0.
		/// </summary>
		private const int m_BarY = 12;
		private const int m_BarHeight = 6;
		private const int m_MarkY = m_BarY + 1;
		private const int m_MarkTipHeight = 8;//height of the triangular tip of the shape
		private const int m_MarkHeight = 8;
		/// <summary>
		/// Only the drag limits in OnMouseMove use this gap; values set through the properties or
		/// keys are not held apart by it.
		/// </summary>
		private const int m_MarkDistance = 8;//min distance from each other/from end points
		private const int m_HMargin = 8;

		private void OnPaint(object sender, PaintEventArgs e)
		{
			// The track bounds are set only here, so before the first paint both are 0 and
			// SetMarkPos clamps every mark to x 0; each paint recomputes them from the current
			// Width and reruns Range2Pos.
			m_XPosMin = m_HMargin;
			m_XPosMax = Width - m_HMargin;
			Range2Pos();
			
			//Bar for range
				Rectangle rect = new Rectangle(m_XPosMin, m_MarkY,
					m_XPosMax - m_XPosMin, m_BarHeight);
			if(!rect.IsEmpty)
			{
				LinearGradientBrush g =
					new LinearGradientBrush(rect, SystemColors.Control, SystemColors.Control, LinearGradientMode.Horizontal);
				g.GammaCorrection = true;
				if(Colors != null) g.InterpolationColors = Colors;
				e.Graphics.FillRectangle(g, rect);
				g.Dispose();
			}
				// The outline is drawn one pixel up and left of the filled rectangle, along its
				// four edges.
				Rectangle r4 = rect;
				r4.Offset(-1, -1);
				using(Pen border = new Pen(Color.FromArgb(128, Color.Black)))
				{
					e.Graphics.DrawLine(border, r4.Left, r4.Top, r4.Right, r4.Top);
					e.Graphics.DrawLine(border, r4.Left, r4.Top, r4.Left, r4.Bottom);
					e.Graphics.DrawLine(border, r4.Left, r4.Bottom, r4.Right, r4.Bottom);
					e.Graphics.DrawLine(border, r4.Right, r4.Top, r4.Right, r4.Bottom);
				}
							
			// Range extent marks
			for(int i = 0; i < m_MarkShapes.Length; i++)
			if(m_MarkEnabled[i])
			{
				// A disabled control fills marks in the control colour; the dragged mark gets a
				// gray outline, otherwise the black low mark is outlined light gray and the others
				// black.
				e.Graphics.FillPolygon(Enabled ? m_MarkBrushes[i] : SystemBrushes.Control, m_MarkShapes[i]);
				if(m_MovingMark == i)
					e.Graphics.DrawLines(Pens.Gray, m_MarkShapes[i]);
				else
					e.Graphics.DrawLines(!Enabled ? Pens.DarkGray : i==0 ? Pens.LightGray : Pens.Black, m_MarkShapes[i]);
			}
			
			// Range marks text
			for(int i = 0; i < 3; i++)
			if(m_MarkEnabled[i])
			{
				int j = m_Values[i];
				string o = "";
				if(ShowSigns)
				{
					// Zero is shown as "+0"; a negative number brings its own minus sign.
					o = j < 0 ? "" : "+";
				}

				// ShowDecimal shows the value as tenths, e.g. 125 becomes "12.5", or "+12.5" with
				// ShowSigns.
				if(ShowDecimal)
				{
					o += (j/10.0).ToString();
				}else
				{
					o += j.ToString();
				}
				
				// m_MarkStringFormat centres the text on the mark tip, drawn from the top of the
				// control.
				e.Graphics.DrawString(o, MarkFont, Enabled ? SystemBrushes.InfoText : SystemBrushes.GrayText, m_MarkPos[i], 0, m_MarkStringFormat);
			}
		}

		private StringFormat m_MarkStringFormat;
		
		private void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && Enabled)
			{
				for(int i = 0; i < 3; i++)
				if(m_MarkEnabled[i] && m_MarkRects[i].Contains(e.X, e.Y))
				{
					// The first enabled mark, in low, mid, high order, whose hit rectangle holds
					// the point wins; the control only raises Resetting and repaints, leaving any
					// change of value to the handler.
					m_OnResetting[i](new NvbEventArgs(NvbEvent.Resetting, i));
					Invalidate(true); 
					return;
				}
			}
		}
		
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			// Requiring m_MovingMark == -1 keeps a drag already under way from being restarted.
			if(e.Button == MouseButtons.Left
			   && Enabled && m_MovingMark == -1)
			{
				for(int i = 0; i < 3; i++)
				if(m_MarkEnabled[i] && m_MarkRects[i].Contains(e.X, e.Y))
				{
					// Mouse capture keeps move and up events coming to this control when the
					// pointer leaves it during the drag. The focus brings the arrow keys to OnKeyDown.
					Capture = true;
					Focus();
					// m_ActiveMark stays set after the drag ends, so the arrow keys act on this
					// mark until the control is left.
					m_MovingMark = i; m_ActiveMark = i;
					Invalidate(true);
					return;
				}
			}
		}
		
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left
			   && Enabled && m_MovingMark >= 0)
			{
				Capture = false;

				Invalidate();
				
				// End of drag - close
				m_OnChanged[m_MovingMark](new NvbEventArgs(NvbEvent.Changed, m_MovingMark));
				m_MovingMark = -1;
			}
		}
		
		int m_XPosMin;
		int m_XPosMax;
		/// <summary>
		/// -1 while nothing is dragged, otherwise the dragged mark's index.
		/// </summary>
		int m_MovingMark = -1;
		
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if(!Enabled) return;

			// During a capture, that is a drag, the cursor is left as it is.
			if(!Capture)
			{
				Cursor = Cursors.Arrow;
				for(int i = 0; i < 3; i++)
					if(m_MarkEnabled[i] && m_MarkRects[i].Contains(e.X, e.Y))
						Cursor = Cursors.SizeWE;
			}
			
			// Dragging
			if(e.Button == MouseButtons.Left && m_MovingMark >= 0)
			{
				switch(m_MovingMark)
				{
					// Each case keeps the mark m_MarkDistance pixels from its nearest enabled
					// neighbour, falling back to the track end; e.g. with mid at 173 the low mark
					// stops at 165, and with mid disabled and high at 300 it stops at 292.
					case 0: 
					{
						int maxUp = m_MarkPos[1] - m_MarkDistance;
						if(!m_MarkEnabled[1]) maxUp = m_MarkPos[2] - m_MarkDistance;
						if(!m_MarkEnabled[1] && !m_MarkEnabled[2])	maxUp = m_XPosMax;

						SetMarkPos(0, Util.Clamp(e.X, m_XPosMin, maxUp));
						break;
					}
					case 1:
					{
						
						int minLow = m_MarkPos[0] + m_MarkDistance;
						if(!m_MarkEnabled[0]) minLow = m_XPosMin;
						
						int maxUp = m_MarkPos[2] - m_MarkDistance;
						if(!m_MarkEnabled[2]) maxUp = m_XPosMax;

						SetMarkPos(1, Util.Clamp(e.X, minLow, maxUp));
						break;
					}
					case 2:
					{
						int minLow = m_MarkPos[1] + m_MarkDistance;
						if(!m_MarkEnabled[1]) minLow = m_MarkPos[0] + m_MarkDistance;
						if(!m_MarkEnabled[1] && !m_MarkEnabled[0]) minLow = m_XPosMin;
						
						SetMarkPos(2, Util.Clamp(e.X, minLow, m_XPosMax));
						break;
					}
				}
				// Only the dragged mark's value is recomputed, and Changing is raised on every
				// move, even when the value is unchanged.
				Pos2Range(); Invalidate(true);
				m_OnChanging[m_MovingMark](new NvbEventArgs(NvbEvent.Changing, m_MovingMark));
			}
		}
		
		/// <summary>
		/// Maps the dragged mark's pixels to its value, e.g. track width 328, range 0..255, mark
		/// 164 pixels in gives round(255*164/328) = 128. The other marks keep their values.
		/// </summary>
		private void Pos2Range()
		{
			// w equals m_XPosMax - m_XPosMin once a paint has set those bounds.
			int w = Width - m_HMargin - m_HMargin;
			for(int i = 0; i < 3; i++)
				if(i == m_MovingMark)
					m_Values[i] = Util.Clamp(Minimum + (int)Math.Round((double)(Maximum - Minimum) * (m_MarkPos[i] - m_XPosMin) / w), Minimum, Maximum);
		}
		/// <summary>
		/// With Width 344 the track runs 8..336 (w 328); value 128 in 0..255 gives 8 +
		/// round(328*128/255) = 8 + 165 = 173. Disabled marks keep their previous position.
		/// </summary>
		private void Range2Pos()
		{
			int w = Width - m_HMargin - m_HMargin;
			for(int i = 0; i < 3; i++)
				if(m_MarkEnabled[i])
					SetMarkPos(i, m_XPosMin +
					           (int)Math.Round((double)w * (m_Values[i] - Minimum) / (Maximum-Minimum)));
		}
		
		/// <summary>
		/// Leaving the control ends keyboard control of the mark; a new mouse down on a mark is
		/// needed to pick one again.
		/// </summary>
		private void OnLeave(object sender, EventArgs e)
		{
			m_ActiveMark = -1;
		}
		
		private void OnResize(object sender, EventArgs e)
		{
			Invalidate(true);
		}
		
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if(Enabled && m_ActiveMark >= 0 && m_MarkEnabled[m_ActiveMark])
			{
				// Left and Right step by one; other keys change nothing and raise nothing but
				// still repaint, and the repaint's Range2Pos moves the mark to its new value.
				int nv = m_Values[m_ActiveMark];
				if(e.KeyCode == Keys.Left) nv--;
					else
						if(e.KeyCode == Keys.Right) nv++;
				
				if(nv != m_Values[m_ActiveMark])
				{
					nv = Util.Clamp(nv, m_Minimum, m_Maximum);
					m_Values[m_ActiveMark] = nv;
					
					// Keyboard changes raise Changing alone; no Changed event follows.
					m_OnChanging[m_ActiveMark](new NvbEventArgs(NvbEvent.Changing, m_ActiveMark));
				}
				Invalidate(true);
			}
		}
		
		private void OnLoad(object sender, EventArgs e)
		{
			// Styles for buffered painting done entirely by this control, set once it loads.
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		}

		private void OnSizeChanged(object sender, EventArgs e)
		{
			Invalidate(true);Update();
		}

		private void NValueBar_EnabledChanged(object sender, EventArgs e)
		{
			Invalidate(true); Update();
		}
	}
}
