/*
 * Tests the custom-field setup of MigradorTESAWS against a freshly reset database. In test mode
 * the setup succeeds but writes no configuration rows. Two real runs leave exactly 15
 * configuration rows, 15 migration marks and 15 `campo_` columns, so the second run adds no
 * duplicates. The test then looks fields up by label and checks the derived column name, the
 * parameters and the default value.
 */
using System;
using System.Linq;
using Servicio_Tesa.Clases;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class CamposPersonalizadosTests
    {
        /// <summary>
        /// Reads the first column of the first row as an int, so the query must return at least one
        /// row; a count(*) always does.
        /// </summary>
        static int Contar(string sql) => Convert.ToInt32(Entorno.Consulta(sql)[0][0]);

        /// <summary>
        /// Counts the real columns in the extra-fields table, which confirms that each configured
        /// field also got its own column.
        /// </summary>
        static int ColumnasCamposExtra() =>
            Contar("select count(*) from information_schema.columns where table_name = 'tra_trabajador_camposextra' and column_name like 'campo_%'");

        [Fact]
        public void ComprobarTablasCamposPersonalizados_CreaLos15CamposUnaVezYNingunoEnModoPrueba()
        {
            Entorno.ReiniciarBD();
            var migrador = new MigradorTESAWS("TESA");

            Assert.True(migrador.ComprobarTablasCamposPersonalizados(true));
            Assert.Equal(0, Contar("select count(*) from pac_configuracion_camposextra"));

            Assert.True(migrador.ComprobarTablasCamposPersonalizados(false));
            Assert.True(migrador.ComprobarTablasCamposPersonalizados(false));

            Assert.Equal(15, Contar("select count(*) from pac_configuracion_camposextra where tabla = 'TRA_Trabajador'"));
            Assert.Equal(15, Contar("select count(*) from mig_migracion where tabla = 'TESA_CampoPersonalizado' and migrado"));
            Assert.Equal(15, ColumnasCamposExtra());

            var pin = migrador.BuscarCampoPersonalizado("PIN de TESA");
            // The column name is built from the configuration row's ID; for example, ID 4 gives
            // "Campo_4".
            Assert.Equal("Campo_" + pin.ID, pin.NombreCampo);
            Assert.Equal("512", pin.Parametros);
            var discapacitado = migrador.BuscarCampoPersonalizado("Discapacitado (ADA)");
            Assert.Equal("No", discapacitado.ValorDefecto);
            var unidades = migrador.BuscarCampoPersonalizado("Unidades del tiempo de actualización");
            // List options are stored as one string joined with Environment.NewLine, so splitting
            // on it gives the options in their stored order.
            Assert.Equal(new[] { "Dias", "Horas" }, unidades.Parametros.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            // An unknown label gives null instead of throwing.
            Assert.Null(migrador.BuscarCampoPersonalizado("Campo que no existe"));
        }
    }
}
