// Sustituto de las entidades de BD (clases LINQ to SQL de la plataforma): solo los campos que usa
// Servicio_Tesa. Cada clase es una tabla o vista de db/esquema.sql con el mismo nombre.
using System;

namespace BD
{
    #region Migración

    /// <summary>
    /// Correspondencia entre un objeto del otro sistema (Tabla + Objeto) y su ID en la plataforma.
    /// </summary>
    public class MIG_Migracion
    {
        public int ID { get; set; }
        public string Tabla { get; set; }
        public string Objeto { get; set; }
        public int IDQualeto { get; set; }
        public bool Migrado { get; set; }
    }

    /// <summary>
    /// Último identificador leído de TESA para cada migración incremental.
    /// </summary>
    public class TESA_Migracion
    {
        public int ID { get; set; }
        public string NombreMigracion { get; set; }
        public string UltimaMigracion { get; set; }
    }

    #endregion

    #region Campos personalizados

    /// <summary>
    /// Definición de un campo personalizado: una columna NombreCampo de la tabla
    /// &lt;Tabla&gt;_CamposExtra.
    /// </summary>
    public class PAC_Configuracion_CamposExtra
    {
        public enum EnumTipoSistema
        {
            Texto,
            Integer,
            Logico,
            BooleanoEtiqueta,
            Lista,
            DuracionSencilla
        }

        public int ID { get; set; }
        public string Tabla { get; set; }
        public string Etiqueta { get; set; }
        public string Descripcion { get; set; }
        public int Orden { get; set; }
        public bool SoloLectura { get; set; }
        public string Tipo { get; set; }
        public string ValorDefecto { get; set; }
        public string Parametros { get; set; }
        public string NombreCampo { get; set; }

        /// <summary>
        /// El texto que se guarda en Tipo para cada tipo.
        /// </summary>
        public static string DaCadenaEnum(EnumTipoSistema tipo)
        {
            return tipo.ToString();
        }

        /// <summary>
        /// Tipo SQL de la columna: Texto es varchar del tamaño de Parametros, Integer y
        /// DuracionSencilla enteros, Logico y BooleanoEtiqueta booleanos, Lista varchar(255).
        /// </summary>
        public string DaTipoSQL()
        {
            switch ((EnumTipoSistema)Enum.Parse(typeof(EnumTipoSistema), Tipo))
            {
                case EnumTipoSistema.Texto:
                    return int.TryParse(Parametros, out int longitud) ? $"varchar({longitud})" : "text";
                case EnumTipoSistema.Integer:
                case EnumTipoSistema.DuracionSencilla:
                    return "integer";
                case EnumTipoSistema.Logico:
                case EnumTipoSistema.BooleanoEtiqueta:
                    return "boolean";
                default:
                    return "varchar(255)";
            }
        }

        /// <summary>
        /// Valor de un campo escrito como texto para la base de datos: en los booleanos la
        /// etiqueta "Sí"/"No" pasa a true/false; los demás quedan igual.
        /// </summary>
        public static string ValorSQL(string tipoSQL, string valor)
        {
            if (tipoSQL == "boolean" && valor != null)
            {
                if (valor == "Sí") return "true";
                if (valor == "No") return "false";
            }
            return valor;
        }

