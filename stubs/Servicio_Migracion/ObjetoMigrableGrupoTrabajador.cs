// Sustituto de Servicio_Migracion.Migrador.ObjetoMigrableGrupoTrabajador: migra a la plataforma
// un grupo de trabajadores (ObjetoAMigrar es un TRA_GrupoTrabajador) con su fila de migración.
using System.Linq;
using BD;

namespace Servicio_Migracion.Migrador
{
    public abstract class ObjetoMigrableGrupoTrabajador : ObjetoMigrable
    {
        public override int? ModificarObjetoEnDestino(int id)
        {
            var origen = (TRA_GrupoTrabajador)ObjetoAMigrar;
            TRA_GrupoTrabajador grupo = ContextoBD.TRA_GrupoTrabajadors.FirstOrDefault(g => g.ID == id);
            if (grupo != null)
            {
                grupo.Nombre = origen.Nombre;
                grupo.IDPerfil = origen.IDPerfil;
            }
            string tabla = TablaMigracion;
            MIG_Migracion migracion = ContextoBD.MIG_Migracions.FirstOrDefault(m => m.Tabla == tabla && m.IDQualeto == id);
            if (migracion != null)
                migracion.Migrado = true;
            ContextoBD.SubmitChanges();
            return id;
        }

        public override int NuevoObjetoEnDestino()
        {
            GuardarComoObjetoDestino();
            var grupo = (TRA_GrupoTrabajador)ObjetoDestino;
            ContextoBD.TRA_GrupoTrabajadors.InsertOnSubmit(grupo);
            ContextoBD.SubmitChanges();

            ContextoBD.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = grupo.ID, Objeto = IDObjetoAMigrar.ToString(), Tabla = TablaMigracion, Migrado = true });
            ContextoBD.SubmitChanges();
            return grupo.ID;
        }

        protected override void GuardarComoObjetoDestino()
        {
            var origen = (TRA_GrupoTrabajador)ObjetoAMigrar;
            ObjetoDestino = new TRA_GrupoTrabajador
            {
                ID = origen.ID,
                Nombre = origen.Nombre,
                IDPerfil = origen.IDPerfil
            };
        }

        protected override void Validar()
        {
        }
    }
}
