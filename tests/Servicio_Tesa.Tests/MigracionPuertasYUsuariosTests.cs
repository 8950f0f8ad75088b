using System;
using System.Linq;
using Servicio_Tesa.Clases;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class MigracionPuertasYUsuariosTests
    {
        // En TESA: la puerta 1 ya está migrada, la 2 es nueva y la 9 (migrada antes) ya no está.
        // El usuario 4 es Luis (persona 2), con su nombre de antes; el 6 es Eva (persona 3), que ya
        // no es trabajadora; el 5 no lo creó la migración.
        const string DatosTESA = @"{ ""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ],
            ""puertas"": [ { ""doorId"": 1, ""doorName"": ""Entrada vieja"" }, { ""doorId"": 2, ""doorName"": ""Almacen"" } ],
            ""usuarios"": [ { ""userId"": 4, ""userName"": ""Luis Perez"", ""externalId"": ""2"" },
                            { ""userId"": 5, ""userName"": ""Visita"", ""externalId"": ""V1"" },
                            { ""userId"": 6, ""userName"": ""Eva Ruiz"", ""externalId"": ""3"" } ] }";

        // En Qualeto: Ana (persona 1, con tarjeta) es nueva, y lo migrado en una pasada anterior.
        const string DatosQualeTo = @"
            INSERT INTO PAC_Persona (ID, Nombre, Apellido1, Apellido2, FechaAlta, FechaBaja) VALUES
                (1, 'Ana', 'Garcia', NULL, '2024-01-01', '2030-12-31'), (2, 'Luis', 'Perez', 'Gil', NULL, NULL), (3, 'Eva', 'Ruiz', NULL, NULL, NULL);
            INSERT INTO TRA_Trabajador (ID) VALUES (1), (2);
            INSERT INTO REC_Recurso (ID, IDTipoRecurso, IDTipoEstadoRecurso, IDPersona, NSerie, Nombre) VALUES
                (10, 2, 1, 1, 'E803', 'Tarjeta de Ana'), (11, 1, 1, NULL, '1', 'Entrada vieja'), (12, 1, 1, NULL, '9', 'Puerta quitada');
            INSERT INTO MIG_Migracion (Tabla, Objeto, IDQualeto, Migrado) VALUES
                ('TESA_Puerta', '1', 11, true), ('TESA_Puerta', '9', 12, true), ('TESA_Trabajador', '4', 2, true), ('TESA_Trabajador', '6', 3, true);";

        static void Migrar(Entorno entorno, bool modoPrueba)
        {
            entorno.Migrador.ProcesoMigracion(modoPrueba);
        }

        static string Estado(Entorno entorno)
        {
            // Both queries are ordered so the snapshot is deterministic. Fields are joined with
            // "|", and a null column such as an empty Descripcion prints as nothing.
            var recursos = Entorno.Consulta("SELECT ID, IDTipoRecurso, NSerie, Nombre, Descripcion FROM REC_Recurso ORDER BY ID");
            var migraciones = Entorno.Consulta("SELECT Tabla, Objeto, IDQualeto FROM MIG_Migracion ORDER BY Tabla, Objeto");
            MigradorTESAWS.EvitarErrorSSL();
            using (var tesa = new UsersWebService.UsersWebService { Url = $"https://localhost:{entorno.Puerto}/TesaSmartairPlatform/UsersWebService" })
            {
                // A date is printed only when its Specified flag is set; otherwise the field stays
                // empty.
                var usuarios = tesa.usersGetAll("admin", "admin").userData.OrderBy(u => u.userId)
                    .Select(u => $"{u.userId}|{u.userName}|{u.externalId}|{u.cardId}|{(u.dateActivationSpecified ? u.dateActivation.ToString("yyyy-MM-dd") : "")}|{(u.dateExpirationSpecified ? u.dateExpiration.ToString("yyyy-MM-dd") : "")}");
                return string.Join("\n", recursos.Concat(migraciones).Select(f => string.Join("|", f)).Concat(usuarios));
            }
        }

        [Fact]
        public void ProcesoMigracion_PuertasYUsuarios_LlevaLosCambiosYUnaSegundaPasadaNoCambiaNada()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Entorno.Ejecutar(DatosQualeTo);

                Migrar(entorno, false);

                // Expected result of one pass. New door 2 becomes resource 1, named "Almacen",
                // with mark TESA_Puerta|2|1. Door 9's resource 12 and its mark are gone. Person 3
                // is not a worker, so Eva (user 6) is removed from TESA and loses her mark. Luis
                // (user 4) gets his full name with both surnames. User 5 is left alone. Ana is
                // created as user 7 with card E803 and her start and end dates.
                string esperado = string.Join("\n",
                    "1|1|2|Almacen|Almacen",
                    "10|2|E803|Tarjeta de Ana|",
                    "11|1|1|Entrada vieja|",
                    "TESA_Puerta|1|11",
                    "TESA_Puerta|2|1",
                    "TESA_Trabajador|4|2",
                    "TESA_Trabajador|7|1",
                    "4|Luis Perez Gil|2|||",
                    "5|Visita|V1|||",
                    "7|Ana Garcia|1|E803|2024-01-01|2030-12-31");
                Assert.Equal(esperado, Estado(entorno));

                // The log is cleared so the counts checked below come only from the second pass.
                entorno.Log.Clear();
                Migrar(entorno, false);

                // The second pass leaves the same state and reports zero reads and deletions,
                // because MIG_Migracion now matches both sides.
                Assert.Equal(esperado, Estado(entorno));
                Assert.Contains("0 Usuarios para migrar leídos de la BBDD de Qualeto.", entorno.Log);
                Assert.Contains("0 Puertas eliminadas de la BBDD de Qualeto.", entorno.Log);
                Assert.Contains("0 Usuarios eliminados del Web Service de TESA.", entorno.Log);
            }
        }

        [Fact]
        public void ProcesoMigracion_ModoPrueba_NoEscribeNadaYCuentaLosCambios()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Entorno.Ejecutar(DatosQualeTo);
                string antes = Estado(entorno);

                // In test mode the whole pass runs but nothing is written.
                Migrar(entorno, true);

                // Qualeto and TESA are unchanged, yet the log counts exactly one of each change
                // kind, matching the seeded cases.
                Assert.Equal(antes, Estado(entorno));
                foreach (string cuenta in new[] {
                    "1 Puertas guardadas en la BBDD de Qualeto.", "1 Puertas actualizadas en la BBDD de Qualeto.",
                    "1 Puertas eliminadas de la BBDD de Qualeto.", "1 Usuarios guardados en el Web Service de TESA.",
                    "1 Usuarios actualizados en el Web Service de TESA.", "1 Usuarios eliminados del Web Service de TESA." })
                    Assert.Contains(cuenta, entorno.Log);
            }
        }

        [Fact]
        public void ProcesoMigracion_ErrorAlLeerLasPuertas_NoBorraLasPuertasMigradas()
        {
            // Conectar no mira el resultado de doorGetAll: con otra contraseña conecta, pero la
            // lectura de puertas recibe un resultado de error sin puertas.
            using (var entorno = new Entorno(DatosTESA.Replace(@"""password"": ""admin""", @"""password"": ""otra""")))
            {
                Entorno.Ejecutar(DatosQualeTo);

                // ThrowsAny also accepts exception types derived from Exception.
                var ex = Assert.ThrowsAny<Exception>(() => entorno.Migrador.ProcesoMigracion(false));

                Assert.Equal("Error leyendo los datos de 'Puertas' en el Web Service de TESA", ex.Message);
                // Both TESA_Puerta marks (doors 1 and 9) survive, so an error result with no doors
                // is not treated as every door being deleted.
                Assert.Equal(2, Entorno.Consulta("SELECT * FROM MIG_Migracion WHERE Tabla = 'TESA_Puerta'").Count);
            }
        }
    }
}
