// Sustituto de Servicio_Migracion.Migrador.ObjetoMigrable: un objeto que se lleva de un sistema a
// otro (ObjetoAMigrar, leído del origen; ObjetoDestino, el que se guarda en el destino), con su
// clave en la tabla de migración (MIG_Migracion: TablaMigracion + IDObjetoAMigrar).
namespace Servicio_Migracion.Migrador
{
    public abstract class ObjetoMigrable
    {
        public object ObjetoAMigrar { get; set; }

        public object ObjetoDestino { get; set; }

        /// <summary>
        /// Contexto de datos que usan las clases base de esta biblioteca para guardar en la
        /// plataforma (ObjetoMigrableTrabajador, ObjetoMigrableGrupoTrabajador).
        /// </summary>
        public BD.BDDataContext ContextoBD { get; set; }

        /// <summary>
        /// Clave del objeto de origen en la tabla de migración (MIG_Migracion.Objeto).
        /// </summary>
        public abstract object IDObjetoAMigrar { get; }

        /// <summary>
        /// Nombre de la tabla de migración (MIG_Migracion.Tabla).
        /// </summary>
        public abstract string TablaMigracion { get; }

        /// <summary>
        /// Actualiza en el destino el objeto con ese id y devuelve su id (null si no se actualizó).
        /// </summary>
        public abstract int? ModificarObjetoEnDestino(int id);

        /// <summary>
        /// Crea el objeto en el destino y devuelve su id.
        /// </summary>
        public abstract int NuevoObjetoEnDestino();

        /// <summary>
        /// Construye ObjetoDestino a partir de ObjetoAMigrar.
        /// </summary>
        protected abstract void GuardarComoObjetoDestino();

        /// <summary>
        /// Comprueba los datos del objeto a migrar; lanza una excepción si no son válidos.
        /// </summary>
        protected abstract void Validar();
    }
}
