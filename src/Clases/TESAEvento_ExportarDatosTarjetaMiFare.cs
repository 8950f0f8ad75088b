/*
 * Event type extending PGEventoIP that carries a MiFare card code as text.
 */
namespace Servicio_Tesa.Clases
{
    public class TESAEvento_ExportarDatosTarjetaMiFare : PGNucleo.Eventos.PGEventoIP
    {
        public string CodigoMiFare { get; set; }
    }
}
