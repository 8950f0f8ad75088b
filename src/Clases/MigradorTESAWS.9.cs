using System;
using System.Collections.Generic;
using PGNucleo.Clases.Patrones;
using Servicio_Migracion.Migrador;
using Servicio_Tesa.LockingPlanWebService;
using Servicio_Tesa.UsersWebService;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
        private List<ObjetoMigrable> LeerAperturasTESAWS() { throw new NotImplementedException("Issue 5"); }

        private void ValidarYGuardarAperturasTESAWS(List<ObjetoMigrable> aperturas, bool modoPrueba) { throw new NotImplementedException("Issue 5"); }

        private void EliminarAperturasTESAWS(bool modoPrueba) { throw new NotImplementedException("Issue 5"); }
    }
}
