using System.Windows.Forms;

namespace DataLink
{
    /// <summary>The view of FrmFirmware1 for DataLink: xianshi1 fed by InfoChangeEvent level 2.</summary>
    public class xianshi2 : xianshi1
    {
        public xianshi2(Form form, Form form2) : base(form, form2, 2)
        {
        }
    }
}
