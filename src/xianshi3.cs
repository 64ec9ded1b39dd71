using System.Windows.Forms;

namespace DataLink
{
    /// <summary>The view of FrmFirmware1 for CAN fast: xianshi1 fed by InfoChangeEvent level 3.</summary>
    public class xianshi3 : xianshi1
    {
        public xianshi3(Form form, Form form2) : base(form, form2, 3)
        {
        }
    }
}
