using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Windows.Forms;
using Servicio_Tesa.Clases;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class ConexionTests
    {
        /// <summary>
        /// The user's externalId "12" is what the lookup test ties to Qualeto id 12 through
        /// mig_migracion.
        /// </summary>
        const string DatosTESA = @"{ ""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ],
            ""puertas"": [ { ""doorId"": 7, ""doorName"": ""Garaje"" }, { ""doorId"": 9, ""doorName"": ""Archivo"" } ],
            ""usuarios"": [ { ""userId"": 3, ""userName"": ""Eva Ruiz"", ""externalId"": ""12"" } ] }";

        [Fact]
        public void Conectar_ConUnDatoVacioOSinServidor_LoRegistraYFalla()
        {
            // The constructor does not connect here, so Conectar runs only inside the test, with
            // each broken configuration.
            using (var entorno = new Entorno(DatosTESA, conectar: false))
            {
                var casos = new (Action<PAComun.Clases.ServicioMigracion.ConfiguracionServicioMigracionTESA>, string)[]
                {
                    (c => c.ServidorWS = "", "Dirección del servidor no válida"),
                    (c => c.PuertoServidorWS = 0, "Puerto del servidor no válido"),
                    (c => c.NombreAccesoWS = "", "Nombre de acceso no válido"),
                    (c => c.PasswordAccesoWS = "", "Contraseña de acceso no válida"),
                };
                foreach (var (estropear, mensaje) in casos)
                {
                    // A new valid configuration is built on every pass, so only one field is
                    // broken at a time and the expected message is not hidden by an earlier fault.
                    var configuracion = Entorno.Configuracion(entorno.Puerto);
                    estropear(configuracion);
                    entorno.Migrador.Configuracion = configuracion;
                    var error = Assert.Throws<Exception>(() => entorno.Migrador.Conectar());
                    Assert.Contains(mensaje, error.Message);
                    // Besides throwing, the migrator reports the fault through EventoLog, which
                    // Entorno collects into Log.
                    Assert.Contains(entorno.Log, l => l.StartsWith("***** Error en la configuración") && l.Contains(mensaje));
                    Assert.False(entorno.Migrador.ConexionEstablecida);
                }

                // With a valid configuration again, the only reason left for failure is the
                // stopped service.
                entorno.Migrador.Configuracion = Entorno.Configuracion(entorno.Puerto);
                entorno.Dispose();
                var caido = Assert.Throws<Exception>(() => entorno.Migrador.Conectar());
                Assert.StartsWith("Error conectando con el WebService de TESA. Error al comprobar la conexión", caido.Message);
                Assert.False(entorno.Migrador.ConexionEstablecida);

                // Un certificado de una CA desconocida y a nombre de otro servidor no se acepta.
                Assert.False(ServicePointManager.ServerCertificateValidationCallback(null, null, null,
                    SslPolicyErrors.RemoteCertificateChainErrors | SslPolicyErrors.RemoteCertificateNameMismatch));
            }
        }

        /// <summary>Pide las puertas como la orden "puertas" y devuelve lo que escribe la ventana.</summary>
        static string[] ListarPuertas(int puerto, string password)
        {
            // The window must exist and be shown, because its handler writes results into its own
            // grid.
            using (var ventana = new FTesa())
            {
                ventana.Show();
                var ws = new DoorsWebService.DoorsWebService { Url = $"https://localhost:{puerto}/TesaSmartairPlatform/DoorsWebService" };
                ws.doorGetAllCompleted += ventana.Ws_doorGetAllCompleted;
                // The call is asynchronous, so its completion event is only raised while the
                // message loop runs, hence the DoEvents polling below.
                ws.doorGetAllAsync("admin", password);
                var lista = (DataGridView)ventana.Controls.Find("ListaMensajes", true)[0];
                // Polls up to 100 times, 100 ms apart (about 10 s), until a row appears. If none
                // appears, the method returns an empty array and the caller's assertion fails.
                for (int i = 0; i < 100 && lista.Rows.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(100); }
                // The second cell of each row holds the message text, for example "7 Garaje".
                return lista.Rows.Cast<DataGridViewRow>().Select(f => (string)f.Cells[1].Value).ToArray();
            }
        }

        [Fact]
        public void Puertas_ListaCadaPuertaOElErrorDelServicioOLaFaltaDeComunicacion()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Assert.Equal(new[] { "7 Garaje", "9 Archivo" }, ListarPuertas(entorno.Puerto, "admin"));
                // With a wrong password, the service sends an error result, and the window shows
                // its code instead of doors.
                Assert.Equal(new[] { "AUTHENTICATION" }, ListarPuertas(entorno.Puerto, "otra"));
                entorno.Dispose();
                Assert.Equal(new[] { "No se puede comunicar con el servidor" }, ListarPuertas(entorno.Puerto, "admin"));
            }
        }

        [Fact]
        public void BuscarUsuario_DevuelveElUsuarioDeTESA_UsaLaCacheYSinConexionFalla()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                // This mark links TESA user 3 to Qualeto id 12, which is what lets the lookup by
                // Qualeto id resolve.
                Entorno.Ejecutar("insert into mig_migracion (tabla, objeto, idqualeto, migrado) values ('TESA_Trabajador', '3', 12, true)");

                Assert.Equal("Eva Ruiz", MigradorTESAWS.BuscarUsuarioTESAWSPorID(3).userName);
                Assert.Equal(3, MigradorTESAWS.BuscarUsuariosTESAWSPorIDQualeto(12).userId);

                entorno.Dispose();
                // These lookups still succeed after the service stops, so they are answered from
                // what the earlier calls stored.
                Assert.Equal("Eva Ruiz", MigradorTESAWS.BuscarUsuarioTESAWSPorID(3).userName);
                Assert.Equal(3, MigradorTESAWS.BuscarUsuariosTESAWSPorIDQualeto(12).userId);

                // After Desconectar, both lookups throw, even though the same ids were found
                // before.
                entorno.Migrador.Desconectar();
                Assert.Throws<Exception>(() => MigradorTESAWS.BuscarUsuarioTESAWSPorID(3));
                Assert.Throws<Exception>(() => MigradorTESAWS.BuscarUsuariosTESAWSPorIDQualeto(12));
            }
        }
    }
}
