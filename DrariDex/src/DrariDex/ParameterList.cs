/*
 * Key-value parameter list over a native holder. It can be created empty, copied from another list
 * or wrapped around a native pointer. Clone copies through the copy constructor, and Smite frees
 * the native holder before handing on to the base.
 */
using System;
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class ParameterList : KeyValuePairs, ICloneable
    {
        internal unsafe ParameterList(global::IxbeVo.BParamList* inner, bool manage)
            : base((global::IxbeVo.BKeyValuePairs*)(inner), manage)
        {
        }

        public ParameterList(ParameterList other)
            : base(other)
        {
        }

        public ParameterList()
        {
        }

        public virtual object Clone()
        {
            return new ParameterList(this);
        }

        private void ReleaseOnDispose()
        {
            Smite();
        }

        private void ReleaseOnFinalize()
        {
            Smite();
        }

        protected unsafe override void Smite()
        {
            global::IxbeVo.KeyValuesHolder* holder;
            // m_Inner is read once into a local. After the native calls it is set to null, so a
            // repeated Smite finds null and skips those calls.
            global::IxbeVo.KeyValuesHolder* current = m_Inner;
            if (current != null)
            {
                holder = current;
                global::Module1.jsy(holder);
                global::Module1.@delete((void*)holder, 24ul);
            }

            m_Inner = null;
            base.Smite();
            // Keeps this object reachable until the native calls above have finished, so it is not
            // collected and finalized while they run.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }

            try
            {
                ReleaseOnFinalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
