/*
 * Opens the FTesa window and finds its message grid and button by control name. Checks that
 * MensajeLog keeps at most 500 rows and that clicking the button empties the grid.
 */
using System.Windows.Forms;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class VentanaTests
    {
        [Fact]
        public void Ventana_MuestraLaListaYElBoton_GuardaComoMucho500MensajesYElBotonLosBorra()
        {
            using (var ventana = new FTesa())
            {
                ventana.Show();
                // Processes pending window messages so the shown form is handled before its
                // controls are inspected.
                Application.DoEvents();
                var lista = (DataGridView)ventana.Controls.Find("ListaMensajes", true)[0];
                var boton = (Button)ventana.Controls.Find("kryptonButton1", true)[0];
                Assert.True(lista.Visible);
                Assert.True(boton.Visible);

                for (int i = 0; i < 501; i++) ventana.MensajeLog("mensaje " + i);

                Assert.Equal(500, lista.Rows.Count);
                // After 501 messages, row 0 holds "mensaje 1", so the oldest message was dropped.
                // Cell 0 holds a date and time stamp ending in a space.
                Assert.Equal("mensaje 1", lista.Rows[0].Cells[1].Value);
                Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d $", (string)lista.Rows[0].Cells[0].Value);
                boton.PerformClick();
                Assert.Equal(0, lista.Rows.Count);
            }
        }
    }
}
