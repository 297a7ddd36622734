/*
 * Builds a property page with an ordered, checkable list of four color effects and one settings
 * control per effect, both driven by a CLPropsCtr copy of the backend's properties. The host
 * supplies the backend through OnSetBackend, and each update message calls OnPropsUpdated. Its
 * counter-zero call hooks up the list and buttons and picks the starting effect. Every update
 * rewrites the list from m_ETForIndex and m_ETEnabled with m_EnableEvents cleared, so the list
 * events this raises write nothing back. Checking, moving or resetting an effect goes the other
 * way, into the copy or the effect's control.
 */
using System; 
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;


namespace Belrino
{
	#region GUID

	[Guid("CDC5B097-C837-41ed-B75A-2B9D60F0E7BE")]

	#endregion

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
    public partial class ColorLabPP : Belrino.PropertyPage
	{
        /// <summary>
        /// Both are null until OnSetBackend runs; the activation and update handlers use them
        /// without a check.
        /// </summary>
        private IColorLabBackend m_Backend;
        private CLPropsCtr m_PropsCtr;
        public CLPropsCtr PropsCtr { get { return m_PropsCtr; } }
        public IColorLabBackend Backend { get { return m_Backend; } }

        /// <summary>
        /// Cleared while OnPropsUpdated writes to the list, so the SelectedIndexChanged and
        /// ItemChecked handlers ignore the events that writing raises.
        /// </summary>
        private bool m_EnableEvents = true;
        /// <summary>
        /// None means no effect has been chosen yet; the first counter-zero update replaces it.
        /// </summary>
        private CLEffectType m_SelectedET = CLEffectType.None;

        #region Adding a new effect

        /// <summary>
        /// Display names keyed by effect; its Count, four, also sets how many list rows
        /// OnPropsUpdated fills.
        /// </summary>
        private Dictionary<CLEffectType, String> m_NamesByET;
        /// <summary>
        /// One settings control per effect; SelectPage shows one and hides the rest.
        /// </summary>
        private Dictionary<CLEffectType, CLControl> m_ControlsByET;

        public ColorLabPP()
        {
            // Paired with MouseHook.Close in Dispose.
            MouseHook.Init();
			

			InitializeComponent();
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer();
            renderer.RoundedEdges = false;
            pageTools.Renderer = renderer;
            pageListTools.Renderer = renderer;

			// GetPageInfo reports the form's current Width and Height, so this is the size the
			// host sees before Move resizes the form to its parent.
			Width = 200;
			Height = 60;

			m_ControlsByET= new Dictionary<CLEffectType,CLControl>();

			// instantiate controls
			{
				// Each control is added to the content panel and keyed by its effect; a second Add
				// for the same effect would throw.
				CLControl c;
				c = new SixControl();
				m_ControlsByET.Add(CLEffectType.Six, c);
				pageContentPanel.Controls.Add(c);

                c = new BwControl();
				m_ControlsByET.Add(CLEffectType.BlackWhite, c);
				pageContentPanel.Controls.Add(c);

                c = new LevelsControl();
				m_ControlsByET.Add(CLEffectType.Levels, c);
				pageContentPanel.Controls.Add(c);

				c = new BlurControl();
				m_ControlsByET.Add(CLEffectType.Blur, c);
				pageContentPanel.Controls.Add(c);
			}

            // instantiate list
            for (int i = 0; i < 4; ++i)
			{
				// Four blank rows, one per entry of m_NamesByET; OnPropsUpdated fills in their
				// text, tag, check and selection.
				pageList.Items.Add( new ListViewItem() );
			}

			m_NamesByET= new Dictionary<CLEffectType, string>();
            m_NamesByET.Add(CLEffectType.Levels, "Adjust");
            m_NamesByET.Add(CLEffectType.BlackWhite, "Black & White");
            m_NamesByET.Add(CLEffectType.Blur, "Blur");
            m_NamesByET.Add(CLEffectType.Six, "6-vector");
        }

		private CLControl FindPage(CLEffectType et)
		{
			// Returns null for an effect with no control, such as None.
			CLControl c=null;
			if (m_ControlsByET.TryGetValue(et, out c))
			{
				return c;
			}
			return null;
		}

		#endregion

        private void SelectPage(CLEffectType type)
        {
            // Shows only the matching control and takes the label from its Title; for a type with
            // no control, every page is hidden and the label keeps its old text.
            foreach (KeyValuePair<CLEffectType, CLControl> pair in m_ControlsByET)
            {
                if (pair.Key == type)
                {
                    effectLabel.Text = pair.Value.Title;
                    pair.Value.Show();
                }
                else
                {
                    pair.Value.Hide();
                }
            }
        }

