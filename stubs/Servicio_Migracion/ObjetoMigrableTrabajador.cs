// Sustituto de Servicio_Migracion.Migrador.ObjetoMigrableTrabajador: migra a la plataforma un
// trabajador (ObjetoAMigrar es una PAC_Persona) y su usuario. Las tablas de migración guardan el
// trabajador (TablaMigracion) y el usuario (TablaMigracionUsuario) con la clave IDUsuario.
using System;
using BD;

namespace Servicio_Migracion.Migrador
{
    public abstract class ObjetoMigrableTrabajador : ObjetoMigrable
    {
        /// <summary>
        /// Identificador del usuario en el sistema de origen: la clave en las tablas de migración.
        /// </summary>
        public int IDUsuario { get; set; }

        /// <summary>
        /// Si es true, el PIN de la persona también se migra.
        /// </summary>
        public virtual bool MigrarPINTrabajador => false;

        /// <summary>
        /// Tabla de migración del usuario de la plataforma (PGT_Usuario) del trabajador.
        /// </summary>
        public abstract string TablaMigracionUsuario { get; }

        public override object IDObjetoAMigrar => IDUsuario;

        /// <summary>
        /// Da de alta la persona, el trabajador y su usuario; devuelve el ID de la persona.
        /// </summary>
        public virtual int InsertarObjetoEnDestino()
        {
            throw new NotImplementedException("Issue 7: alta del trabajador en la plataforma");
        }

        /// <summary>
        /// Actualiza la persona id; devuelve su ID, o null si no existe.
        /// </summary>
        public virtual int? ActualizarObjetoEnDestino(int id)
        {
            throw new NotImplementedException("Issue 7: actualización del trabajador en la plataforma");
        }

        public override int? ModificarObjetoEnDestino(int id)
        {
            return ActualizarObjetoEnDestino(id);
        }

        public override int NuevoObjetoEnDestino()
        {
            return InsertarObjetoEnDestino();
        }

        protected override void GuardarComoObjetoDestino()
        {
            var origen = (PAC_Persona)ObjetoAMigrar;
            ObjetoDestino = new PAC_Persona
            {
                ID = origen.ID,
                Nombre = origen.Nombre,
                Apellido1 = origen.Apellido1,
                Apellido2 = origen.Apellido2,
                NIF = origen.NIF,
                IDTipoDocumento = origen.IDTipoDocumento,
                PIN = MigrarPINTrabajador ? origen.PIN : null,
                FechaAlta = origen.FechaAlta,
                FechaBaja = origen.FechaBaja
            };
        }

        protected override void Validar()
        {
            if (string.IsNullOrWhiteSpace(((PAC_Persona)ObjetoAMigrar).Nombre))
                throw new Exception($"El trabajador del usuario {IDUsuario} no tiene nombre");
        }
    }
}
