// Sustituto de PGNucleo.PGVentana.PGCategoriaVentana: una categoría de una PGVentanaServicio
// y el panel que muestra.
namespace PGNucleo.PGVentana
{
    public class PGCategoriaVentana
    {
        public bool IncluirTituloEnDescripcion { get; set; }

        public int NumPanel { get; set; }

        public PGPanel Panel { get; set; }

        public bool SoloLectura { get; set; }
    }
}
