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
        private List<ObjetoMigrable> LeerUsuariosGruposYTarjetasTESAWSSincronizacion() { throw new NotImplementedException("Issue 7"); }

        private void ValidarYGuardarUsuariosTESAWS(List<ObjetoMigrable> usuarios, bool modoPrueba) { throw new NotImplementedException("Issue 7"); }

        private ObjetoMigrableTarjetaMiFare ConstruirObjetoMigrableTarjetaMiFare(string codigoMiFare, int idPersona) { throw new NotImplementedException("Issue 7"); }

        private void ValidarYGuardarTarjetasMiFareTESAWS(List<ObjetoMigrable> tarjetas, bool modoPrueba) { throw new NotImplementedException("Issue 7"); }

        private List<ObjetoMigrable> LeerHorariosSemanalesTESAWS() { throw new NotImplementedException("Issue 7"); }

        private void ValidarYGuardarCalendariosAccesos(List<ObjetoMigrable> calendarios, bool modoPrueba) { throw new NotImplementedException("Issue 7"); }

        private void ValidarYGuardarTiposDias(List<ObjetoMigrable> tiposDias, bool modoPrueba) { throw new NotImplementedException("Issue 7"); }

        private void ValidarYGuardarReglasCalendarios(List<ObjetoMigrable> reglas, bool modoPrueba) { throw new NotImplementedException("Issue 7"); }
    }
}
