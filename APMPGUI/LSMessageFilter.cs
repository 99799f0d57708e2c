/*
 * A Windows Forms message filter that intercepts message 0x7f3 and calls the owner dialog's
 * DoShowNormal. It also holds a native owner pointer, which is passed to Module1.AddOwnerRef on
 * construction and to Module1.ReleaseOwnerRef on disposal.
 */
namespace APMPGUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class LSMessageFilter : IMessageFilter, IDisposable
    {
        private GUIDlgSafe FOwner;
        private unsafe TLSOwner* m_pLSOwner;

        public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
        {
            this.m_pLSOwner = pLSOwner;
            // A null pointer is stored but never passed to either Module1 call.
            if (this.m_pLSOwner != null)
            {
                Module1.AddOwnerRef(this.m_pLSOwner);
            }
            this.FOwner = aOwner;
        }

        private unsafe void ReleaseOwner()
        {
            if (this.m_pLSOwner != null)
            {
                Module1.ReleaseOwnerRef(this.m_pLSOwner);
            }
            // Clearing the pointer makes a second Dispose call skip ReleaseOwnerRef.
            this.m_pLSOwner = null;
        }

        public virtual bool PreFilterMessage(ref Message m)
        {
            bool handled = false;
            if (m.Msg == 0x7f3)
            {
                // Returning true stops the message from being dispatched further, while every
                // other message passes through.
                handled = true;
                this.FOwner.DoShowNormal();
            }
            return handled;
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                this.ReleaseOwner();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