        #region OVERRIDEN METHODS

        protected override void OnSetBackend(object backend)
        {
            // The cast throws InvalidCastException if the host's object does not implement
            // IColorLabBackend; each new backend gets a fresh CLPropsCtr.
            m_Backend = (IColorLabBackend)backend;
            m_PropsCtr = new CLPropsCtr(m_Backend);
        }

        protected override void OnPageActivate(IntPtr wndParent, Rectangle rect, bool modal)
        {
            // Reports the page's window handle to the backend; Deactivate calls the matching
            // method before the handle is destroyed.
            m_Backend.OnPropertyPageActivated(this.Handle);
        }

        protected override void OnPageDeactivate()
        {
            m_Backend.OnPropertyPageDeactivated(this.Handle);
        }

        protected override void OnPropsUpdated(int updateCounter)
        {
            // Reloads the property copy first, so everything below reads the backend's current
            // values.
            PropsCtr.OnPropsUpdated();

            // The counter is 0 only on the first update after an Activate; the list's own refresh
            // passes 1 and skips this block.
            if (updateCounter == 0)
            {
                foreach (CLControl c in m_ControlsByET.Values)
                {
                    c.SetPage(this);
                }

                downBtn.Click += new EventHandler(downButton_Click);
                upBtn.Click += new EventHandler(upButton_Click);
                pageList.ItemChecked += new ItemCheckedEventHandler(pageList_ItemChecked);
                pageList.SelectedIndexChanged += new EventHandler(pageList_SelectedIndexChanged);

                // The default is Six, replaced by the first enabled effect found at list positions
                // 0 to 3.
                if (CLEffectType.None == m_SelectedET)
                {
                    m_SelectedET = CLEffectType.Six;
                    // For example, with the order Blur, Levels, Six, BlackWhite and only Levels
                    // and Six enabled, Levels is chosen.
                    for (int i = 0; i < 4; ++i)
                    {
                        int nextET = PropsCtr.m_Props.m_ETForIndex[i];
                        if (PropsCtr.m_Props.m_ETEnabled[nextET] != 0)
                        {
                            m_SelectedET = (CLEffectType) nextET;
                            break;
                        }
                    }
                }
                SelectPage(m_SelectedET);
            }

            m_EnableEvents = false;
            {
                int i;
                // Row i shows the effect stored at position i of m_ETForIndex, so reordering that
                // array reorders the list; the Tag keeps the effect for the event handlers.
                for (i = 0; i < m_NamesByET.Count; ++i)
                {
                    CLEffectType et = (CLEffectType) PropsCtr.m_Props.m_ETForIndex[i];
                    pageList.Items[i].Text = m_NamesByET[et];
                    pageList.Items[i].Tag = et;
                    pageList.Items[i].ImageIndex = 0;
                    pageList.Items[i].Selected = (et == m_SelectedET);
                    pageList.Items[i].Checked = (PropsCtr.m_Props.m_ETEnabled[(byte)et] != 0);
                }
                // Turned back on before the controls refresh, so only the list writes are muted.
                m_EnableEvents = true;

                foreach (CLControl c in m_ControlsByET.Values)
                {
                    // is outer check enabled?
                    bool enabled = PropsCtr.IsEnabled(c.EffectType);

                    foreach (Control g in c.Controls)
                    {
                        // Every child follows the effect's enabled flag, except the three blend
                        // controls, which are always disabled.
                        if (g.Name != "blendEdit" &&
                            g.Name != "blendBar" &&
                            g.Name != "blendLabel")
                        {
                            g.Enabled = enabled;
                        }
                        else
                        {
                            g.Enabled = false;
                        }
                    }

                    // Each control refreshes itself after its enabled state is set.
                    c.OnPropsUpdated();
                }
            }
        }
		#endregion

