/*
 * Hosts a Windows Forms form as a COM property page. The host calls SetPageSite and SetObjects,
 * which passes the first object to OnSetBackend. It then calls Activate, which makes the form a
 * child of the host's window and resets the update counter. Update messages arriving in WndProc
 * call OnPropsUpdated with that counter, and Deactivate hides the form and destroys its window.
 * Derived pages do their work by overriding the four virtual hooks.
 */
using System; 
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;


namespace Belrino
{
	#region COM VISIBLE .NET CLASSES

	[ComVisible(false)]
	public class PropertyPage : Form, IPropertyPage
	{
		#region DYNAMIC LINK

		[DllImport("user32.dll")]
		public static extern int SetParent( IntPtr wnd, IntPtr newParentWnd);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern int SetWindowLong( IntPtr wnd, int index, uint newLong);


		#endregion

		#region IMPLEMENT THIS IN DERIVED TYPES

		protected virtual void OnPropsUpdated(int updateCounter)
		{
		}

		protected virtual void OnSetBackend(object backend)
		{
		}

		protected virtual void OnPageActivate(IntPtr wndParent, System.Drawing.Rectangle Rect, bool modal )
		{
		}

		protected virtual void OnPageDeactivate()
		{
		}

		#endregion

		#region IPropertyPage MEMBERS

		public void SetDirty(bool bDirty)
		{
			// Only a change is reported; it needs SetPageSite to have run first, since m_PageSite
			// starts null.
			if (m_Dirty != bDirty)
			{
				m_Dirty = bDirty;
				m_PageSite.OnStatusChange(this.m_Dirty ? PROPPAGESTATUS_DIRTY : PROPPAGESTATUS_CLEAN);
			}
		}

		public void SetPageSite( IPropertyPageSite site)
		{
			m_PageSite= site;
		}

		public void Help(ref string helpDir)
		{
		}

		public void Activate( IntPtr wndParent, ref System.Drawing.Rectangle rect, bool modal)
		{
			const int GWL_STYLE = -16;
			const uint WS_CHILD = 0x40000000;

			// Because each Activate resets it, the first update after every activation again
			// passes 0.
			m_UpdateCounter = 0; // force layout once

			m_Parent = wndParent;
			SetParent(Handle,wndParent);
			// The style becomes exactly WS_CHILD, which drops the caption and border bits that the
			// constructor's settings produced.
			SetWindowLong(Handle, GWL_STYLE,WS_CHILD );
			Move(ref rect);
	
			OnPageActivate(wndParent, rect, modal);
		}

		public void Deactivate()
		{
			OnPageDeactivate();
	
			// The window is destroyed but the page is kept, so the host can activate it again;
			// hidden first, the next Activate creates it hidden as the first one did.
			this.Hide();
			this.DestroyHandle();
		}

		public void GetPageInfo( ref PROPPAGEINFO info)
		{
			info.cb=(uint)Marshal.SizeOf(typeof(PROPPAGEINFO));
			info.size.Width = this.Width;
			info.size.Height = this.Height;
			info.szDocString = IntPtr.Zero;
			info.szHelpFile = IntPtr.Zero;
			// An empty Text gives a null title; otherwise the title is copied into CoTaskMem
			// memory.
			info.szTitle = ( (this.Text.Length == 0) ? IntPtr.Zero : Marshal.StringToCoTaskMemUni(this.Text) );
		}

		public void SetObjects(uint count, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown, SizeParamIndex=0)] object[] objs)
		{
			// Only the first object is kept; a count of zero clears it, and WndProc then stops
			// calling OnPropsUpdated.
			m_DataObject= (count > 0) ? objs[0] : null;
			if ( m_DataObject != null  )
			{
				OnSetBackend(m_DataObject);
			}
		}

		public void Show(uint cmdShow)
		{
			Visible = cmdShow != 0;
		}

		public void Move(ref System.Drawing.Rectangle rect)
		{
			// The rectangle is not used; the form takes the size of the parent's client area, and
			// before Activate sets m_Parent nothing happens.
			if( m_Parent != IntPtr.Zero )
			{
				WINDOWINFO info=new WINDOWINFO();

				WinImports.GetWindowInfo(m_Parent,ref info);

				this.Width   = info.rcClient.Width;
				this.Height  = info.rcClient.Height;
			}
		}

		public uint IsPageDirty()
		{
			// Returns S_OK (0) when dirty and S_FALSE (1) otherwise.
			return m_Dirty ? 0 : S_FALSE;
		}

		public void Apply()
		{
			// do nothing
		}

		public uint TranslateAccelerator(
            ref Message msg)
		{
			if (this.PreProcessMessage(ref msg)) return S_OK;
            else return S_FALSE;
		}

		#endregion

		#region IMPLEMENTATION

		const UInt32 PROPPAGESTATUS_DIRTY	= 0x00000001;  
		const UInt32 PROPPAGESTATUS_VALIDATE	= 0x00000002;  
	 	const UInt32 PROPPAGESTATUS_CLEAN	= 0x00000004;  

		const uint S_OK = 0;
		const uint S_FALSE = 1;

		bool m_Dirty=false;
		IntPtr m_Parent = IntPtr.Zero;
		IPropertyPageSite m_PageSite=null;
		Object m_DataObject=null;
		int m_UpdateCounter=0;

		public PropertyPage()
		{
			FormBorderStyle= FormBorderStyle.FixedSingle;
			ControlBox = false;
			MaximizeBox= false;
			MinimizeBox= false;
			ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            WindowState = FormWindowState.Normal;
            this.Location = new System.Drawing.Point(0, 0);
        }

		protected override void WndProc(ref Message m)
		{
			// A WM_COMMAND whose wParam low word is 0x7F00 is handled here and never reaches the
			// base class. The counter is passed before it is incremented, so the first call sees
			// 0, the next 1, and so on.
			if( (m.Msg == 0x0111) &&  // WM_COMMAND
				(((int)m.WParam & 0xFFFF) == 0x7F00) )
			{
				if ( m_DataObject != null )
				{			 
					this.SuspendLayout();
					OnPropsUpdated(m_UpdateCounter++);
					this.ResumeLayout();
				}
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		#endregion

	}

	#endregion

}
