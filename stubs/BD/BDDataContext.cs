// Sustituto de BD.BDDataContext, el contexto LINQ to SQL de la plataforma: una capa fina sobre
// EF Core (PostgreSQL) con las tablas, SubmitChanges, ExecuteCommand y EjecutarConsultaSQL.
// Tablas y columnas se llaman como las entidades y sus propiedades, en minúsculas.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace BD
{
    /// <summary>
    /// Una tabla del contexto: se consulta como el DbSet que envuelve (las consultas se traducen
    /// a SQL) y sus cambios se guardan con SubmitChanges.
    /// </summary>
    public class Table<T> : IQueryable<T> where T : class
    {
        private readonly DbContext _Contexto;
        private readonly DbSet<T> _Set;

        internal Table(DbContext contexto)
        {
            _Contexto = contexto;
            _Set = contexto.Set<T>();
        }

        public void InsertOnSubmit(T entidad)
        {
            // Como en LINQ to SQL, el valor que el código haya dado a una clave que genera la base
            // de datos no cuenta: se quita, para que EF no lo tome como identidad del objeto nuevo.
            foreach (IProperty clave in _Contexto.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties)
            {
                if (clave.ValueGenerated == ValueGenerated.OnAdd)
                    clave.PropertyInfo.SetValue(entidad, Activator.CreateInstance(clave.ClrType));
            }
            _Set.Add(entidad);
        }

        public void DeleteOnSubmit(T entidad)
        {
            _Set.Remove(entidad);
        }

        public Type ElementType => typeof(T);

        public Expression Expression => ((IQueryable<T>)_Set).Expression;

        public IQueryProvider Provider => ((IQueryable<T>)_Set).Provider;

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)_Set).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BDDataContext : DbContext
    {
        private readonly string _CadenaConexion;

        /// <summary>
        /// La cadena de conexión "BD" del fichero de configuración de la aplicación, leída una vez:
        /// en Mono, la primera llamada de un proxy de System.Web.Services cambia el sistema de
        /// configuración y ConnectionStrings deja de tener "BD".
        /// </summary>
        private static readonly string CadenaConexionConfigurada = ConfigurationManager.ConnectionStrings["BD"].ConnectionString;

        /// <summary>
        /// Usa la cadena de conexión "BD" del fichero de configuración de la aplicación.
        /// </summary>
        public BDDataContext()
            : this(CadenaConexionConfigurada)
        {
        }

        public BDDataContext(string cadenaConexion)
        {
            _CadenaConexion = cadenaConexion;
        }

        #region Tablas

        public Table<MIG_Migracion> MIG_Migracions => new Table<MIG_Migracion>(this);
        public Table<TESA_Migracion> TESA_Migracions => new Table<TESA_Migracion>(this);
        public Table<PAC_Configuracion_CamposExtra> PAC_Configuracion_CamposExtras => new Table<PAC_Configuracion_CamposExtra>(this);
        public Table<PAC_Persona> PAC_Personas => new Table<PAC_Persona>(this);
        public Table<PAC_Calendario> PAC_Calendarios => new Table<PAC_Calendario>(this);
        public Table<PAC_TipoDia> PAC_TipoDias => new Table<PAC_TipoDia>(this);
        public Table<PAC_ReglaCalendario> PAC_ReglaCalendarios => new Table<PAC_ReglaCalendario>(this);
        public Table<PAC_HorarioReglaCalendario> PAC_HorarioReglaCalendarios => new Table<PAC_HorarioReglaCalendario>(this);
        public Table<REC_Recurso> REC_Recursos => new Table<REC_Recurso>(this);
        public Table<REC_TipoRecurso> REC_TipoRecursos => new Table<REC_TipoRecurso>(this);
        public Table<REC_TipoEstadoRecurso> REC_TipoEstadoRecursos => new Table<REC_TipoEstadoRecurso>(this);
        public Table<ACC_Acceso> ACC_Accesos => new Table<ACC_Acceso>(this);
        public Table<ACC_Perfil> ACC_Perfils => new Table<ACC_Perfil>(this);
        public Table<ACC_Perfil_Recurso> ACC_Perfil_Recursos => new Table<ACC_Perfil_Recurso>(this);
        public Table<ACC_Persona> ACC_Personas => new Table<ACC_Persona>(this);
        public Table<ACC_TipoEstadoAcceso> ACC_TipoEstadoAccesos => new Table<ACC_TipoEstadoAcceso>(this);
        public Table<ACC_TipoIdentificacion> ACC_TipoIdentificacions => new Table<ACC_TipoIdentificacion>(this);
        public Table<PGT_Usuario> PGT_Usuarios => new Table<PGT_Usuario>(this);
        public Table<PGT_Perfil> PGT_Perfils => new Table<PGT_Perfil>(this);
        public Table<PGT_Usuario_Perfil> PGT_Usuario_Perfils => new Table<PGT_Usuario_Perfil>(this);
        public Table<TRA_Trabajador> TRA_Trabajadors => new Table<TRA_Trabajador>(this);
        public Table<TRA_GrupoTrabajador> TRA_GrupoTrabajadors => new Table<TRA_GrupoTrabajador>(this);
        public Table<CTT_Empleado> CTT_Empleados => new Table<CTT_Empleado>(this);
        public Table<VTESA_Horario> VTESA_Horarios => new Table<VTESA_Horario>(this);
        public Table<VTESA_Semana> VTESA_Semanas => new Table<VTESA_Semana>(this);
        public Table<VTESA_DiaEspecial> VTESA_DiaEspecials => new Table<VTESA_DiaEspecial>(this);
        public Table<VCTT_EntidadActivaObras> VCTT_EntidadActivaObras => new Table<VCTT_EntidadActivaObras>(this);

        #endregion

        #region Operaciones

        /// <summary>
        /// Guarda en la base de datos las altas, bajas y cambios pendientes.
        /// </summary>
        public void SubmitChanges()
        {
            SaveChanges();
        }

        /// <summary>
        /// Ejecuta una orden SQL; cada {n} del texto se envía como parámetro con el valor n.
        /// </summary>
        public int ExecuteCommand(string command, params object[] parameters)
        {
            return Database.ExecuteSqlRaw(command, parameters);
        }

        /// <summary>
        /// Ejecuta una consulta SQL y devuelve sus filas; cada {n} del texto, si lo hay, se envía
        /// como parámetro con el valor n.
        /// </summary>
        public DataTable EjecutarConsultaSQL(string sql, params object[] parametros)
        {
            var tabla = new DataTable();
            Database.OpenConnection();
            try
            {
                using (DbCommand comando = CrearComando(sql, parametros))
                using (DbDataReader lector = comando.ExecuteReader())
                {
                    tabla.Load(lector);
                }
            }
            finally
            {
                Database.CloseConnection();
            }
            return tabla;
        }

        /// <summary>
        /// Ejecuta un guion SQL tal como viene (sin parámetros).
        /// </summary>
        internal void EjecutarScript(string sql)
        {
            Database.OpenConnection();
            try
            {
                using (DbCommand comando = CrearComando(sql, new object[0]))
                {
                    comando.ExecuteNonQuery();
                }
            }
            finally
            {
                Database.CloseConnection();
            }
        }

        private DbCommand CrearComando(string sql, object[] parametros)
        {
            DbCommand comando = Database.GetDbConnection().CreateCommand();
            comando.CommandText = sql;
            if (parametros.Length > 0)
            {
                var nombres = new object[parametros.Length];
                for (int i = 0; i < parametros.Length; i++)
                {
                    DbParameter parametro = comando.CreateParameter();
                    parametro.ParameterName = "p" + i;
                    parametro.Value = parametros[i] ?? DBNull.Value;
                    comando.Parameters.Add(parametro);
                    nombres[i] = "@p" + i;
                }
                comando.CommandText = string.Format(sql, nombres);
            }
            return comando;
        }

        #endregion

        #region Modelo

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(_CadenaConexion);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Tablas cuyo ID es un serial de la base de datos.
            modelBuilder.Entity<MIG_Migracion>();
            modelBuilder.Entity<TESA_Migracion>();
            modelBuilder.Entity<PAC_Configuracion_CamposExtra>();
            modelBuilder.Entity<PAC_Persona>();
            modelBuilder.Entity<PAC_Calendario>();
            modelBuilder.Entity<PAC_TipoDia>();
            modelBuilder.Entity<PAC_ReglaCalendario>();
            modelBuilder.Entity<PAC_HorarioReglaCalendario>();
            modelBuilder.Entity<ACC_Acceso>();
            modelBuilder.Entity<ACC_Perfil>();
            modelBuilder.Entity<PGT_Usuario>();
            modelBuilder.Entity<PGT_Perfil>();
            modelBuilder.Entity<TRA_GrupoTrabajador>();
            modelBuilder.Entity<CTT_Empleado>();
            modelBuilder.Entity<REC_Recurso>().HasOne(r => r.REC_TipoRecurso).WithMany().HasForeignKey(r => r.IDTipoRecurso);
            modelBuilder.Entity<REC_Recurso>().HasOne(r => r.REC_TipoEstadoRecurso).WithMany().HasForeignKey(r => r.IDTipoEstadoRecurso);

            // Claves que pone el código: catálogos, la persona de un trabajador y las relaciones.
            modelBuilder.Entity<REC_TipoRecurso>().Property(t => t.ID).ValueGeneratedNever();
            modelBuilder.Entity<REC_TipoEstadoRecurso>().Property(t => t.ID).ValueGeneratedNever();
            modelBuilder.Entity<ACC_TipoEstadoAcceso>().Property(t => t.ID).ValueGeneratedNever();
            modelBuilder.Entity<ACC_TipoIdentificacion>().Property(t => t.ID).ValueGeneratedNever();
            modelBuilder.Entity<TRA_Trabajador>().Property(t => t.ID).ValueGeneratedNever();
            modelBuilder.Entity<ACC_Persona>().HasKey(p => p.IDPersona);
            modelBuilder.Entity<ACC_Persona>().Property(p => p.IDPersona).ValueGeneratedNever();
            modelBuilder.Entity<ACC_Perfil_Recurso>().HasKey(pr => new { pr.IDPerfil, pr.IDRecurso });
            modelBuilder.Entity<PGT_Usuario_Perfil>().HasKey(up => new { up.IDUsuario, up.IDPerfil });
            modelBuilder.Entity<PGT_Usuario_Perfil>().HasOne(up => up.PGT_Usuario).WithMany().HasForeignKey(up => up.IDUsuario);
            modelBuilder.Entity<PGT_Usuario_Perfil>().HasOne(up => up.PGT_Perfil).WithMany().HasForeignKey(up => up.IDPerfil);

            // Vistas.
            modelBuilder.Entity<VTESA_Horario>().HasNoKey();
            modelBuilder.Entity<VTESA_Semana>().HasNoKey();
            modelBuilder.Entity<VTESA_DiaEspecial>().HasNoKey();
            modelBuilder.Entity<VCTT_EntidadActivaObras>().HasNoKey();

            foreach (IMutableEntityType tipo in modelBuilder.Model.GetEntityTypes())
            {
                tipo.SetTableName(tipo.ClrType.Name.ToLowerInvariant());
                foreach (IMutableProperty propiedad in tipo.GetProperties())
                {
                    propiedad.SetColumnName(propiedad.Name.ToLowerInvariant());
                    // Como en LINQ to SQL, la clave que genera la base de datos no se envía al
                    // insertar aunque el código le haya dado un valor.
                    if (propiedad.ValueGenerated == ValueGenerated.OnAdd)
                        propiedad.SetBeforeSaveBehavior(PropertySaveBehavior.Ignore);
                }
            }
        }

        #endregion
    }
}