        /// <summary>
        /// El ALTER TABLE que añade a la tabla la columna NombreCampo con su tipo y su valor por
        /// defecto.
        /// </summary>
        public string GenerarScriptNuevaColumna(string tabla)
        {
            string tipoSQL = DaTipoSQL();
            string script = $"ALTER TABLE {tabla} ADD COLUMN {NombreCampo} {tipoSQL}";
            string valor = ValorSQL(tipoSQL, ValorDefecto);
            if (valor != null)
                script += $" DEFAULT CAST('{valor.Replace("'", "''")}' AS {tipoSQL})";
            return script;
        }
    }

    #endregion

    #region Personas, usuarios y trabajadores

    public class PAC_Persona
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Apellido1 { get; set; }
        public string Apellido2 { get; set; }
        public string NIF { get; set; }
        public int IDTipoDocumento { get; set; }
        public string PIN { get; set; }
        public DateTime? FechaAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
    }

    /// <summary>
    /// Una persona que es trabajador: su ID es el de la persona.
    /// </summary>
    public class TRA_Trabajador
    {
        public int ID { get; set; }
    }

    public class TRA_GrupoTrabajador
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Perfil de usuario (PGT_Perfil) de los trabajadores del grupo.
        /// </summary>
        public int? IDPerfil { get; set; }
    }

    public class PGT_Usuario
    {
        public int ID { get; set; }
        public int? IDPersona { get; set; }
        public string Login { get; set; }
    }

    public class PGT_Perfil
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }

    public class PGT_Usuario_Perfil
    {
        public int IDUsuario { get; set; }
        public int IDPerfil { get; set; }
        public PGT_Usuario PGT_Usuario { get; set; }
        public PGT_Perfil PGT_Perfil { get; set; }
    }

    /// <summary>
    /// Un empleado de una contrata (entidad).
    /// </summary>
    public class CTT_Empleado
    {
        public int ID { get; set; }
        public int IDPersona { get; set; }
        public int IDEntidad { get; set; }
    }

    #endregion

    #region Recursos

    /// <summary>
    /// Un recurso: una puerta, o una tarjeta (con IDPersona y NSerie = código de la tarjeta).
    /// </summary>
    public class REC_Recurso
    {
        public int ID { get; set; }
        public int? IDRecursoPadre { get; set; }
        public int IDTipoRecurso { get; set; }
        public REC_TipoRecurso REC_TipoRecurso { get; set; }
        public int IDTipoEstadoRecurso { get; set; }
        public REC_TipoEstadoRecurso REC_TipoEstadoRecurso { get; set; }
        public int? IDPersona { get; set; }
        public int? IDZona { get; set; }
        public int? IDVehiculo { get; set; }
        public string NSerie { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Configuracion { get; set; }
        public string Observaciones { get; set; }
    }

    public class REC_TipoRecurso
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }

    public class REC_TipoEstadoRecurso
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }

    #endregion

    #region Accesos

    public class ACC_Acceso
    {
        public int ID { get; set; }
        public DateTime Fecha { get; set; }
        public bool Permitido { get; set; }
        public int IDTipoEstado { get; set; }
        public int IDTipoIdentificacion { get; set; }
        public int IDRecurso { get; set; }
        public int? IDPersona { get; set; }
        public string Codigo { get; set; }
    }

    public class ACC_TipoEstadoAcceso
    {
        /// <summary>
        /// Cada valor es el ID de su fila en la tabla.
        /// </summary>
        public enum EnumTipoSistema
        {
            Permitido = 1,
            Denegado = 2,
            FueraHorario = 3,
            TarjetaCancelada = 4,
            TarjetaInactiva = 5,
            TarjetaCaducada = 6,
            UsuarioInhabilitado = 7
        }

        public int ID { get; set; }
        public string Nombre { get; set; }
    }

    public class ACC_TipoIdentificacion
    {
        /// <summary>
        /// Cada valor es el ID de su fila en la tabla.
        /// </summary>
        public enum EnumTipo
        {
            Tarjeta = 1
        }

        public int ID { get; set; }
        public string Nombre { get; set; }
    }

    /// <summary>
    /// Un perfil de accesos: qué puertas (ACC_Perfil_Recurso) y con qué calendario.
    /// </summary>
    public class ACC_Perfil
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int? IDCalendario { get; set; }
        public bool AccesoAZonaPropia { get; set; }
        public bool AccesoAZonasMisClientes { get; set; }
        public bool AsignableAClientes { get; set; }
        public bool AsignableATrabajadores { get; set; }
        public bool AsignableAContactos { get; set; }
        public bool AsignableAContrata { get; set; }
        public string CodigoMigracion { get; set; }
        public bool? TodosLectoresUsanRele2 { get; set; }
        public bool? Temporal { get; set; }
        public int? IDCreadorPerfil { get; set; }
    }

    public class ACC_Perfil_Recurso
    {
        public int IDPerfil { get; set; }
        public int IDRecurso { get; set; }
        /// <summary>
        /// Calendario de la puerta en el perfil; -2 es "siempre abierto".
        /// </summary>
        public int? IDCalendario { get; set; }
        public bool? ActivarReleSecundario { get; set; }
    }

    /// <summary>
    /// El perfil de accesos de una persona y sus fechas de validez.
    /// </summary>
    public class ACC_Persona
    {
        public int IDPersona { get; set; }
        public int IDPerfil { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public bool AccesoConTelefonoFijo { get; set; }
        public bool AccesoConTelefonoMovil { get; set; }
        public bool AccesoConTelefonoTrabajo { get; set; }
        public bool AccesoConTelefonoAdicional { get; set; }
    }

    #endregion

    #region Calendarios

    public class PAC_Calendario
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Un tipo de día: los días de la semana que marca, entre FechaInicio y FechaFin si las hay
    /// (el año cuenta solo con IncluirAñO).
    /// </summary>
    public class PAC_TipoDia
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public bool IncluirAñO { get; set; }
        public bool Lunes { get; set; }
        public bool Martes { get; set; }
        public bool Miercoles { get; set; }
        public bool Jueves { get; set; }
        public bool Viernes { get; set; }
        public bool Sabado { get; set; }
        public bool Domingo { get; set; }
    }

    /// <summary>
    /// Una regla de un calendario: un tipo de día, por orden.
    /// </summary>
    public class PAC_ReglaCalendario
    {
        public int ID { get; set; }
        public int? IDCalendario { get; set; }
        public int Orden { get; set; }
        public int? IDTipoDia { get; set; }
        public string Observaciones { get; set; }
    }

    /// <summary>
    /// Una franja horaria de una regla, en minutos desde las 00:00 (null: sin límite).
    /// </summary>
    public class PAC_HorarioReglaCalendario
    {
        public int ID { get; set; }
        public int IDReglaCalendario { get; set; }
        public int? MinutoInicio { get; set; }
        public int? MinutoFin { get; set; }
    }

    #endregion

    #region Vistas

    /// <summary>
    /// Franjas horarias de cada tipo de día de un calendario, en horas y minutos.
    /// </summary>
    public class VTESA_Horario
    {
        public int IDCalendario { get; set; }
        public int? IDTipoDia { get; set; }
        public int? HoraInicio { get; set; }
        public int? MinutoInicio { get; set; }
        public int? HoraFin { get; set; }
        public int? MinutoFin { get; set; }
    }

    /// <summary>
    /// Tipos de día de un calendario, por orden de sus reglas, con los días como 0/1.
    /// </summary>
    public class VTESA_Semana
    {
        public int IDCalendario { get; set; }
        public int? IDTipoDia { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public int? IncluirAnyo { get; set; }
        public int? Lunes { get; set; }
        public int? Martes { get; set; }
        public int? Miercoles { get; set; }
        public int? Jueves { get; set; }
        public int? Viernes { get; set; }
        public int? Sabado { get; set; }
        public int? Domingo { get; set; }
    }

    /// <summary>
    /// Días especiales de un calendario: incluidos (con horario) o excluidos (sin él).
    /// </summary>
    public class VTESA_DiaEspecial
    {
        public int IDCalendario { get; set; }
        public bool Incluir { get; set; }
        public int Dia { get; set; }
        public int Mes { get; set; }
        public int? Anyo { get; set; }
    }

    /// <summary>
    /// Entidades (contratas) con alguna obra activa.
    /// </summary>
    public class VCTT_EntidadActivaObras
    {
        public int ID { get; set; }
    }

    #endregion
}
