/*
 * Keeps the page's copy of the transition settings. OnPropsUpdated reloads it from the backend.
 * ApplyValue pushes a change only when the value actually differs.
 */
using System;

namespace Belrino.Transitions
{
    public class TLPropsCtr
    {
        private ITransLabBackend m_Backend;
        public TRANSLABPROPS m_Props;

        public TLPropsCtr(ITransLabBackend backend)
        {
            m_Backend = backend;
            m_Props = new TRANSLABPROPS();
        }

        public void OnPropsUpdated()
        {
            m_Backend.GetProps(out m_Props);
        }

        public void ForceApply()
        {
            // Each put raises the counter, so the backend sees a new value even when the fields
            // repeat.
            m_Props.m_DirtyCounter++;
            m_Backend.PutProps(ref m_Props);
        }

        public void ApplyValue<T>(ref T oldval, T val)
        {
            if (!oldval.Equals(val))
            {
                oldval = val;
                ForceApply();
            }
        }
    }
}
