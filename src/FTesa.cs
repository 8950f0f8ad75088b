/*
 * Keeps a timestamped log of messages in a read-only grid and writes door lists from a doors web
 * service into it. The door completion handler passes its result through WriteDoors to MensajeLog,
 * and the button empties the log.
 */
using System;
using System.Windows.Forms;
using Servicio_Tesa.EventsWS;
using Servicio_Tesa.DoorsWebService;
using PAComun;

namespace Servicio_Tesa
{
    public partial class FTesa
        : PGNucleo.PGVentanaServicio
    {
        /// <summary>
        /// Row cap: with 500 rows present, the oldest is removed before the next is added.
        /// </summary>
        int _MaxMensajes = 500;

        public FTesa()
        {
            InitializeComponent();
        }

        private void Ws_openingsGetAllCompleted(object sender, openingsGetAllCompletedEventArgs e)
        {
        }

        private void Ws_doorSetTimeCompleted(object sender, Servicio_Tesa.DoorsWebService.doorSetTimeCompletedEventArgs e)
        {

        }

        void WriteDoors(wirelessResultDoorList doors)
        {
            // A non-null errorCode logs only errorType and skips the door list.
            if (doors.errorCode != null)
            {
                MensajeLog(doors.errorType.ToString());
                return;
            }
            foreach (Servicio_Tesa.DoorsWebService.wirelessDoor puerta in doors.wirelessDoor) MensajeLog(puerta.doorId + " " + puerta.doorName);
        }

        public void Ws_doorGetAllCompleted(object sender, Servicio_Tesa.DoorsWebService.doorGetAllCompletedEventArgs e)
        {
            // Any exception from reading the result or writing doors becomes one failure message.
            try
            {
                WriteDoors(e.Result);
            }
            catch (Exception)
            {
                MensajeLog("No se puede comunicar con el servidor");
            }
        }
        
        public void MensajeLog(string mensaje)
        {
            // Keeps remove-then-add together for concurrent callers.
            lock (this)
            {
                DateTime Ahora = DateTime.Now;
                string Fecha = Ahora.ToString("dd.MM.yyyy HH:mm:ss ");
                if (ListaMensajes.Rows.Count >= _MaxMensajes)
                {
                    ListaMensajes.Rows.RemoveAt(0);
                }
                // Rows.Add(1) returns the new row's index; cells 0 and 1 are the Fecha and Mensaje
                // columns.
                DataGridViewRow linea = ListaMensajes.Rows[ListaMensajes.Rows.Add(1)];
                linea.Cells[0].Value = Fecha;
                linea.Cells[1].Value = mensaje;
            }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            ListaMensajes.Rows.Clear();
        }
    }
}
