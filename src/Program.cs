/*
 * Starts a Windows Forms window and, once it is shown, runs one TESA migration command on a
 * thread-pool thread so the window stays responsive. Ejecutar reads its settings from the
 * application config and routes the migrator's log and opening events to the window's log. It then
 * connects, checks the custom-field tables, runs the command named by the first argument that does
 * not start with "--", and disconnects. Every log line is passed to the window's thread through
 * Invoke. Exceptions thrown inside the try block are shown in the window and written in full to
 * PGLog.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PAComun.Clases.ServicioMigracion;
using Servicio_Tesa.Clases;
using Servicio_Tesa.Properties;

namespace Servicio_Tesa
{
    static class Program
    {
        /// <summary>
        /// Abre la ventana del servicio y ejecuta en segundo plano el proceso que indica la orden:
        /// migracion (por defecto), aperturas, sincronizacion, exportacion, tarjeta o puertas;
        /// --prueba activa el modo prueba.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            FTesa ventana = new FTesa();
            // The task starts on Shown, not before Application.Run, so the window handle already
            // exists when ventana.Invoke is called.
            ventana.Shown += (s, e) => Task.Run(() => Ejecutar(ventana, args));
            Application.Run(ventana);
        }

        static void Ejecutar(FTesa ventana, string[] args)
        {
            var ajustes = ConfigurationManager.AppSettings;
            // Positional words are the command and its parameters; for "exportacion 1,2 5
            // --forzar", orden is ["exportacion", "1,2", "5"].
            var orden = args.Where(a => !a.StartsWith("--")).ToList();
            // This parse and the int.Parse below run before the try block, so a missing or
            // non-boolean ModoPrueba ends the task without reaching the log.
            bool modoPrueba = args.Contains("--prueba") || bool.Parse(ajustes["ModoPrueba"]);
            // Invoke blocks until the window has handled the message, so log lines appear in the
            // order they are raised.
            Action<string> log = m => ventana.Invoke(new Action<string>(ventana.MensajeLog), m);

            MigradorTESAWS migrador = new MigradorTESAWS(ajustes["NombreMigracion"]);
            migrador.EventoLog += m => log(m);
            migrador.EventoApertura += (puerta, persona, fecha, estado) => log($"Apertura en la puerta {puerta} de la persona {persona} ({fecha}, estado {estado})");
            migrador.EventoAlarmaApertura += (puerta, fecha) => log($"Alarma: apertura interna sin usuario en la puerta {puerta} ({fecha})");
            migrador.Configuracion = new ConfiguracionServicioMigracionTESA
            {
                ServidorWS = ajustes["ServidorWS"],
                PuertoServidorWS = int.Parse(ajustes["PuertoServidorWS"]),
                NombreAccesoWS = ajustes["NombreAccesoWS"],
                PasswordAccesoWS = ajustes["PasswordAccesoWS"]
            };
            try
            {
                if (modoPrueba) log(Resources.Servicio_Tesa_MODOPRUEBAACTIVADO);
                // Conectar comes before every step below; Desconectar is reached only if no step
                // throws.
                migrador.Conectar();

                log(Resources.Servicio_Tesa_PROCESOCAMPOSPERSONALIZADOSINICIADOCORRECTAMENTE);
                if (migrador.ComprobarTablasCamposPersonalizados(modoPrueba))
                    log(Resources.Servicio_Tesa_PROCESOCAMPOSPERSONALIZADOSFINALIZADOCORRECTAMENTE);

                // With no positional argument, the full migration runs.
                switch (orden.FirstOrDefault() ?? "migracion")
                {
                    case "migracion":
                        migrador.ProcesoMigracion(modoPrueba);
                        break;
                    case "aperturas":
                        migrador.ProcesoMigracionAperturas(modoPrueba);
                        break;
                    case "sincronizacion":
                        log(Resources.Servicio_Tesa_PROCESODESINCRONIZACIONINICIADOCORRECTAMENTE);
                        if (migrador.SincronizacionInicial(modoPrueba))
                            log(Resources.Servicio_Tesa_PROCESODESINCRONIZACIONFINALIZADOCORRECTAMENTE);
                        break;
                    case "exportacion":
                        log(Resources.Servicio_Tesa_PROCESODEEXPORTACIONINDIVIDUALINICIADOCORRECTAMENTE);
                        // orden[1] and orden[2] are comma-separated id lists; "--forzar" is read
                        // from the raw args.
                        if (migrador.ProcesoExportacionIndividual(Ids(orden[1]), Ids(orden[2]), modoPrueba, args.Contains("--forzar")))
                            log(Resources.Servicio_Tesa_PROCESODEEXPORTACIONINDIVIDUALFINALIZADOCORRECTAMENTE);
                        break;
                    case "tarjeta":
                        log(Resources.Servicio_Tesa_PROCESODEIMPORTACIONTARJETAMIFAREINICIADOCORRECTAMENTE);
                        if (migrador.ProcesoImportacionTarjetaMiFare(orden[1], int.Parse(orden[2]), modoPrueba))
                            log(Resources.Servicio_Tesa_PROCESODEIMPORTACIONTARJETAMIFAREFINALIZADOCORRECTAMENTE);
                        break;
                    case "puertas":
                        // La llamada se hace desde la ventana para que el resultado vuelva a su hilo.
                        ventana.Invoke(new Action(() =>
                        {
                            var ws = new DoorsWebService.DoorsWebService { Url = MigradorTESAWS.CadenaConexionWS + "DoorsWebService" };
                            ws.doorGetAllCompleted += ventana.Ws_doorGetAllCompleted;
                            // The request only starts here, so Desconectar below runs before
                            // doorGetAllCompleted reaches the window.
                            ws.doorGetAllAsync(MigradorTESAWS.NombreAccesoWS, MigradorTESAWS.PasswordAccesoWS);
                        }));
                        break;
                    default:
                        log("Orden desconocida: " + orden[0]);
                        break;
                }
                migrador.Desconectar();
            }
            catch (Exception ex)
            {
                // The window shows only the message, while PGLog gets the full exception with its
                // stack trace.
                log(ex.Message);
                PGNucleo.PGLog.LogInfo(ex.ToString());
            }
        }

        /// <summary>
        /// "3,7,12" becomes [3, 7, 12]; an empty or non-numeric item makes int.Parse throw, and
        /// Ejecutar's catch logs it.
        /// </summary>
        static System.Collections.Generic.List<int> Ids(string lista)
        {
            return lista.Split(',').Select(int.Parse).ToList();
        }
    }
}
