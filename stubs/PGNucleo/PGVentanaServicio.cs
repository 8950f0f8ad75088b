// Sustituto de PGNucleo.PGVentanaServicio, la ventana base de los servicios de la plataforma:
// un panel de fondo con un panel por categoría; se ve el panel de la primera categoría.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PGNucleo.PGVentana;

namespace PGNucleo
{
    public class PGVentanaServicio : Form
    {
        protected PGPanel _PanelFondo;
        protected PGPanel PanelCategoria1, PanelCategoria2, PanelCategoria3, PanelCategoria4, PanelCategoria5,
            PanelCategoria6, PanelCategoria7, PanelCategoria8, PanelCategoria9, PanelCategoria10,
            PanelCategoria11, PanelCategoria12, PanelCategoria13, PanelCategoria14, PanelCategoria15,
            PanelCategoria16, PanelCategoria17, PanelCategoria18, PanelCategoria19, PanelCategoria20;

        public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();

        public PGVentanaServicio()
        {
            _PanelFondo = new PGPanel { Dock = DockStyle.Fill };
            PanelCategoria1 = NuevoPanel(); PanelCategoria2 = NuevoPanel(); PanelCategoria3 = NuevoPanel();
            PanelCategoria4 = NuevoPanel(); PanelCategoria5 = NuevoPanel(); PanelCategoria6 = NuevoPanel();
            PanelCategoria7 = NuevoPanel(); PanelCategoria8 = NuevoPanel(); PanelCategoria9 = NuevoPanel();
            PanelCategoria10 = NuevoPanel(); PanelCategoria11 = NuevoPanel(); PanelCategoria12 = NuevoPanel();
            PanelCategoria13 = NuevoPanel(); PanelCategoria14 = NuevoPanel(); PanelCategoria15 = NuevoPanel();
            PanelCategoria16 = NuevoPanel(); PanelCategoria17 = NuevoPanel(); PanelCategoria18 = NuevoPanel();
            PanelCategoria19 = NuevoPanel(); PanelCategoria20 = NuevoPanel();
            Controls.Add(_PanelFondo);
            AjustarPaneles();
            ClientSizeChanged += (sender, e) => AjustarPaneles();
        }

        /// <summary>
        /// Los paneles tienen siempre el tamaño del área de la ventana, también ocultos o con la
        /// disposición suspendida, para que los controles anclados en ellos guarden sus distancias
        /// a los bordes de la ventana.
        /// </summary>
        private void AjustarPaneles()
        {
            _PanelFondo.Size = ClientSize;
            foreach (Control panel in _PanelFondo.Controls)
            {
                panel.Size = ClientSize;
            }
        }

        /// <summary>
        /// Panel de categoría oculto, que ocupa todo el fondo cuando se muestra.
        /// </summary>
        private PGPanel NuevoPanel()
        {
            PGPanel panel = new PGPanel { Dock = DockStyle.Fill, Visible = false };
            _PanelFondo.Controls.Add(panel);
            return panel;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Categorias.Count > 0)
            {
                Categorias[0].Panel.Visible = true;
            }
            base.OnLoad(e);
        }
    }

    /// <summary>
    /// Panel de la ventana; entre BeginInit y EndInit no recalcula su disposición.
    /// </summary>
    public class PGPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }
}
