// Sustituto de PAComun.Clases.ServicioMigracion.ConfiguracionServicioMigracionTESA: los datos de
// conexión con los servicios web de TESA.
namespace PAComun.Clases.ServicioMigracion
{
    public class ConfiguracionServicioMigracionTESA
    {
        public string ServidorWS { get; set; }
        public int PuertoServidorWS { get; set; }
        public string NombreAccesoWS { get; set; }
        public string PasswordAccesoWS { get; set; }
    }
}
