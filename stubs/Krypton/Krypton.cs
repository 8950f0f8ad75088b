// Sustituto del kit de controles Krypton (ComponentFactory.Krypton.Toolkit): cada control Krypton
// que usa Servicio_Tesa es aquí el control WinForms estándar, sin la apariencia de Krypton.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new ControlValues(this);
        }

        public ControlValues Values { get; }
    }

    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ControlValues(this);
        }

        public ControlValues Values { get; }
    }

    public class KryptonDataGridView : DataGridView
    {
    }

    /// <summary>
    /// Contenido mostrado por un control (Values en Krypton): el texto es el Text del control.
    /// </summary>
    public class ControlValues
    {
        private readonly Control _Control;

        public ControlValues(Control control)
        {
            _Control = control;
        }

        public string Text
        {
            get { return _Control.Text; }
            set { _Control.Text = value; }
        }
    }
}
