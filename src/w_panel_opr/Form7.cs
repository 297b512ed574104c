/*
 * An empty window with only a public Form2 reference field.
 */
using System.Windows.Forms;

namespace w_panel_opr
{
    public partial class Form7 : Form
    {
        public Form2 form2;

        public Form7()
        {
            InitializeComponent();
        }
    }
}
