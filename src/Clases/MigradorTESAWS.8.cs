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
        private List<ObjetoMigrable> LeerPuertasTESAWS() { throw new NotImplementedException("Issue 4"); }

        private void ValidarYGuardarPuertasTESAWS(List<ObjetoMigrable> puertas, bool modoPrueba) { throw new NotImplementedException("Issue 4"); }

        private void EliminarPuertasTESAWS(List<ObjetoMigrable> puertas, bool modoPrueba) { throw new NotImplementedException("Issue 4"); }

        private List<userInfo> LeerUsuariosTESAWS() { throw new NotImplementedException("Issue 4"); }

        private List<ObjetoMigrable> LeerUsuariosQualeTo(List<int> idUsuariosQualeto, List<userInfo> usuariosTESA, bool forzarMigracionUsuario) { throw new NotImplementedException("Issue 4"); }

        private void ValidarYGuardarUsuariosQualeTo(List<ObjetoMigrable> usuarios, List<userInfo> usuariosTESA, bool modoPrueba) { throw new NotImplementedException("Issue 4"); }

        private void EliminarUsuariosQualeTo(List<userInfo> usuariosTESA, bool modoPrueba) { throw new NotImplementedException("Issue 4"); }

        public static int InsertarUsuariosTESAWS(userInfo usuario, int idUsuarioQualeto) { throw new NotImplementedException("Issue 4"); }

        public static void ModificarUsuariosTESAWS(int idUsuarioTESA, userInfo usuario) { throw new NotImplementedException("Issue 4"); }
    }
}
