/*
 * Is the transition's COM property page, which holds a single LinearWipe panel. The base
 * PropertyPage hands over the backend, which builds the shared TLPropsCtr. Activation passes the
 * page's window handle to the backend, which then signals new settings. OnPropsUpdated reloads the
 * props and then refreshes the panel.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Belrino.Transitions
{
	#region GUID

	[Guid("D9E99ADC-5467-44E1-B06F-E48F09341F15")]

	#endregion

	/// <summary>
	/// The transition's property page: the linear wipe panel over the transition's backend.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
    public class TransLabPP : Belrino.PropertyPage
	{
        private ITransLabBackend m_Backend;
        private TLPropsCtr m_PropsCtr;
        private LinearWipe m_LinearWipe;
        public TLPropsCtr PropsCtr { get { return m_PropsCtr; } }

        public TransLabPP()
        {
            // The wipe is given this page as its owner, and the owner exposes PropsCtr.
            m_LinearWipe = new LinearWipe(this);
            m_LinearWipe.Dock = DockStyle.Top;
            Controls.Add(m_LinearWipe);
        }

        #region OVERRIDEN METHODS

        protected override void OnSetBackend(object backend)
        {
            // The cast throws if the backend does not implement ITransLabBackend.
            m_Backend = (ITransLabBackend)backend;
            // PropsCtr stays null until a backend is set.
            m_PropsCtr = new TLPropsCtr(m_Backend);
        }

        protected override void OnPageActivate(IntPtr wndParent, Rectangle rect, bool modal)
        {
            // In the stub, activation makes the backend post the props-updated message to this
            // handle.
            m_Backend.OnPropertyPageActivated(this.Handle);
        }

        protected override void OnPageDeactivate()
        {
            m_Backend.OnPropertyPageDeactivated(this.Handle);
        }

        protected override void OnPropsUpdated(int updateCounter)
        {
            // The props are reloaded first, so the panel reads fresh values.
            PropsCtr.OnPropsUpdated();
            m_LinearWipe.OnPropsUpdated();
        }
		#endregion
    }
}
