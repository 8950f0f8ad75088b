/*
 * Tests SincronizacionInicial, which copies TESA into Qualeto. The user becomes a person with a
 * card, a profile group and custom fields. Schedules become calendars with day types and time
 * ranges, and lock plans become access profiles. A repeat run after the user changes in TESA must
 * update rows in place, test mode must only count, and a bad time must make the run return false
 * and log it. Other tests check that dates survive a later migration pass and that an access
 * profile saves for a TESA user with no migration mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Servicio_Tesa.Clases;
using Servicio_Tesa.Properties;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class SincronizacionInicialTests
    {
        // Una puerta; una usuaria con tarjeta, grupo, PIN, un dato y una marca, que abre la puerta con el
        // horario 1 (dos franjas, la segunda hasta las 24:00); el horario fijo 15 ("Always") no es un calendario.
        const string DatosTESA = @"{ ""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ],
            ""puertas"": [ { ""doorId"": 7, ""doorName"": ""Garaje"" } ],
            ""usuarios"": [ { ""userId"": 3, ""userName"": ""Eva Ruiz"", ""externalId"": ""12"", ""cardId"": ""E803"", ""groupName"": ""Oficina"",
                ""pin"": ""1234"", ""data1"": ""Turno A"", ""canOpenBlocked"": true,
                ""dateActivation"": ""2024-01-01T00:00:00"", ""dateExpiration"": ""2030-12-31T00:00:00"" } ],
            ""planesCierre"": [ { ""userId"": 3, ""doorId"": 7, ""canOpen"": true, ""timezoneCode"": 1 } ],
            ""horarios"": [ { ""id"": 1, ""name"": ""Oficina"", ""timesAndDaysOption"": [
                    { ""days"": { ""monday"": true, ""friday"": true }, ""timeStart"": ""0800"", ""timeEnd"": ""1500"" },
                    { ""days"": { ""saturday"": true }, ""timeStart"": ""0900"", ""timeEnd"": ""2400"" } ] },
                { ""id"": 15, ""name"": ""Always"" } ] }";

        /// <summary>
        /// One row of counts for every table the sync writes to. PostgreSQL returns count(*) as
        /// bigint, hence the 0L and 1L used against it.
        /// </summary>
        const string Filas = @"SELECT (SELECT count(*) FROM pac_persona), (SELECT count(*) FROM rec_recurso), (SELECT count(*) FROM pgt_usuario_perfil),
            (SELECT count(*) FROM pac_calendario), (SELECT count(*) FROM pac_tipodia), (SELECT count(*) FROM pac_horarioreglacalendario),
            (SELECT count(*) FROM acc_perfil), (SELECT count(*) FROM acc_perfil_recurso), (SELECT count(*) FROM acc_persona), (SELECT count(*) FROM mig_migracion)";

        /// <summary>
        /// Requires exactly one row and gives its first column.
        /// </summary>
        static object Valor(string sql) => Assert.Single(Entorno.Consulta(sql))[0];

        /// <summary>
        /// Works in two steps: the inner query finds the column for a label (for example
        /// "Campo_4"), and the outer query reads that column as text from the person's row in the
        /// extra-fields table.
        /// </summary>
        static object CampoPersonalizado(string etiqueta, object persona) =>
            Valor($"SELECT {Valor($"SELECT nombrecampo FROM pac_configuracion_camposextra WHERE etiqueta = '{etiqueta}'")}::text FROM tra_trabajador_camposextra WHERE id = {persona}");

        [Fact]
        public void SincronizacionInicial_GuardaTodoDesdeTESAYAlRepetirlaActualizaSinDuplicar()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                // The custom-field columns must exist before the sync can store the group, PIN and
                // data values in them.
                Assert.True(entorno.Migrador.ComprobarTablasCamposPersonalizados(false));
                Assert.True(entorno.Migrador.SincronizacionInicial(false));

                object persona = Valor("SELECT id FROM pac_persona WHERE nombre = 'Eva Ruiz'");
                object puerta = Valor("SELECT id FROM rec_recurso WHERE idtiporecurso = 1");
                object calendario = Valor("SELECT id FROM pac_calendario WHERE nombre = 'Oficina'");
                // Card E803 becomes a type 2 resource owned by the new person.
                Assert.Equal(persona, Valor("SELECT idpersona FROM rec_recurso WHERE idtiporecurso = 2 AND nserie = 'E803'"));
                // canOpenBlocked true is stored as the text "true", and externalId "12" is kept in
                // its own field.
                Assert.Equal(new object[] { "Oficina", "1234", "Turno A", "true", "12" },
                    new[] { "Grupo de TESA", "PIN de TESA", "Dato 1", "Puede abrir puertas bloqueadas", "ID externo original de TESA" }
                        .Select(e => CampoPersonalizado(e, persona)));
                Assert.Equal("Oficina", Valor($"SELECT pf.nombre FROM pgt_usuario u JOIN pgt_usuario_perfil up ON up.idusuario = u.id JOIN pgt_perfil pf ON pf.id = up.idperfil WHERE u.idpersona = {persona}"));
                // Each time option becomes one calendar rule, in order, with times in minutes
                // after midnight: "0800" gives 480, "1500" gives 900 and "0900" gives 540. The
                // "2400" end is stored as NULL. Monday+Friday sets lunes and Saturday sets sabado.
                Assert.Equal(new[] { new object[] { 1, true, false, 480, 900 }, new object[] { 2, false, true, 540, DBNull.Value } },
                    Entorno.Consulta($@"SELECT r.orden, t.lunes, t.sabado, h.minutoinicio, h.minutofin FROM pac_reglacalendario r JOIN pac_tipodia t ON t.id = r.idtipodia
                        JOIN pac_horarioreglacalendario h ON h.idreglacalendario = r.id WHERE r.idcalendario = {calendario} ORDER BY r.orden"));
                // The lock plan for door 7, user 3 and schedule 1 becomes one profile row tying
                // the door to the calendar. The person joins it with the user's activation and
                // expiration dates as start and end.
                Assert.Equal(new object[] { puerta, calendario, persona, new DateTime(2024, 1, 1), new DateTime(2030, 12, 31) },
                    Assert.Single(Entorno.Consulta("SELECT pr.idrecurso, pr.idcalendario, p.idpersona, p.fechainicio, p.fechafin FROM acc_perfil_recurso pr JOIN acc_persona p ON p.idperfil = pr.idperfil")));

                // Counts are taken before the change so the repeat run can be compared with them.
                object[] filas = Entorno.Consulta(Filas)[0];
                var eva = MigradorTESAWS.BuscarUsuarioTESAWSPorID(3);
                eva.userName = "Eva Ruiz Gil";
                eva.data1 = "Turno B";
                MigradorTESAWS.ModificarUsuariosTESAWS(3, eva);
                Assert.True(entorno.Migrador.SincronizacionInicial(false));
                // Every count is unchanged, so nothing was duplicated; the name and data1 were
                // updated on the same person.
                Assert.Equal(filas, Entorno.Consulta(Filas)[0]);
                Assert.Equal(persona, Valor("SELECT id FROM pac_persona WHERE nombre = 'Eva Ruiz Gil'"));
                Assert.Equal("Turno B", CampoPersonalizado("Dato 1", persona));
            }
        }

        [Fact]
        public void SincronizacionInicialYMigracion_DejanEnTESALasFechasDeValidezDelUsuario()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Assert.True(entorno.Migrador.ComprobarTablasCamposPersonalizados(false));
                Assert.True(entorno.Migrador.SincronizacionInicial(false));
                // A migration pass after the sync must not clear the dates TESA already holds.
                entorno.Migrador.ProcesoMigracion(false);

                MigradorTESAWS.EvitarErrorSSL();
                using (var tesa = new UsersWebService.UsersWebService { Url = $"https://localhost:{entorno.Puerto}/TesaSmartairPlatform/UsersWebService" })
                {
                    // Single also shows the migration pass did not create a second TESA user for
                    // the same person.
                    var eva = Assert.Single(tesa.usersGetAll("admin", "admin").userData);
                    Assert.Equal(new object[] { true, new DateTime(2024, 1, 1), true, new DateTime(2030, 12, 31) },
                        new object[] { eva.dateActivationSpecified, eva.dateActivation, eva.dateExpirationSpecified, eva.dateExpiration });
                }
            }
        }

        [Fact]
        public void PerfilDeAccesos_ConUnUsuarioDeTESASinMigrar_SeGuarda()
        {
            Entorno.ReiniciarBD();
            // The migrator is constructed only for its side effects; the instance is not used.
            new MigradorTESAWS("TESA");
            var perfil = new MigradorTESAWS.ObjetoMigrablePerfilAccesos
            {
                IDPerfilAccesos = 1,
                DatosTESAPerfilQualeto = new MigradorTESAWS.DatosTESAPerfilQualeto(new List<MigradorTESAWS.HorarioPuertaAcceso>()),
                UsuariosPerfilAccesos = new List<MigradorTESAWS.HorarioPerfilAcceso> { new MigradorTESAWS.HorarioPerfilAcceso(99, null, null) },
                ObjetoAMigrar = new BD.ACC_Perfil { Nombre = "Perfil TESA 1", IDCalendario = -2 }
            };

            // Returns the id of the new ACC_Perfil row.
            int id = perfil.NuevoObjetoEnDestino();

            Assert.Equal("Perfil TESA 1", Valor($"SELECT nombre FROM acc_perfil WHERE id = {id}"));
        }

        [Fact]
        public void SincronizacionInicial_EnModoPruebaCuentaPeroNoEscribe()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Assert.True(entorno.Migrador.ComprobarTablasCamposPersonalizados(true));
                Assert.True(entorno.Migrador.SincronizacionInicial(true));

                // Every counted table is still empty after both steps in test mode.
                Assert.All(Entorno.Consulta(Filas)[0], n => Assert.Equal(0L, n));
                Assert.Contains("1 Usuarios guardados en la BBDD de Qualeto.", entorno.Log);
                // Two rules are counted, one for each time option of schedule 1.
                Assert.Contains("2 Reglas de Calendario guardadas en la BBDD de Qualeto.", entorno.Log);
            }
        }

        [Fact]
        public void SincronizacionInicial_SiFallaUnPasoDevuelveFalseYRegistraElError()
        {
            // Una hora que no es "HHmm" hace fallar el paso de los horarios: la usuaria y el calendario
            // ya se guardaron, las franjas del horario no.
            using (var entorno = new Entorno(DatosTESA.Replace("\"0800\"", "\"8:00\"")))
            {
                // A failing step makes the method return false instead of throwing.
                Assert.False(entorno.Migrador.SincronizacionInicial(false));
                Assert.Contains("*** " + Resources.Servicio_Tesa_ERRORPROCESODESINCRONIZACIONINICIAL + " ***", entorno.Log);
                // The person and the calendar written before the failure stay, while no time
                // ranges were stored, so earlier steps are not undone.
                Assert.Equal(new object[] { 1L, 1L, 0L }, Entorno.Consulta(
                    "SELECT (SELECT count(*) FROM pac_persona), (SELECT count(*) FROM pac_calendario), (SELECT count(*) FROM pac_horarioreglacalendario)")[0]);
            }
        }
    }
}
