/*
 * Checks MiFare card import against data seeded through Entorno. A card for a migrated TESA worker
 * is stored in rec_recurso for the mapped platform person. Importing the same serial again moves
 * that one row instead of adding another. A failed import returns false, logs its error and writes
 * no row.
 */
using Servicio_Tesa.Properties;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class TarjetaMiFareTests
    {
        const string DatosTESA = @"{ ""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ] }";

        // Personas 1 y 2 de la plataforma, migradas como usuarios 5 y 6 de TESA.
        const string Personas = @"INSERT INTO pac_persona (nombre) VALUES ('Ana'), ('Luis');
            INSERT INTO mig_migracion (tabla, objeto, idqualeto, migrado) VALUES ('TESA_Trabajador', '5', 1, true), ('TESA_Trabajador', '6', 2, true);";

        /// <summary>
        /// The column order here fixes the order of the expected arrays: resource type, state,
        /// serial, person.
        /// </summary>
        const string Tarjetas = "SELECT idtiporecurso, idtipoestadorecurso, nserie, idpersona FROM rec_recurso";

        [Fact]
        public void ProcesoImportacionTarjetaMiFare_GuardaLaTarjetaDeLaPersonaYLaActualizaAlRepetirla()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Entorno.Ejecutar(Personas);

                Assert.True(entorno.Migrador.ProcesoImportacionTarjetaMiFare("A1B2", 5, false));
                // Worker 5 maps to person 1 through mig_migracion, so the single row is type 2,
                // state 1, serial A1B2, person 1.
                Assert.Equal(new object[] { 2, 1, "A1B2", 1 }, Assert.Single(Entorno.Consulta(Tarjetas)));

                Assert.True(entorno.Migrador.ProcesoImportacionTarjetaMiFare("A1B2", 6, false));
                // Assert.Single shows that importing the same serial for worker 6 reused the row
                // and only changed the person to 2.
                Assert.Equal(new object[] { 2, 1, "A1B2", 2 }, Assert.Single(Entorno.Consulta(Tarjetas)));
            }
        }

        [Fact]
        public void ProcesoImportacionTarjetaMiFare_SiFallaDevuelveFalseYRegistraElError()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                // Removing resource type 2, the type the card row uses, makes this import fail.
                Entorno.Ejecutar(Personas + "DELETE FROM rec_tiporecurso WHERE id = 2;");

                Assert.False(entorno.Migrador.ProcesoImportacionTarjetaMiFare("A1B2", 5, false));
                Assert.Contains("*** " + Resources.Servicio_Tesa_ERRORPROCESODEIMPORTACIONTARJETAMIFARE + " ***", entorno.Log);
                Assert.Empty(Entorno.Consulta(Tarjetas));
            }
        }
    }
}
