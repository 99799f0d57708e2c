using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

public class TAPPXML:IDisposable
{
    public unsafe TLSErrHandler* m_pLSErrHandler = null;
    public unsafe TLSOwner*  m_pLSOwner = null;

    public string m_XmlNodeTag;
    public string m_XmlNodeTextAtt;
    public string m_XmlNodeTagAtt;
    public string m_XmlNodeIndexAtt;

    private unsafe void ReleaseMembers()
    {
        m_XmlNodeTag = null;
        m_XmlNodeTextAtt = null;
        m_XmlNodeTagAtt = null;
        m_XmlNodeIndexAtt = null;


        if (m_pLSOwner != null)
        {
            Module1.ReleaseOwnerRef(m_pLSOwner);
        }
        // Cleared after release so a repeated Dispose sees null and never hands the same owner to
        // Module1.ReleaseOwnerRef twice.
        m_pLSOwner = null;
        
    }
    
    protected virtual void Dispose(bool bDisposing)
    {
        // Names and owner are released only when bDisposing is true.
        if (bDisposing)
        {
            this.ReleaseMembers();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
