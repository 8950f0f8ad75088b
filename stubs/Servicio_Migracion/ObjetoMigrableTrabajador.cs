// Sustituto de Servicio_Migracion.Migrador.ObjetoMigrableTrabajador: migra a la plataforma un
// trabajador (ObjetoAMigrar es una PAC_Persona) y su usuario. Las tablas de migración guardan el
// trabajador (TablaMigracion, IDQualeto = la persona) y el usuario (TablaMigracionUsuario,
// IDQualeto = el PGT_Usuario) con la clave IDUsuario.
using System;
using System.Linq;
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
        /// Da de alta la persona, el trabajador y su usuario, con sus filas de migración; devuelve
        /// el ID de la persona.
        /// </summary>
        public virtual int InsertarObjetoEnDestino()
        {
            Validar();
            GuardarComoObjetoDestino();
            var persona = (PAC_Persona)ObjetoDestino;
            ContextoBD.PAC_Personas.InsertOnSubmit(persona);
            ContextoBD.SubmitChanges();

            var usuario = new PGT_Usuario { IDPersona = persona.ID, Login = persona.Nombre };
            ContextoBD.TRA_Trabajadors.InsertOnSubmit(new TRA_Trabajador { ID = persona.ID });
            ContextoBD.PGT_Usuarios.InsertOnSubmit(usuario);
            ContextoBD.SubmitChanges();

            string objeto = IDObjetoAMigrar.ToString();
            ContextoBD.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = persona.ID, Objeto = objeto, Tabla = TablaMigracion, Migrado = true });
            ContextoBD.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = usuario.ID, Objeto = objeto, Tabla = TablaMigracionUsuario, Migrado = true });
            ContextoBD.SubmitChanges();
            return persona.ID;
        }

        /// <summary>
        /// Actualiza el nombre, el documento, las fechas de alta y baja y el PIN de la persona id y marca como migradas sus
        /// filas de migración; devuelve su ID, o null si no existe.
        /// </summary>
        public virtual int? ActualizarObjetoEnDestino(int id)
        {
            PAC_Persona persona = ContextoBD.PAC_Personas.FirstOrDefault(p => p.ID == id);
            if (persona == null)
                return null;
            Validar();
            GuardarComoObjetoDestino();
            var origen = (PAC_Persona)ObjetoDestino;
            persona.Nombre = origen.Nombre;
            persona.Apellido1 = origen.Apellido1;
            persona.Apellido2 = origen.Apellido2;
            persona.NIF = origen.NIF;
            persona.FechaAlta = origen.FechaAlta;
            persona.FechaBaja = origen.FechaBaja;
            if (MigrarPINTrabajador)
                persona.PIN = origen.PIN;

            string objeto = IDObjetoAMigrar.ToString(), tabla = TablaMigracion, tablaUsuario = TablaMigracionUsuario;
            foreach (MIG_Migracion m in ContextoBD.MIG_Migracions.Where(m => (m.Tabla == tabla || m.Tabla == tablaUsuario) && m.Objeto == objeto).ToList())
                m.Migrado = true;
            ContextoBD.SubmitChanges();
            return id;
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
