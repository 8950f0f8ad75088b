/*
 * Synchronises records between a TESA web service and the local database, reporting progress
 * through a log event. Each public process runs a fixed sequence of steps. Where a process resets
 * them, the steps begin by clearing the Migrado flag of the MIG_Migracion rows whose Tabla starts
 * with NombreMigracion. Then, for each kind of entity, the process reads objects, validates and
 * saves them, and in some processes deletes entries afterwards. Connection data, the migration
 * name, the custom field column names, the connection flag and the data context are all static, so
 * every instance shares them and the last constructor or Configuracion assignment wins.
 * ComprobarTablasCamposPersonalizados looks up or creates the custom fields and stores their
 * column names in the static NombreCampoPersonalizado properties.
 */
using BD;
using PAComun.Clases.ServicioMigracion;
using Servicio_Migracion.Migrador;
using Servicio_Tesa.LockingPlanWebService;
using Servicio_Tesa.Properties;
using Servicio_Tesa.UsersWebService;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Security.Cryptography;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS: PGNucleo.Clases.Patrones.ICreadorFactory
    {
        #region Variables

        /// <summary>
        /// Shared by every instance and replaced by each constructor, so creating a second migrator
        /// swaps the context under the first. All queries and SubmitChanges calls in this class go
        /// through it.
        /// </summary>
        protected static BD.BDDataContext _DC;
        
        /// <summary>
        /// Names of the worker table and its extra-fields table in the local database.
        /// </summary>
        private const string Tabla_TRA_Trabajador_CamposExtra = "TRA_Trabajador_CamposExtra";
        private const string Tabla_TRA_Trabajadores = "TRA_Trabajador";
        /// <summary>
        /// Labels of the custom fields. BuscarCampoPersonalizado matches each one against
        /// MIG_Migracion.Objeto, and CrearCampoPersonalizado receives it when there is no match.
        /// Renaming a label therefore makes the existing field unfindable, and a new field is
        /// created on the next non-test check.
        /// </summary>
        private const string CampoPersonalizadoGrupoTESA = "Grupo de TESA";
        private const string CampoPersonalizadoPINTESA = "PIN de TESA";
        private const string CampoPersonalizadoData1 = "Dato 1";
        private const string CampoPersonalizadoData2 = "Dato 2";
        private const string CampoPersonalizadoData3 = "Dato 3";
        private const string CampoPersonalizadoData4 = "Dato 4";
        private const string CampoPersonalizadoPuedeAbrirPuertasBloqueadas = "Puede abrir puertas bloqueadas";
        private const string CampoPersonalizadoDiscapacitado = "Discapacitado (ADA)";
        private const string CampoPersonalizadoRegistraAperturasEnLaTarjeta = "Registra sus aperturas en la Tarjeta";
        private const string CampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas = "No abre si no puede guardar más aperturas";
        private const string CampoPersonalizadoModificaSuPropioPlanDeCierre = "Modifica su propio plan de cierre";
        private const string CampoPersonalizadoActualizarTarjetasCada = "Actualizar tarjetas periódicamente";
        private const string CampoPersonalizadoActualizarTarjetasCadaIntervalo = "Tiempo de actualización";
        private const string CampoPersonalizadoActualizarTarjetasCadaUnidades = "Unidades del tiempo de actualización";
        /// <summary>
        /// The two values the update-interval units field can hold.
        /// </summary>
        private const string CampoPersonalizadoActualizarTarjetasCadaUnidadesDias = "Dias";
        private const string CampoPersonalizadoActualizarTarjetasCadaUnidadesHoras = "Horas";
        private const string CampoPersonalizadoIdExternoOriginal = "ID externo original de TESA";

        private ConfiguracionServicioMigracionTESA _Configuracion;

        #endregion
        #region Protected Delegates

        /// <summary>
        /// Every step, progress and error message of the processes below goes out through this
        /// event.
        /// </summary>
        public delegate void Delegate_EventoLog(string mensaje);
        public event Delegate_EventoLog EventoLog;

        public delegate void Delegate_EventoApertura(int idPuerta, int idUsuario, DateTime fecha, int idTipoEstadoAcceso);
        public event Delegate_EventoApertura EventoApertura;

        /// <summary>
        /// The door id is nullable, so an alarm can be reported without a door.
        /// </summary>
        public delegate void Delegate_EventoAlarmaApertura(int? idPuerta, DateTime fecha);
        public event Delegate_EventoAlarmaApertura EventoAlarmaApertura;

        #endregion

        #region Propiedades

        /// <summary>
        /// Prefix for the Tabla column of MIG_Migracion. The reset steps match rows starting with
        /// it, and custom fields are keyed under it plus "_CampoPersonalizado".
        /// </summary>
        public static string NombreMigracion { get; set; }
        public static string NombreAccesoWS { get; set; }
        public static string PasswordAccesoWS { get; set; }
        public static string ServidorWS { get; set; }
        public static int PuertoServidorWS { get; set; }
        private static string NombreMigracionCamposPersonalizados
        {
            // Example: NombreMigracion "TESA" gives "TESA_CampoPersonalizado". The value is
            // rebuilt on each read, so changing NombreMigracion changes which custom fields are
            // found.
            get { return NombreMigracion + "_CampoPersonalizado"; }
        }
        /// <summary>
        /// Column names of the custom fields, filled by ComprobarTablasCamposPersonalizados. Each
        /// one stays null when its field is missing and the check ran in test mode.
        /// </summary>
        public static string NombreCampoPersonalizadoGrupoTESA { get; set; }
        public static string NombreCampoPersonalizadoPINTESA { get; set; }
        public static string NombreCampoPersonalizadoData1 { get; set; }
        public static string NombreCampoPersonalizadoData2 { get; set; }
        public static string NombreCampoPersonalizadoData3 { get; set; }
        public static string NombreCampoPersonalizadoData4 { get; set; }
        public static string NombreCampoPersonalizadoPuedeAbrirPuertasBloqueadas { get; set; }
        public static string NombreCampoPersonalizadoDiscapacitado { get; set; }
        public static string NombreCampoPersonalizadoRegistraAperturasEnLaTarjeta { get; set; }
        public static string NombreCampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas { get; set; }
        public static string NombreCampoPersonalizadoModificaSuPropioPlanDeCierre { get; set; }
        public static string NombreCampoPersonalizadoActualizarTarjetasCada { get; set; }
        public static string NombreCampoPersonalizadoActualizarTarjetasCadaIntervalo { get; set; }
        public static string NombreCampoPersonalizadoActualizarTarjetasCadaUnidades { get; set; }
        public static string NombreCampoPersonalizadoIdExternoOriginal { get; set; }

        /// <summary>
        /// Static, so the connection state is shared by all instances. Conectar sets it and
        /// Desconectar clears it.
        /// </summary>
        protected static bool _Autenticated;

        public bool ConexionEstablecida
        {
            get
            {
                return _Autenticated;
            }
        }

        /// <summary>
        /// Setting the configuration also copies the server, the port and the credentials into the
        /// shared static properties used by the service calls.
        /// </summary>
        public ConfiguracionServicioMigracionTESA Configuracion
        {
            get
            {
                return _Configuracion;
            }
            set
            {
                // The field is stored before it is read, so assigning null keeps null here and the
                // next line then throws NullReferenceException.
                _Configuracion = value;
                ServidorWS = _Configuracion.ServidorWS;
                PuertoServidorWS = _Configuracion.PuertoServidorWS;
                NombreAccesoWS = _Configuracion.NombreAccesoWS;
                PasswordAccesoWS = _Configuracion.PasswordAccesoWS;
            }
        }
        public static string CadenaConexionWS
        {
            get
            {
                return $"https://{ServidorWS}:{PuertoServidorWS}/TesaSmartairPlatform/";
            }
        }

        public object GetFactoryKey
        {
            get
            {
                // Returns the class's Type as the factory key, so every instance yields the same
                // key.
                return typeof(MigradorTESAWS);
            }
        }
        #endregion

        #region Constructores

        /// <summary>
        /// Clears the migration name and credentials and creates a new shared data context.
        /// ServidorWS and PuertoServidorWS keep whatever an earlier Configuracion assignment left
        /// in them, since they are static and not reset here.
        /// </summary>
        public MigradorTESAWS()
        {
            NombreMigracion = "";
            NombreAccesoWS = "";
            PasswordAccesoWS = "";

            _DC = new BD.BDDataContext();

        }

        /// <summary>
        /// Same as the parameterless constructor, except that titulo becomes NombreMigracion, which
        /// sets the MIG_Migracion prefix for all instances.
        /// </summary>
        public MigradorTESAWS(string titulo)
        {
            NombreMigracion = titulo;
            NombreAccesoWS = "";
            PasswordAccesoWS = "";

            _DC = new BD.BDDataContext();
        }

        #endregion

        #region Conexion

        /// <summary>
        /// Validates the connection data first and then checks the service. The shared flag is set
        /// only if both calls return without throwing.
        /// </summary>
        public void Conectar()
        {
            try
            {
                ComprobarDatosConexion();

                ComprobarConexionWS();
                
                _Autenticated = true;
            }
            catch (Exception ex)
            {
                _Autenticated = false;
                // The flag is cleared before rethrowing, so ConexionEstablecida reads false
                // afterwards. The original exception stays as InnerException and its message is
                // appended to the new one.
                throw new Exception(string.Format("Error conectando con el WebService de TESA. {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Only clears the shared flag; no call is made to the service. When not connected, the
        /// method does nothing.
        /// </summary>
        public void Desconectar()
        {
            if (_Autenticated)
            {
                try
                {
                    _Autenticated = false;
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error cerrando la conexión con el WebService de TESA", ex);
                }
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Uses a null-conditional invoke, so with no subscriber the message is silently dropped.
        /// </summary>
        protected void EnviarEventoLog(string mensaje)
        {
            EventoLog?.Invoke(mensaje);
        }

        /// <summary>
        /// Logs only when registrosProcesados is a multiple of cada, so a caller invoking it once
        /// per record gets one line every cada records. A value of 0 processed also logs, and a
        /// cada of 0 throws DivideByZeroException.
        /// </summary>
        protected void InformarProgresoRegistros(int registrosProcesados, int totalRegistros, int cada=100)
        {
            if ((registrosProcesados % cada) == 0)
            {
                // Example: 200 of 1000 gives a ratio of 0.2, shown with the P format as about 20 %
                // in the current culture. With totalRegistros 0, the float division yields NaN or
                // infinity instead of throwing.
                EnviarEventoLog(string.Format("... {0} de {1} ({2:P}) registros procesados", registrosProcesados, totalRegistros, (float)registrosProcesados/(float)totalRegistros));
            }
        }

        /// <summary>
        /// Example: InformarProgresoPaso(2, 5) logs "*** Paso 2 de 5 ***".
        /// </summary>
        protected void InformarProgresoPaso(int pasoActual, int pasosTotales)
        {
            EnviarEventoLog(string.Format("*** Paso {0} de {1} ***", pasoActual, pasosTotales));
        }
        #endregion
        #region Procesos de migración

        /// <summary>
        /// Full run in five steps: reset, doors, users, openings and calendars. Nothing here
        /// catches exceptions, so a failing step stops the remaining ones and propagates to the
        /// caller. The reset already submitted in step 1 stays in the database.
        /// </summary>
        public void ProcesoMigracion(bool modoPrueba)
        {
            VaciarCache();

            InformarProgresoPaso(1, 5);
            EnviarEventoLog("Inicializando los registro para la migración...");
            // The pattern goes to the database as a parameter of ExecuteCommand. The statement
            // runs directly, so MIG_Migracion entities already tracked by _DC keep their old
            // Migrado value in memory.
            _DC.ExecuteCommand("UPDATE MIG_Migracion set Migrado=0 WHERE Tabla LIKE {0} ESCAPE '~'", "~"+NombreMigracion+"%");
            _DC.SubmitChanges();

            InformarProgresoPaso(2, 5);
            /*** LA LECTURA E IMPORTACIÓN DE PUERTAS+++++ **/
            EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEMIGRACIONDEPUERTAS + " ***");
            List<ObjetoMigrable> objetosPuertaTESAWS = LeerPuertasTESAWS();

            ValidarYGuardarPuertasTESAWS(objetosPuertaTESAWS, modoPrueba);
            EliminarPuertasTESAWS(objetosPuertaTESAWS, modoPrueba);

            InformarProgresoPaso(3, 5);
            /*** LA LECTURA E IMPORTACIÓN DE USUARIOS ***/
            EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEMIGRACIONDEUSUARIOS + " ***");
            // This TESA user list is reused: it feeds the local user read, the save and the delete
            // here, and later the calendar read. Users must therefore be read before step 5.
            List<userInfo> objetosUsuarioTESAWS = LeerUsuariosTESAWS();

            // Passes null ids and false where ProcesoExportacionIndividual passes its caller's id
            // list and force flag.
            List<ObjetoMigrable> objetosUsuarioQualeTo = LeerUsuariosQualeTo(null, objetosUsuarioTESAWS, false);

            ValidarYGuardarUsuariosQualeTo(objetosUsuarioQualeTo, objetosUsuarioTESAWS, modoPrueba);
            EliminarUsuariosQualeTo(objetosUsuarioTESAWS, modoPrueba);

            InformarProgresoPaso(4, 5);
            /*** LA LECTURA E IMPORTACIÓN DE LAS APERTURAS ***/
            EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEMIGRACIONDEAPERTURAS + " ***");
            List<ObjetoMigrable> objetosAperturaTESAWS = LeerAperturasTESAWS();

            ValidarYGuardarAperturasTESAWS(objetosAperturaTESAWS, modoPrueba);
            // Deleting openings takes only the mode, not the list read above.
            EliminarAperturasTESAWS(modoPrueba);

            InformarProgresoPaso(5, 5);
            /*** LA LECTURA E IMPORTACIÓN DE LOS CALENDARIOS ***/            
            EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEMIGRACIONDECALENDARIOS + " ***");
            
            // Weekly schedules are deleted, then read and saved. Both this process and
            // ProcesoExportacionIndividual keep this order.
            EliminarHorariosSemanalesQualeTo(modoPrueba);
            List<ObjetoMigrable> objetosHorarioSemanalQualeTo = LeerHorariosSemanalesQualeTo();
            ValidarYGuardarHorariosSemanalesQualeTo(objetosHorarioSemanalQualeTo, modoPrueba);

            // Passes null here where ProcesoExportacionIndividual passes its TESA user ids.
            List<lockingPlanInfo> objetosCalendarioTESAWS = LeerCalendariosTESAWS(null);
            List<ObjetoMigrable> objetosCalendarioQualeTo = LeerCalendariosQualeTo(null, objetosCalendarioTESAWS, objetosUsuarioTESAWS, false);

            ValidarYGuardarCalendariosQualeTo(objetosCalendarioQualeTo, objetosCalendarioTESAWS, modoPrueba);
            EliminarCalendariosTESAWS(objetosCalendarioTESAWS, modoPrueba);            
        }

        /// <summary>
        /// Runs only the openings step, with no MIG_Migracion reset. As in ProcesoMigracion,
        /// exceptions propagate to the caller.
        /// </summary>
        public void ProcesoMigracionAperturas(bool modoPrueba)
        {
            VaciarCache();

            InformarProgresoPaso(1, 1);
            /*** LA LECTURA E IMPORTACIÓN DE LAS APERTURAS ***/
            EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEMIGRACIONDEAPERTURAS + " ***");
            List<ObjetoMigrable> objetosAperturaTESAWS = LeerAperturasTESAWS();

            ValidarYGuardarAperturasTESAWS(objetosAperturaTESAWS, modoPrueba);
            EliminarAperturasTESAWS(modoPrueba);

        }

        /// <summary>
        /// Three-step run narrowed by the caller's id lists. idUsuariosTESA goes to the TESA
        /// calendar read, while idUsuariosQualeto and forzarMigracionUsuario go to the local user
        /// and calendar reads. Any exception is logged and turned into false, and the reset
        /// submitted in step 1 is not undone.
        /// </summary>
        public bool ProcesoExportacionIndividual(List<Int32> idUsuariosTESA, List<Int32> idUsuariosQualeto,
            bool modoPrueba, bool forzarMigracionUsuario)
        {
            try
            {
                InformarProgresoPaso(1, 3);
                EnviarEventoLog("Inicializando los registro para la migración...");
                // Loads each matching row and clears Migrado through change tracking, rather than
                // the single UPDATE used in ProcesoMigracion. LINQ to SQL translates StartsWith
                // into a LIKE prefix match.
                foreach (BD.MIG_Migracion m in _DC.MIG_Migracions.Where(m => m.Tabla.StartsWith(NombreMigracion)))
                {
                    m.Migrado = false;
                }

                _DC.SubmitChanges();

                InformarProgresoPaso(2, 3);
                /*** LA LECTURA E IMPORTACIÓN DE USUARIOS ***/
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEMIGRACIONDEUSUARIOS + " ***");
                List<userInfo> objetosUsuarioTESAWS = LeerUsuariosTESAWS();
                List<ObjetoMigrable> objetosUsuarioQualeTo = LeerUsuariosQualeTo(idUsuariosQualeto, objetosUsuarioTESAWS, forzarMigracionUsuario);

                ValidarYGuardarUsuariosQualeTo(objetosUsuarioQualeTo, objetosUsuarioTESAWS, modoPrueba);

                InformarProgresoPaso(3, 3);
                /*** LA LECTURA E IMPORTACIÓN DE LOS CALENDARIOS ***/
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEMIGRACIONDECALENDARIOS + " ***");

                EliminarHorariosSemanalesQualeTo(modoPrueba);
                List<ObjetoMigrable> objetosHorarioSemanalQualeTo = LeerHorariosSemanalesQualeTo();
                ValidarYGuardarHorariosSemanalesQualeTo(objetosHorarioSemanalQualeTo, modoPrueba);

                List<lockingPlanInfo> objetosCalendarioTESAWS = LeerCalendariosTESAWS(idUsuariosTESA);
                List<ObjetoMigrable> objetosCalendarioQualeTo = LeerCalendariosQualeTo(idUsuariosQualeto, objetosCalendarioTESAWS, objetosUsuarioTESAWS, forzarMigracionUsuario);

                ValidarYGuardarCalendariosQualeTo(objetosCalendarioQualeTo, objetosCalendarioTESAWS, modoPrueba);
                EliminarCalendariosTESAWS(objetosCalendarioTESAWS, modoPrueba);
                
                return true;
            }
            catch (Exception ex)
            {
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_ERRORPROCESODEEXPORTACIONINDIVIDUAL + " ***");
                // Only the exception message reaches the log, not the stack trace; the event
                // receives just the generic resource text.
                PGNucleo.PGLog.LogInfo(string.Format("***Error**** en el proceso de exportación individual. {0}", ex.Message));
                return false;
            }
            
        }

        /// <summary>
        /// Builds one card object from the code and the person id, then sends it through the same
        /// card save used by SincronizacionInicial. If anything throws, the method sends the
        /// message to the log event and returns false.
        /// </summary>
        public bool ProcesoImportacionTarjetaMiFare(string codigoMiFare, int idPersona, bool modoPrueba)
        {
            try
            {

                VaciarCache();

                EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODEIMPORTACIONTARJETAMIFARE + " ***");

                ObjetoMigrableTarjetaMiFare objetoTarjeta = ConstruirObjetoMigrableTarjetaMiFare(codigoMiFare, idPersona);

                ValidarYGuardarTarjetasMiFareTESAWS(new List<ObjetoMigrable>() { objetoTarjeta }, modoPrueba);

                return true;

            } catch (Exception ex)
            {
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_ERRORPROCESODEIMPORTACIONTARJETAMIFARE + " ***");
                EnviarEventoLog(ex.Message);
                PGNucleo.PGLog.LogInfo(string.Format("***Error**** en el proceso de importación de tarjeta MiFare. {0}", ex.Message));
                return false;
            }

        }

        /// <summary>
        /// Four-step pull from TESA: reset, doors, then users with cards, then weekly schedules and
        /// calendars. Nothing is deleted in this process, and exceptions are caught, logged and
        /// returned as false.
        /// </summary>
        public bool SincronizacionInicial(bool modoPrueba)
        {
            try
            {
                VaciarCache();

                InformarProgresoPaso(1, 4);
                EnviarEventoLog("Inicializando los registro para la migración...");
                foreach (BD.MIG_Migracion m in _DC.MIG_Migracions.Where(m => m.Tabla.StartsWith(NombreMigracion)))
                {
                    m.Migrado = false;
                }

                _DC.SubmitChanges();

                InformarProgresoPaso(2, 4);
                /*** LA LECTURA E IMPORTACIÓN DE PUERTAS+++++ **/
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODESINCRONIZACIONDEPUERTAS + " ***");
                List<ObjetoMigrable> objetosPuertaTESAWS = LeerPuertasTESAWS();
                
                // Door ids are collected before saving and are used at the end to limit the
                // calendar read to these doors. An empty door list gives an empty id list rather
                // than null.
                List<int> idPuertas = null;
                if (objetosPuertaTESAWS.Count > 0)
                {
                    // The cast throws InvalidCastException if the reader returns any other
                    // ObjetoMigrable type; the outer catch then turns that into false.
                    idPuertas 
                        = objetosPuertaTESAWS.Select(p => ((ObjetoMigrablePuerta)p).IDPuertaTESA).ToList();
                }
                else
                {
                    idPuertas = new List<int>();
                }

                ValidarYGuardarPuertasTESAWS(objetosPuertaTESAWS, modoPrueba);

                InformarProgresoPaso(3, 4);
                /*** LA LECTURA E IMPORTACIÓN DE USUARIOS, TARJETAS ***/
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODESINCRONIZACIONDEUSUARIOS + " ***");
                // One mixed list is split by runtime type, and items that are neither users nor
                // cards are ignored. Users are saved before cards.
                List<ObjetoMigrable> objetosHibridoTESAWS = LeerUsuariosGruposYTarjetasTESAWSSincronizacion();

                ValidarYGuardarUsuariosTESAWS(
                    objetosHibridoTESAWS.Where(u => u is ObjetoMigrableUsuarioTESA).ToList(), modoPrueba);
                ValidarYGuardarTarjetasMiFareTESAWS(
                    objetosHibridoTESAWS.Where(u => u is ObjetoMigrableTarjetaMiFare).ToList(), modoPrueba);

                InformarProgresoPaso(4, 4);
                /*** LA LECTURA E IMPORTACIÓN DE LOS CALENDARIOS ***/
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_INICIODELPROCESODESINCRONIZACIONDECALENDARIOS + " ***");

                // Same split by type: calendar access, day type and calendar rule objects are
                // saved in that order, and other types are ignored.
                List<ObjetoMigrable> objetosWsHorariosSemTESAWS = LeerHorariosSemanalesTESAWS();

                ValidarYGuardarCalendariosAccesos(
                    objetosWsHorariosSemTESAWS.Where(hs => hs is ObjetoMigrableCalendarioAccesos).ToList(), modoPrueba);
                ValidarYGuardarTiposDias(
                    objetosWsHorariosSemTESAWS.Where(hs => hs is ObjetoMigrableTipoDia).ToList(), modoPrueba);
                ValidarYGuardarReglasCalendarios(
                    objetosWsHorariosSemTESAWS.Where(hs => hs is ObjetoMigrableReglaCalendario).ToList(), modoPrueba);

                // Receives the door ids gathered in step 2.
                List<ObjetoMigrable> objetosWebService = LeerCalendariosTESAWSSincronizacion(idPuertas);

                ValidarYGuardarCalendariosTESA(objetosWebService, modoPrueba);

                return true;
            } catch (Exception ex)
            {
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_ERRORPROCESODESINCRONIZACIONINICIAL + " ***");
                EnviarEventoLog(ex.Message);
                PGNucleo.PGLog.LogInfo(string.Format("***Error**** en el proceso de sincronización inicial. {0}", ex.Message));
                return false;
            }
        }

        #region Campos personalizados
        /// <summary>
        /// Joins the extra-field configuration rows to MIG_Migracion on IDQualeto, keeping rows
        /// whose Tabla is the custom field key and whose Objeto is the label. ToList runs the query
        /// and FirstOrDefault returns the first match or null, so duplicate mapping rows return
        /// whichever one comes first.
        /// </summary>
        public PAC_Configuracion_CamposExtra BuscarCampoPersonalizado(String etiquetaCampoPersonalizado)
        {
            var campoPersonalizado =
                (from cce in _DC.PAC_Configuracion_CamposExtras
                 join mig in _DC.MIG_Migracions on cce.ID equals mig.IDQualeto
                 where mig.Tabla == NombreMigracionCamposPersonalizados && mig.Objeto == etiquetaCampoPersonalizado
                 select cce).ToList().FirstOrDefault();

            return campoPersonalizado;

        }

        /// <summary>
        /// Makes sure all fifteen custom fields exist and stores their column names in the static
        /// properties. In test mode, missing fields are not created and their property stays null.
        /// If any lookup or creation throws, the method logs and returns false, and properties set
        /// before the failure keep their values.
        /// </summary>
        public bool ComprobarTablasCamposPersonalizados(bool modoPrueba)
        {
            try
            {
                // Each field found or created leaves its column name in its NombreCampoPersonalizado...
                // property, which is what ActualizarCamposPersonalizados writes to.
                if ((NombreCampoPersonalizadoGrupoTESA = BuscarCampoPersonalizado(CampoPersonalizadoGrupoTESA)?.NombreCampo) == null)
                {
                    // The assignment inside the condition writes null into the property when the
                    // field is missing, so a name from an earlier run never survives a failed
                    // lookup.
                    if (!modoPrueba) NombreCampoPersonalizadoGrupoTESA = CrearCampoPersonalizado(CampoPersonalizadoGrupoTESA).NombreCampo;
                }

                if ((NombreCampoPersonalizadoPINTESA = BuscarCampoPersonalizado(CampoPersonalizadoPINTESA)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoPINTESA = CrearCampoPersonalizado(CampoPersonalizadoPINTESA).NombreCampo;
                }

                if ((NombreCampoPersonalizadoData1 = BuscarCampoPersonalizado(CampoPersonalizadoData1)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoData1 = CrearCampoPersonalizado(CampoPersonalizadoData1).NombreCampo;
                }

                if ((NombreCampoPersonalizadoData2 = BuscarCampoPersonalizado(CampoPersonalizadoData2)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoData2 = CrearCampoPersonalizado(CampoPersonalizadoData2).NombreCampo;
                }

                if ((NombreCampoPersonalizadoData3 = BuscarCampoPersonalizado(CampoPersonalizadoData3)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoData3 = CrearCampoPersonalizado(CampoPersonalizadoData3).NombreCampo;
                }

                if ((NombreCampoPersonalizadoData4 = BuscarCampoPersonalizado(CampoPersonalizadoData4)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoData4 = CrearCampoPersonalizado(CampoPersonalizadoData4).NombreCampo;
                }

                if ((NombreCampoPersonalizadoPuedeAbrirPuertasBloqueadas = BuscarCampoPersonalizado(CampoPersonalizadoPuedeAbrirPuertasBloqueadas)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoPuedeAbrirPuertasBloqueadas = CrearCampoPersonalizado(CampoPersonalizadoPuedeAbrirPuertasBloqueadas).NombreCampo;
                }

                if ((NombreCampoPersonalizadoDiscapacitado = BuscarCampoPersonalizado(CampoPersonalizadoDiscapacitado)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoDiscapacitado = CrearCampoPersonalizado(CampoPersonalizadoDiscapacitado).NombreCampo;
                }

                if ((NombreCampoPersonalizadoRegistraAperturasEnLaTarjeta = BuscarCampoPersonalizado(CampoPersonalizadoRegistraAperturasEnLaTarjeta)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoRegistraAperturasEnLaTarjeta = CrearCampoPersonalizado(CampoPersonalizadoRegistraAperturasEnLaTarjeta).NombreCampo;
                }

                if ((NombreCampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas = BuscarCampoPersonalizado(CampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas = CrearCampoPersonalizado(CampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas).NombreCampo;
                }

                if ((NombreCampoPersonalizadoModificaSuPropioPlanDeCierre = BuscarCampoPersonalizado(CampoPersonalizadoModificaSuPropioPlanDeCierre)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoModificaSuPropioPlanDeCierre = CrearCampoPersonalizado(CampoPersonalizadoModificaSuPropioPlanDeCierre).NombreCampo;
                }

                if ((NombreCampoPersonalizadoActualizarTarjetasCada = BuscarCampoPersonalizado(CampoPersonalizadoActualizarTarjetasCada)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoActualizarTarjetasCada = CrearCampoPersonalizado(CampoPersonalizadoActualizarTarjetasCada).NombreCampo;
                }

                if ((NombreCampoPersonalizadoActualizarTarjetasCadaIntervalo = BuscarCampoPersonalizado(CampoPersonalizadoActualizarTarjetasCadaIntervalo)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoActualizarTarjetasCadaIntervalo = CrearCampoPersonalizado(CampoPersonalizadoActualizarTarjetasCadaIntervalo).NombreCampo;
                }

                if ((NombreCampoPersonalizadoActualizarTarjetasCadaUnidades = BuscarCampoPersonalizado(CampoPersonalizadoActualizarTarjetasCadaUnidades)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoActualizarTarjetasCadaUnidades = CrearCampoPersonalizado(CampoPersonalizadoActualizarTarjetasCadaUnidades).NombreCampo;
                }

                // Adding a field takes three things: a new label constant, a new static property
                // and another block like this one.
                if ((NombreCampoPersonalizadoIdExternoOriginal = BuscarCampoPersonalizado(CampoPersonalizadoIdExternoOriginal)?.NombreCampo) == null)
                {
                    if (!modoPrueba) NombreCampoPersonalizadoIdExternoOriginal = CrearCampoPersonalizado(CampoPersonalizadoIdExternoOriginal).NombreCampo;
                }

                return true;

            } catch (Exception ex)
            {
                // Only the message is logged; the false return value is the caller's only signal
                // of failure.
                EnviarEventoLog("*** " + Resources.Servicio_Tesa_ERRORPROCESOCAMPOSPERSONALIZADOS + " ***");
                EnviarEventoLog(ex.Message);
                PGNucleo.PGLog.LogInfo(string.Format("***Error**** en el proceso de creación de los campos personalizados. {0}", ex.Message));
                return false;
            }

        }

        #endregion
        #endregion
    }
}
