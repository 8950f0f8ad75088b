// Sustituto de PAComun.DatosInfoPersonalizada: lee, cambia y guarda los valores de los campos
// personalizados de una fila, que están en la tabla <TablaGestionada>_CamposExtra (columna
// NombreCampo de cada PAC_Configuracion_CamposExtra de la tabla, fila con el ID de la fila).
using System;
using System.Collections.Generic;
using System.Linq;
using BD;

namespace PAComun
{
    public class DatosInfoPersonalizada
    {
        private readonly BDDataContext _DC;
        // Definición de cada campo de la tabla, por nombre de columna.
        private Dictionary<string, PAC_Configuracion_CamposExtra> _Campos;
        // Valores cambiados desde la lectura, por nombre de columna.
        private readonly Dictionary<string, string> _Cambios = new Dictionary<string, string>();

        public DatosInfoPersonalizada(BDDataContext dc)
        {
            _DC = dc;
        }

        /// <summary>
        /// Tabla cuyos campos personalizados se gestionan (por ejemplo "TRA_Trabajador").
        /// </summary>
        public string TablaGestionada { get; set; }

        private string TablaCamposExtra => TablaGestionada + "_CamposExtra";

        /// <summary>
        /// Lee las definiciones de los campos de la tabla; los cambios empiezan de cero.
        /// </summary>
        public void LeerDatosDeBD(int id)
        {
            _Campos = _DC.PAC_Configuracion_CamposExtras.Where(c => c.Tabla == TablaGestionada).ToList()
                .ToDictionary(c => c.NombreCampo, StringComparer.OrdinalIgnoreCase);
            _Cambios.Clear();
        }

        /// <summary>
        /// Cambia el valor de un campo (nombreCampo es su columna, "Campo_&lt;ID&gt;"). tipo es el
        /// tipo con el que llega el valor; se guarda con el tipo de la columna.
        /// </summary>
        public void ActualizarValorCampo(string nombreCampo, string tipo, string valor)
        {
            if (_Campos == null || !_Campos.ContainsKey(nombreCampo))
                throw new Exception($"El campo personalizado '{nombreCampo}' no existe en la tabla {TablaGestionada}");
            _Cambios[nombreCampo] = valor;
        }

        /// <summary>
        /// Guarda los valores cambiados en la fila id, que se crea si no existe.
        /// </summary>
        public void GuardarDatosEnBD(int id)
        {
            if (_DC.EjecutarConsultaSQL($"SELECT 1 FROM {TablaCamposExtra} WHERE ID = {{0}}", id).Rows.Count == 0)
                _DC.ExecuteCommand($"INSERT INTO {TablaCamposExtra} (ID) VALUES ({{0}})", id);

            if (_Cambios.Count == 0)
                return;

            var asignaciones = new List<string>();
            var parametros = new List<object> { id };
            foreach (KeyValuePair<string, string> cambio in _Cambios)
            {
                string tipoSQL = _Campos[cambio.Key].DaTipoSQL();
                parametros.Add(PAC_Configuracion_CamposExtra.ValorSQL(tipoSQL, cambio.Value));
                asignaciones.Add($"{_Campos[cambio.Key].NombreCampo} = CAST({{{parametros.Count - 1}}} AS {tipoSQL})");
            }
            _DC.ExecuteCommand($"UPDATE {TablaCamposExtra} SET {string.Join(", ", asignaciones)} WHERE ID = {{0}}", parametros.ToArray());

            _Cambios.Clear();
        }
    }
}
