// Sustituto de InterfazBD.GestionBD, las utilidades de base de datos de la plataforma.
using BD;

namespace InterfazBD
{
    public static class GestionBD
    {
        /// <summary>
        /// Ejecuta un guion SQL (por ejemplo, el ALTER TABLE de un campo personalizado nuevo).
        /// </summary>
        public static void EjecutarScript(BDDataContext dc, string sql)
        {
            dc.EjecutarScript(sql);
        }
    }
}
