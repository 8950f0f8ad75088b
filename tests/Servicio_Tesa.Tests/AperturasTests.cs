using System.Collections.Generic;
using System.Linq;
using BD;
using Servicio_Tesa.Clases;
using Servicio_Tesa.EventsWS;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class AperturasTests
    {
        // Door 1 and user 1 are mapped to the platform; door 9 and user 5 are not.
        const string DatosTESA = @"{ ""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ],
            ""aperturas"": [
              { ""eventId"": 1, ""eventType"": ""OPENING_ACCESS_GRANTED_NEWCARD"", ""eventDate"": ""2024-05-02T08:01:00"", ""doorId"": 1, ""userId"": 1, ""cardId"": ""E803"" },
              { ""eventId"": 2, ""eventType"": ""DENIAL_OUT_OF_TIME"", ""eventDate"": ""2024-05-02T19:30:00"", ""doorId"": 1, ""userId"": 1, ""cardId"": ""E803"" },
              { ""eventId"": 3, ""eventType"": ""DOOR_LEFT_OPEN"", ""eventDate"": ""2024-05-02T19:31:00"", ""doorId"": 1, ""userId"": 1 },
              { ""eventId"": 4, ""eventType"": ""OPENING_ACCESS_GRANTED_NEWCARD"", ""eventDate"": ""2024-05-02T19:32:00"", ""doorId"": 9, ""userId"": 1 },
              { ""eventId"": 5, ""eventType"": ""OPENING_ACCESS_GRANTED_NEWCARD"", ""eventDate"": ""2024-05-02T19:33:00"", ""doorId"": 1, ""userId"": 5 },
              { ""eventId"": 6, ""eventType"": ""INTERNAL_HANDLE"", ""eventDate"": ""2024-05-02T19:35:00"", ""doorId"": 1 } ] }";

        /// <summary>
        /// fecha is cast to text so each row compares as the "yyyy-MM-dd HH:mm:ss" strings used in
        /// esperados.
        /// </summary>
        const string Accesos = "SELECT fecha::text, permitido, idtipoestado, idrecurso, idpersona, codigo FROM acc_acceso ORDER BY fecha";

        /// <summary>
        /// Creates resource 10 and person 20 and maps TESA door 1 to 10 and TESA user 1 to 20
        /// through the migration tables, so events on door 1 by user 1 resolve to (10, 20).
        /// </summary>
        static void PrepararPuertaYUsuario()
        {
            Entorno.Ejecutar("INSERT INTO rec_recurso (id, idtiporecurso, idtipoestadorecurso, nombre) VALUES (10, 1, 1, 'Entrada');" +
                "INSERT INTO pac_persona (id, nombre) VALUES (20, 'Ana');" +
                $"INSERT INTO mig_migracion (tabla, objeto, idqualeto, migrado) VALUES ('{MigradorTESAWS.ObjetoMigrablePuerta.NombreTablaMigracion}', '1', 10, true)," +
                $" ('{MigradorTESAWS.ObjetoMigrableUsuario.NombreTablaMigracion}', '1', 20, true)");
        }

        [Fact]
        public void ProcesoMigracionAperturas_GuardaLosAccesosDePuertaYUsuarioConocidosUnaSolaVez()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                PrepararPuertaYUsuario();
                // An opening whose access was deleted on the platform.
                Entorno.Ejecutar($"INSERT INTO mig_migracion (tabla, objeto, idqualeto, migrado) VALUES ('{MigradorTESAWS.ObjetoMigrableApertura.NombreTablaMigracion}', '99', 12345, true)");
                var aperturas = new List<string>();
                // Each handler records "door person HH:mm state" or "alarma door HH:mm", so the
                // order in which events are raised is asserted too.
                entorno.Migrador.EventoApertura += (puerta, persona, fecha, estado) => aperturas.Add($"{puerta} {persona} {fecha:HH:mm} {estado}");
                entorno.Migrador.EventoAlarmaApertura += (puerta, fecha) => aperturas.Add($"alarma {puerta} {fecha:HH:mm}");

                entorno.Migrador.ProcesoMigracionAperturas(false);

                // Columns are fecha, permitido, idtipoestado, idrecurso, idpersona and codigo:
                // event 1 is allowed with state 1, and event 2 is denied with state 3.
                var esperados = new[]
                {
                    new object[] { "2024-05-02 08:01:00", true, 1, 10, 20, "E803" },
                    new object[] { "2024-05-02 19:30:00", false, 3, 10, 20, "E803" }
                };
                Assert.Equal(esperados, Entorno.Consulta(Accesos));
                // Only event 6 (INTERNAL_HANDLE, 19:35) raises an alarm; event 3 (DOOR_LEFT_OPEN)
                // raises nothing.
                Assert.Equal(new[] { "10 20 08:01 1", "10 20 19:30 3", "alarma 10 19:35" }, aperturas);
                // Six events read minus the two stored gives 4: event 4 is on unmapped door 9,
                // event 5 is by unmapped user 5, and events 3 and 6 produce no access.
                Assert.Contains("4 Aperturas no migradas (puerta, usuario o tipo de apertura desconocidos).", entorno.Log);
                // The row for opening 99 is no longer there, and only the two stored openings have
                // migration rows.
                Assert.Equal(new[] { "1", "2" }, Entorno.Consulta(
                    $"SELECT objeto FROM mig_migracion WHERE tabla = '{MigradorTESAWS.ObjetoMigrableApertura.NombreTablaMigracion}' ORDER BY objeto").Select(f => f[0]));

                // The second run finds nothing new: the accesses are unchanged and the count of
                // events raised stays at 3, so the alarm is not raised again either.
                entorno.Migrador.ProcesoMigracionAperturas(false);

                Assert.Equal(esperados, Entorno.Consulta(Accesos));
                Assert.Equal(3, aperturas.Count);
            }
        }

        [Fact]
        public void ProcesoMigracionAperturas_EnModoPrueba_NoGuardaNiAvanzaLaUltimaApertura()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                PrepararPuertaYUsuario();
                int eventos = 0;
                entorno.Migrador.EventoApertura += (puerta, persona, fecha, estado) => eventos++;

                entorno.Migrador.ProcesoMigracionAperturas(true);

                // In test mode all six events are read, but no access is stored and no event is
                // raised.
                Assert.Empty(Entorno.Consulta("SELECT id FROM acc_acceso"));
                Assert.Equal(0, eventos);
                Assert.Contains("6 Aperturas leídas desde el Web Service de TESA.", entorno.Log);

                // A real run after the test run still stores both openings.
                entorno.Migrador.ProcesoMigracionAperturas(false);

                Assert.Equal(2, Entorno.Consulta("SELECT id FROM acc_acceso").Count);
            }
        }

        [Theory]
        [InlineData(eventType.OPENING_ACCESS_GRANTED_CARDPIN, ACC_TipoEstadoAcceso.EnumTipoSistema.Permitido)]
        [InlineData(eventType.DENIAL_ANTIPASSBACK, ACC_TipoEstadoAcceso.EnumTipoSistema.Denegado)]
        [InlineData(eventType.DENIAL_OUT_OF_TIME, ACC_TipoEstadoAcceso.EnumTipoSistema.FueraHorario)]
        [InlineData(eventType.DENIAL_KEY_CANCELLED, ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCancelada)]
        [InlineData(eventType.DENIAL_KEY_NOT_ACTIVE, ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaInactiva)]
        [InlineData(eventType.DENIAL_KEY_EXPIRED, ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCaducada)]
        [InlineData(eventType.DENIAL_USER_NOT_ENABLED, ACC_TipoEstadoAcceso.EnumTipoSistema.UsuarioInhabilitado)]
        public void DeterminarTipoEstadoAcceso_DaElEstadoDeCadaTipoDeEvento(eventType evento, ACC_TipoEstadoAcceso.EnumTipoSistema estado)
        {
            Assert.Equal(estado, MigradorTESAWS.ObjetoMigrableApertura.DeterminarTipoEstadoAcceso(evento));
        }

        [Fact]
        public void DeterminarTipoEstadoAcceso_ConUnTipoDesconocido_LanzaUnaExcepcionConSuNombre()
        {
            // DOOR_LEFT_OPEN has no access state, and the exception message is exactly the enum
            // name.
            var ex = Assert.ThrowsAny<System.Exception>(() => MigradorTESAWS.ObjetoMigrableApertura.DeterminarTipoEstadoAcceso(eventType.DOOR_LEFT_OPEN));
            Assert.Equal("DOOR_LEFT_OPEN", ex.Message);
        }
    }
}
