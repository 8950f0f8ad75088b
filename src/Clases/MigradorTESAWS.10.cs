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
        private void EliminarHorariosSemanalesQualeTo(bool modoPrueba) { throw new NotImplementedException("Issue 6"); }

        private List<ObjetoMigrable> LeerHorariosSemanalesQualeTo() { throw new NotImplementedException("Issue 6"); }

        private void ValidarYGuardarHorariosSemanalesQualeTo(List<ObjetoMigrable> horarios, bool modoPrueba) { throw new NotImplementedException("Issue 6"); }

        public static void ModificarHorariosSemanalesQualeTo(timetableInfo horario) { throw new NotImplementedException("Issue 6"); }

        private List<lockingPlanInfo> LeerCalendariosTESAWS(List<int> idUsuariosTESA) { throw new NotImplementedException("Issue 6"); }

        private List<ObjetoMigrable> LeerCalendariosQualeTo(List<int> idUsuariosQualeto, List<lockingPlanInfo> calendariosTESA, List<userInfo> usuariosTESA, bool forzarMigracionUsuario) { throw new NotImplementedException("Issue 6"); }

        private void ValidarYGuardarCalendariosQualeTo(List<ObjetoMigrable> calendarios, List<lockingPlanInfo> calendariosTESA, bool modoPrueba) { throw new NotImplementedException("Issue 6"); }

        private void EliminarCalendariosTESAWS(List<lockingPlanInfo> calendariosTESA, bool modoPrueba) { throw new NotImplementedException("Issue 6"); }

        public static void ModificarCalendariosTESAWS(lockingPlanInfo calendario) { throw new NotImplementedException("Issue 6"); }
    }
}
