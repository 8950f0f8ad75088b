/*
 * Checks that an employee of a contractor entity gets access only when the entity has works still
 * open and its documents are in order, and that access is refused when the active-works view or
 * the current-document-types function cannot be read. The database is reset and a MigradorTESAWS
 * is built before the static checks run.
 */
using Servicio_Tesa.Clases;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class AccesoContrataTests
    {
        [Fact]
        public void EsPersonaConAccesoValido_PideObraActivaYDocumentosEnRegla()
        {
            Entorno.ReiniciarBD();
            new MigradorTESAWS("TESA");
            Entorno.Ejecutar(@"
                insert into ctt_tipodocumento (id, nombre, tipo) values (1, 'Seguro', 1), (2, 'Formación', 1);
                insert into ctt_entidad (id, nombre, idtipoentidad) values (1, 'Con todo en regla', 1), (2, 'Sin obras', 1), (3, 'Seguro caducado', 1);
                insert into ctt_obra (identidad, nombre, fechainicio, fechafin) values
                    (1, 'Nave', current_date - 10, null), (2, 'Acabada', current_date - 30, current_date - 1), (3, 'Nave', current_date - 10, null);
                insert into ctt_documentoentidad (identidad, idtipodocumento, idestado, fechadocumento, fechacaducidad) values
                    (1, 1, 1, current_date - 5, current_date + 300), (1, 2, 1, current_date - 5, null),
                    (2, 1, 1, current_date - 5, null),
                    (3, 1, 1, current_date - 400, current_date - 35), (3, 2, 1, current_date - 5, null);");

            // Entity 1 passes: its works have no end date, the type 1 document expires in 300 days
            // and the type 2 document has no expiry.
            Assert.True(MigradorTESAWS.EsPersonaConAccesoValido(1, new BD.CTT_Empleado { IDEntidad = 1 }));
            // Entity 2's only works ended yesterday, and it has no type 2 document.
            Assert.False(MigradorTESAWS.EsPersonaConAccesoValido(1, new BD.CTT_Empleado { IDEntidad = 2 }));
            // Entity 3 has open works, but its type 1 document expired 35 days ago.
            Assert.False(MigradorTESAWS.EsPersonaConAccesoValido(1, new BD.CTT_Empleado { IDEntidad = 3 }));
            // Both of entity 1's documents are loaded, including the one with a null expiry date.
            Assert.Equal(2, MigradorTESAWS.CargarDocsEntidad(1).Count);

            // Si no se pueden leer las obras o los documentos, no hay acceso.
            Entorno.Ejecutar("alter view vctt_entidadactivaobras rename to obras");
            Assert.False(MigradorTESAWS.EsPersonaConAccesoValido(1, new BD.CTT_Empleado { IDEntidad = 1 }));
            // The view is renamed back first, so the refusal that follows comes only from the
            // dropped function.
            Entorno.Ejecutar("alter view obras rename to vctt_entidadactivaobras; drop function ctt_entidadtiposdocactuales");
            Assert.False(MigradorTESAWS.EsPersonaConAccesoValido(1, new BD.CTT_Empleado { IDEntidad = 1 }));
        }
    }
}