		#region COM MEMBERS
		/// <summary>
		/// Run at COM registration: creates an empty Control subkey and records the assembly's
		/// CodeBase under InprocServer32 of the class key.
		/// </summary>
		[ComRegisterFunction]
		public static void RegisterClass(string key)
		{
			// Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
			using(Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(key.Replace(@"HKEY_CLASSES_ROOT\",""),true))
			{
				// The empty block only creates the subkey and closes it at once.
				using (Microsoft.Win32.RegistryKey ctrl = k.CreateSubKey("Control"))
				{
				}

				// Set the "CodeBase" value under InprocServer32
				using (Microsoft.Win32.RegistryKey newKey = k.OpenSubKey("InprocServer32",true))
				{
				   newKey.SetValue("CodeBase",System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
				}
			}
		}

		/// <summary>
		/// Reverses RegisterClass; passing false makes both deletions quiet when the subkey or
		/// value is already gone.
		/// </summary>
		[ComUnregisterFunction]
		public static void UnregisterClass(string key)
		{
			// Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
			using(Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(key.Replace(@"HKEY_CLASSES_ROOT\",""),true))
			{
				k.DeleteSubKey("Control", false);

				using (Microsoft.Win32.RegistryKey newKey = k.OpenSubKey("InprocServer32",true))
				{
					newKey.DeleteValue("CodeBase",false);
				}
			}
		}
		#endregion

        #region TOOL EVENTS

        #region LIST COMMANDS

        private void pageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Needs exactly one selected item with an effect tag; an event with no item selected,
            // as while the selection is being cleared, is ignored.
            if (m_EnableEvents && 
                pageList.SelectedItems.Count == 1 &&
                pageList.SelectedItems[0].Tag is CLEffectType)
            {
                CLEffectType newET = (CLEffectType)pageList.SelectedItems[0].Tag;
                SelectPage(newET);
                m_SelectedET = newET;
                // Refreshes the list and controls with counter 1, so the startup block does not
                // run again.
                OnPropsUpdated(1);
            }
        }

        private void pageList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (m_EnableEvents)
            {
                // Writes 1 or 0 into the checked effect's enabled byte and pushes the properties
                // only if the byte changed.
                PropsCtr.ApplyValue<byte>( 
                    ref PropsCtr.m_Props.m_ETEnabled[(byte)((CLEffectType)e.Item.Tag)],
                    (byte)(e.Item.Checked ? 1 : 0));
            }
        }
        #endregion

        #region UP AND DOWN COMMANDS
        private void upButton_Click(object sender, EventArgs e)
        {
            // Swaps the selected effect with the one above it in m_ETForIndex and pushes the whole
            // set; the top row has nothing above it and is left alone.
            if (pageList.SelectedItems.Count == 1)
            {
                pageList.SuspendLayout();
                int idx = pageList.SelectedIndices[0];
                ListViewItem li = pageList.SelectedItems[0];
                if (li != null && idx > 0)
                {
                    // For example, with row 2 selected, the effects at positions 1 and 2 trade
                    // places.
                    byte this_et = (byte) pageList.Items[idx].Tag;
                    byte prev_et = (byte) pageList.Items[idx-1].Tag;
                    PropsCtr.m_Props.m_ETForIndex[idx] = prev_et;
                    PropsCtr.m_Props.m_ETForIndex[idx-1] = this_et;
                    PropsCtr.ForceApply();
                }
                pageList.ResumeLayout();
            }
        }

        /// <summary>
        /// Mirror of upButton_Click; the last row cannot move down.
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            if (pageList.SelectedItems.Count == 1)
            {
                pageList.SuspendLayout();
                int idx = pageList.SelectedIndices[0];
                ListViewItem li = pageList.SelectedItems[0];
                if (li != null && idx < pageList.Items.Count - 1)
                {
                    byte this_et = (byte) pageList.Items[idx].Tag;
                    byte next_et = (byte) pageList.Items[idx+1].Tag;
                    PropsCtr.m_Props.m_ETForIndex[idx] = next_et;
                    PropsCtr.m_Props.m_ETForIndex[idx+1] = this_et;
                    PropsCtr.ForceApply();
                }
                pageList.ResumeLayout();
            }
        }
        #endregion
        
        #region RESET EFFECTS COMMAND
        private void resetEffectBtn_Click(object sender, EventArgs e)
        {
            string szMsg="this effect";
            m_NamesByET.TryGetValue(m_SelectedET, out szMsg);

            // Button2 is the default, so pressing Enter answers No.
            DialogResult dr=MessageBox.Show("Are you sure you want to reset \"" + szMsg + "\" to default values?",
                                            "Warning",			// title
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                CLControl control = FindPage(m_SelectedET);
                // Skipped for an effect with no control.
                if (control != null)
                {
                    COLORLABPROPS defaults;
                    m_Backend.GetDefaults(out defaults);
                    control.OnResetAll();
                }
            }
        }
        #endregion

        #endregion
		
	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && (components != null))
		    {
                components.Dispose();
		    }
            // Releases what MouseHook.Init set up in the constructor, whether or not disposing is
            // true.
            MouseHook.Close();

		    base.Dispose(disposing);
	    }
    }
}
