/*
 * Keeps a working copy of the color-lab properties: OnPropsUpdated reloads it from the backend,
 * and ForceApply bumps m_DirtyCounter and sends the whole copy back.
 */
using System;

namespace Belrino
{
    public class CLPropsCtr
    {
        private IColorLabBackend m_Backend;
        public COLORLABPROPS m_Props;

        public CLPropsCtr(IColorLabBackend backend)
        {
            m_Backend = backend;
            m_Props = new COLORLABPROPS();
        }

        public void OnPropsUpdated()
        {
            m_Backend.GetProps(out m_Props);
        }

        public void ForceApply()
        {
            m_Props.m_DirtyCounter++;
            m_Backend.PutProps(ref m_Props);
        }

        /// <summary>
        /// Assigns through the reference and pushes only on a change, so setting an equal value
        /// again sends nothing.
        /// </summary>
        public void ApplyValue<T>(ref T oldval, T val)
        {
            if (!oldval.Equals(val))
            {
                oldval = val;
                ForceApply();
            }
        }

        public bool IsEnabled(CLEffectType et)
        {
            return (m_Props.m_ETEnabled[(byte)et] != 0);
        }
    }
}
