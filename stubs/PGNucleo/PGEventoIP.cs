// Sustituto de PGNucleo.Eventos.PGEventoIP, la clase base de los eventos de la plataforma.
namespace PGNucleo.Eventos
{
    public class PGEventoIP
    {
    }
}
