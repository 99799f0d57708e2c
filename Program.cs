/*
 * Builds the main window and the unmanaged objects it points to, runs the message loop, then frees
 * them. The owner, a zeroed user config and a blocker tied to the owner are handed to the form
 * before its layout runs. They are released only after Run returns and the form is disposed.
 */
namespace ExecutionLock
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using APMPGUI;

    internal static class Program
    {
        /// <summary>
        /// Creates the owner, its user config, the blocker and the main window, joined as the
        /// program runs them.
        /// </summary>
        internal static unsafe TfrmAPPBlocker CreateMainWindow()
        {
            // AllocHGlobal does not clear memory, so the owner's contents come from
            // InitializeOwner.
            TLSOwner* pLSOwner = (TLSOwner*)Marshal.AllocHGlobal(sizeof(TLSOwner));
            Module1.InitializeOwner(pLSOwner);
            TfrmAPPBlocker form = new TfrmAPPBlocker();
            form.m_pLSOwner = pLSOwner;
            form.m_pLSUserConfig = (TLSUserConfig*)Marshal.AllocHGlobal(sizeof(TLSUserConfig));
            *form.m_pLSUserConfig = default(TLSUserConfig);
            form.m_pAPPBlocker = Module1.CreateAPPBlocker(pLSOwner);
            form.LSInitializeComponent();
            return form;
        }

        /// <summary>
        /// Releases what CreateMainWindow created, once the window is closed.
        /// </summary>
        internal static unsafe void ReleaseMainWindow(TfrmAPPBlocker form)
        {
            // Disposing first lets the form free its drag list while the owner and blocker still
            // exist.
            form.Dispose();
            Module1.FreeAPPBlocker(form.m_pAPPBlocker);
            Marshal.FreeHGlobal((IntPtr)form.m_pLSUserConfig);
            Module1.ReleaseOwnerRef(form.m_pLSOwner);
        }

        [STAThread]
        private static unsafe void Main()
        {
            TfrmAPPBlocker form = CreateMainWindow();
            using (LSMessageFilter filter = new LSMessageFilter(form.m_pLSOwner, form))
            {
                Application.AddMessageFilter(filter);
                Application.Run(form);
                Application.RemoveMessageFilter(filter);
            }
            ReleaseMainWindow(form);
        }
    }
}
