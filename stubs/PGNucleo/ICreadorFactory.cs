// Sustituto de PGNucleo.Clases.Patrones.ICreadorFactory: un tipo que una factoría registra por su clave.
namespace PGNucleo.Clases.Patrones
{
    public interface ICreadorFactory
    {
        object GetFactoryKey { get; }
    }
}
