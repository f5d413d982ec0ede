/*
 * Flat combo box that, once registered as an application message filter, swallows every
 * mouse-wheel message.
 */
using System.Windows.Forms;
using CxFlatUI;

namespace DRARELOR.Scan.ClientData
{
    public class CxFlatComboboxNoWheel : CxFlatComboBox, IMessageFilter
    {
        private const int WM_MOUSEWHEEL = 0x020A;

        public bool PreFilterMessage(ref Message m)
        {
            return m.Msg == WM_MOUSEWHEEL;
        }
    }
}
