/*
 * Borderless, screen-centred form whose only control is a please-wait label.
 */
using System.Windows.Forms;
using AsistCeramica.Utils;

namespace AsistCeramica.Forms
{
    public partial class frmWait : Form
    {
        public frmWait()
        {
            InitializeComponent();
        }
    }
}
