/*
 * Base WinForms control for effect pages that starts hidden, holds an effect type and title, and
 * after SetPage exposes the page's props container and backend plus the backend's cached defaults;
 * subclasses override the two empty hooks.
 */
using System.Windows.Forms;

namespace Belrino {
    class CLControl : UserControl {
        public CLEffectType EffectType {
            set { m_ET = value; }
            get { return m_ET; }
        }

        private CLEffectType m_ET = CLEffectType.None;

        public string Title {
            set { m_Title = value; }
            get { return m_Title; }
        }

        private string m_Title = "Page";

        public CLControl()
            : base() {
            Visible = false;
        }

        /// <summary>
        /// Reads through m_Page, so SetPage must run first or this throws NullReferenceException.
        /// </summary>
        protected CLPropsCtr PropsCtr {
            get { return m_Page.PropsCtr; }
        }

        protected IColorLabBackend Backend {
            get { return m_Page.Backend; }
        }

        protected COLORLABPROPS Defaults {
            get { return m_Defaults; }
        }

        COLORLABPROPS m_Defaults;
        ColorLabPP m_Page;

        public void SetPage(ColorLabPP page) {
            m_Page = page;
            // Defaults are fetched once per SetPage call, not on each Defaults read.
            m_Page.Backend.GetDefaults(out m_Defaults);
        }

        /// <summary>
        /// Empty hooks that subclasses override as needed.
        /// </summary>
        public virtual void OnPropsUpdated() {
        }

        public virtual void OnResetAll() {
        }
    }
}
