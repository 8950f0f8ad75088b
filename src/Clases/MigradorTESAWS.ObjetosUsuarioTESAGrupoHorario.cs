/*
 * Adds three pieces to the TESA migrator: writing a worker's custom fields, a worker-group
 * migrable keyed by a string id, and a weekly timetable migrable that turns a calendar into a TESA
 * timetableInfo. For timetables, CalcularDiasHorarioSemanalPlaneado must run first: it fills
 * HorarioSemanalPlaneado with the seven days starting today. ExisteObjetoEnDestino then calls
 * GuardarComoObjetoDestino, which marks each day as planned or not from the week rows and special
 * days, and builds the time ranges. It returns 0 or 15 for the two fixed cases, or null otherwise.
 * Depending on that result, one of the two Insertar methods writes the MIG_Migracion mapping row
 * through the shared data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PAComun;
using Servicio_Migracion;
using PGNucleo.Clases.Patrones;
using Servicio_Tesa.LockingPlanWebService;
using Servicio_Migracion.Migrador;
using BD;
using Servicio_Tesa.Properties;
using PGNucleo;
using System.Web.Services.Protocols;
using System.Data.Linq.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Data;

namespace Servicio_Tesa.Clases
{
    /// <summary>
    /// Migrador de componentes iSecurity a TESA
    /// </summary>
    public partial class MigradorTESAWS : ICreadorFactory
    {
        #region Clases internas

        /// <summary>
        /// Clase que maneja los objetos migrables trabajador
        /// </summary>
        public partial class ObjetoMigrableUsuarioTESA : ObjetoMigrableTrabajador
        {
            #region Métodos

            /// <summary>
            /// Actualiza los campos personalizados
            /// </summary>
            /// <param name="idPersona">Identificador del trabajador</param>
            private void ActualizarCamposPersonalizados(Int32 idPersona, bool migracionInicial)
            {
                // Every step is inside one try, so any failure in loading, setting or saving is
                // logged and rethrown with a single message prefix. If the failure happens before
                // GuardarDatosEnBD, nothing is stored.
                try
                {
                    // Loads the worker's stored custom values first, so the changes below are
                    // applied on top of what is already in the database for that row.
                    DatosInfoPersonalizada datosPersonalizados = new DatosInfoPersonalizada(_DC);
                    datosPersonalizados.TablaGestionada = Tabla_TRA_Trabajadores;
                    datosPersonalizados.LeerDatosDeBD(idPersona);

                    // Each value is written only when its configured field name is non-empty; a
                    // null or empty name skips that value entirely. Text values use the type
                    // string "Texto".
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoGrupoTESA))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoGrupoTESA
                            , "Texto", CampoGrupoTESA);
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoPINTESA))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoPINTESA
                            , "Texto", CampoPINTESA);
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoData1))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoData1
                            , "Texto", CampoData1);
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoData2))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoData2
                            , "Texto", CampoData2);
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoData3))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoData3
                            , "Texto", CampoData3);
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoData4))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoData4
                            , "Texto", CampoData4);
                    }
                    // Boolean flags are stored with the type string DaCadenaEnum returns for
                    // Logico, and the value is the property's ToString text.
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoPuedeAbrirPuertasBloqueadas))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoPuedeAbrirPuertasBloqueadas
                            , PAC_Configuracion_CamposExtra.DaCadenaEnum(PAC_Configuracion_CamposExtra.EnumTipoSistema.Logico)
                            , CampoPuedeAbrirPuertasBloqueadas.ToString());
                    }

                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoDiscapacitado))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoDiscapacitado
                            , PAC_Configuracion_CamposExtra.DaCadenaEnum(PAC_Configuracion_CamposExtra.EnumTipoSistema.Logico)
                            , CampoDiscapacitado.ToString());
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoRegistraAperturasEnLaTarjeta))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoRegistraAperturasEnLaTarjeta
                            , PAC_Configuracion_CamposExtra.DaCadenaEnum(PAC_Configuracion_CamposExtra.EnumTipoSistema.Logico)
                            , CampoRegistraAperturasEnLaTarjeta.ToString());
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas
                            , PAC_Configuracion_CamposExtra.DaCadenaEnum(PAC_Configuracion_CamposExtra.EnumTipoSistema.Logico)
                            , CampoNoAbreSiNoPuedeGuardarMasAperturas.ToString());
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoModificaSuPropioPlanDeCierre))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoModificaSuPropioPlanDeCierre
                            , PAC_Configuracion_CamposExtra.DaCadenaEnum(PAC_Configuracion_CamposExtra.EnumTipoSistema.Logico)
                            , CampoModificaSuPropioPlanDeCierre.ToString());
                    }
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoActualizarTarjetasCada))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoActualizarTarjetasCada
                            , PAC_Configuracion_CamposExtra.DaCadenaEnum(PAC_Configuracion_CamposExtra.EnumTipoSistema.Logico)
                            , CampoActualizarTarjetasCada.ToString());
                    }
                    // Unlike the fields above, the units value uses the DuracionSencilla type
                    // string and is passed as is, without ToString.
                    if (!String.IsNullOrEmpty(NombreCampoPersonalizadoActualizarTarjetasCadaUnidades))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoActualizarTarjetasCadaUnidades
                            , PAC_Configuracion_CamposExtra.DaCadenaEnum(PAC_Configuracion_CamposExtra.EnumTipoSistema.DuracionSencilla)
                            , CampoActualizarTarjetasCadaUnidades);
                    }

                    // The original external id is only set during an initial migration; on later
                    // runs this method leaves whatever value is already stored.
                    if (migracionInicial && !string.IsNullOrEmpty(NombreCampoPersonalizadoIdExternoOriginal))
                    {
                        datosPersonalizados.ActualizarValorCampo(NombreCampoPersonalizadoIdExternoOriginal, "Texto",
                            IDExternoOriginal);
                    }

                    // All changes are persisted in one call, after every configured field has been
                    // set.
                    datosPersonalizados.GuardarDatosEnBD(idPersona);
                }
                catch (Exception ex)
                {
                    // The same text is logged and used for the new exception, and the original
                    // exception is kept as the inner one.
                    PGLog.LogInfo(string.Format("***Error**** en el proceso de actualización de los campos personalizados. {0}", ex.Message));
                    throw new Exception(string.Format("***Error**** en el proceso de actualización de los campos personalizados. {0}", ex.Message), ex);
                }
               
            }

            #endregion
        }

        /// <summary>
        /// Worker-group migrable whose migration key is the string IdentificadorGrupoTrabajador,
        /// not a numeric id.
        /// </summary>
        public class ObjetoMigrableGrupoUsuarioTESA : ObjetoMigrableGrupoTrabajador
        {
            #region Propiedades

            /// <summary>
            /// Id de TESA
            /// </summary>
            public String IdentificadorGrupoTrabajador
            {
                get;
                set;
            }

            /// <summary>
            /// ID Dato a migrar
            /// </summary>
            public override object IDObjetoAMigrar
            {
                get
                {
                    // Returns the string id as set; it is null until a caller assigns
                    // IdentificadorGrupoTrabajador.
                    return IdentificadorGrupoTrabajador;
                }
            }

            /// <summary>
            /// Nombre de la tabla de migración
            /// </summary>
            public override String TablaMigracion
            {
                get { return NombreTablaMigracion; }
            }

            public static String NombreTablaMigracion
            {
                // The static name and the instance TablaMigracion share this value, so code
                // without an instance uses the same Tabla key as the rows saved by instances.
                get { return NombreMigracion + "_GrupoTrabajador"; }
            }

            #endregion

            #region Metodos

            /// <summary>
            /// Lets code outside the class run GuardarComoObjetoDestino on a group object.
            /// </summary>
            public void GuardarGrupoUsuariosTESAComoDestino()
            {
                GuardarComoObjetoDestino();
            }

            #endregion
        }

        public class ObjetoMigrableHorarioSemanal : ObjetoMigrable
        {
            #region Propiedades
            /// <summary>
            /// Identificador del Horario semanal en QualeTo
            /// </summary>
            public int IDHorarioSemanalQualeTo { get; set; }

            /// <summary>
            /// Nos dice los días que tienen planeado un horario semanal
            /// </summary>
            public IDictionary<DiaSemanaPlaneado, Boolean> HorarioSemanalPlaneado { get; set; }

            ///<summary>
            ///Fecha inicio de calendario en QualeTo (nullable)
            /// </summary>
            public Nullable<DateTime> FechaInicioQualeTo { get; set; }

            /// <summary>
            ///Fecha fin de calendario en QualeTo (nullable)
            /// </summary>
            public Nullable<DateTime> FechaFinQualeTo { get; set; }

            /// <summary>
            /// Id dato a migrar
            /// </summary>
            public override object IDObjetoAMigrar
            {
                get
                {
                    // The object to migrate must be a timetableInfo; any other type makes this
                    // cast throw.
                    return ((timetableInfo)ObjetoAMigrar).id;
                }
            }

            /// <summary>
            /// Nombre de la tabla de migración
            /// </summary>
            public override String TablaMigracion
            {
                get { return NombreTablaMigracion; }
            }

            public static String NombreTablaMigracion
            {
                // Same pattern as the group table: NombreMigracion plus a suffix. Example: if
                // NombreMigracion were "TESA", the result is "TESA_CalendarioAccesos".
                get { return NombreMigracion + "_CalendarioAccesos"; }
            }

            #endregion

            #region Métodos

            /// <summary>
            /// Modificar el objeto donde debe ser migrado   
            /// </summary>
            public override Nullable<Int32> ModificarObjetoEnDestino(Int32 id)
            {
                // Returns the given id unchanged and sends nothing to TESA.
                return id;
            }

            /// <summary>
            /// Añadir un objeto nuevo donde debe ser migrado
            /// </summary>
            public override Int32 NuevoObjetoEnDestino()
            {
                // Returns 0 without creating anything in TESA.
                return 0;
            }

            /// <summary>
            /// Migrar un horario semanal de tipo "Never" o "Always"
            /// que ya existe en TESA
            /// </summary>
            /// <param name="id">Identificador en TESA</param>
            public Nullable<Int32> InsertarTimetableTipoNeverOrAlways(int id)
            {
                // Llenamos la tabla de migración
                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion() { IDQualeto = IDHorarioSemanalQualeTo, Objeto = id.ToString(), Tabla = TablaMigracion, Migrado = true });
                // Stores only the mapping between the calendar id and the given TESA id; no
                // timetable is sent to TESA on this path.
                _DC.SubmitChanges();

                // Returns the same id it received, so the caller gets back the TESA id it chose.
                return id;
            }

            /// <summary>
            /// Migrar un horario semanal de flexibilidad "personalizable"
            /// </summary>
            /// <param name="id">Identificador en TESA</param>
            /// <param name="modoPrueba"></param>
            public Int32 InsertarTimetableTipoPersonalizable(int id, bool modoPrueba)
            {
                // In test mode the rename and the call to ModificarHorariosSemanalesQualeTo are
                // skipped, but the mapping row below is still written.
                if (!modoPrueba)
                {
                    // comprobamos el IDTesa e igualamos el del nombre del horario 
                    ((timetableInfo)ObjetoDestino).id = id;
                    int sizeName;
                    // Truncates the name so that name, "_" and id fit together. Example: "Oficina
                    // Central" with id 5 becomes "Oficina _5" (8 chars + 2), and with id 12
                    // becomes "Oficina_12" (7 chars + 3). A short name such as "Turno" is kept
                    // whole: "Turno_5". Ids of 100 or more give longer names.
                    if (id < 10)
                    {
                        sizeName = ((timetableInfo)ObjetoDestino).name.Length < 8 ? ((timetableInfo)ObjetoDestino).name.Length : 8;
                        ((timetableInfo)ObjetoDestino).name = String.Format("{0}{1}{2}", ((timetableInfo)ObjetoDestino).name.Substring(0, sizeName), "_", id);
                    }
                    else
                    {
                        sizeName = ((timetableInfo)ObjetoDestino).name.Length < 7 ? ((timetableInfo)ObjetoDestino).name.Length : 7;
                        ((timetableInfo)ObjetoDestino).name = String.Format("{0}{1}{2}", ((timetableInfo)ObjetoDestino).name.Substring(0, sizeName), "_", id);
                    }

                    // Modificamos los datos en TESA
                    ModificarHorariosSemanalesQualeTo((timetableInfo)ObjetoDestino);
                }

                // Llenamos la tabla de migración
                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion() { IDQualeto = IDHorarioSemanalQualeTo, Objeto = id.ToString(), Tabla = TablaMigracion, Migrado = true });
                // The mapping row is written even in test mode, so later runs find this calendar
                // already migrated under id.
                _DC.SubmitChanges();

                return id;
            }

            /// <summary>
            /// Guardar Este Objeto como Destino
            /// </summary>
            protected override void GuardarComoObjetoDestino()
            {
                // Rebuilds the destination object on every call. Color and id fields are copied
                // from the source, and the name is taken from the PAC_Calendarios row with the
                // same id. First throws if that row does not exist.
                ObjetoDestino = new timetableInfo();
                ((timetableInfo)ObjetoDestino).color = ((timetableInfo)ObjetoAMigrar).color;
                ((timetableInfo)ObjetoDestino).colorSpecified = ((timetableInfo)ObjetoAMigrar).colorSpecified;
                ((timetableInfo)ObjetoDestino).id = ((timetableInfo)ObjetoAMigrar).id;
                ((timetableInfo)ObjetoDestino).idSpecified = ((timetableInfo)ObjetoAMigrar).idSpecified;
                ((timetableInfo)ObjetoDestino).name = MigradorTESAWS._DC.PAC_Calendarios.First(c => c.ID == IDHorarioSemanalQualeTo).Nombre;

                // Special days are split by Incluir into two queries. Both are enumerated inside
                // the day loop, so they run once per planned day.
                IQueryable<VTESA_DiaEspecial> diasEspecialesIncluidos = MigradorTESAWS._DC.VTESA_DiaEspecials.Where(de => de.IDCalendario == IDHorarioSemanalQualeTo && de.Incluir == true);
                IQueryable<VTESA_DiaEspecial> diasEspecialesExcluidos = MigradorTESAWS._DC.VTESA_DiaEspecials.Where(de => de.IDCalendario == IDHorarioSemanalQualeTo && de.Incluir == false);

                // For each planned day, the first week row whose date range contains that day
                // decides its day type and whether it is planned. Special days then override that
                // flag.
                for (int diaPlaneado = 0; diaPlaneado < HorarioSemanalPlaneado.Count; diaPlaneado++)
                {
                    IQueryable<VTESA_Semana> semanaCalendario = MigradorTESAWS._DC.VTESA_Semanas.Where(s => s.IDCalendario == IDHorarioSemanalQualeTo);
                    VTESA_Semana semana = null;
                    foreach (VTESA_Semana s in semanaCalendario)
                    {
                        // When IncluirAnyo is not 1, the row's dates are moved to the current year
                        // inside ValidarFecha, so the range repeats every year.
                        if (ValidarFecha(s.FechaInicio, s.FechaFin, s.IncluirAnyo.Value == 1, HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado).FechaDia))
                        {
                            // tenemos el tipo de día a planear basándonos en las fechas del calendario que nos dice si el día concuerda
                            semana = s;
                            break;
                        }
                    }
                    // If no week row matches, the day keeps its previous flag (false after
                    // CalcularDiasHorarioSemanalPlaneado) and its IDTipoDia is not set here.
                    if (semana != null)
                    {
                        // ponemos el tipo de día a planear
                        HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado).IDTipoDia = semana.IDTipoDia.Value;
                        // ponemos el valor del tipo de día a planear por el corespondiente según el dia de la semana
                        HorarioSemanalPlaneado[HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado)] = ValorDiaSemanaPlaneado(HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado).FechaDia, semana);
                    }

                    // buscamos el horario semanal del calendario que se hayan de tipo día especial
                    foreach (VTESA_DiaEspecial de in diasEspecialesIncluidos)
                    {
                        // A special day with no year is placed in the current year. When it
                        // matches, the day is forced to planned even if its week row said
                        // otherwise.
                        DateTime diaIncluido = new DateTime(de.Anyo.HasValue ? de.Anyo.GetValueOrDefault() : DateTime.Now.Year, de.Mes, de.Dia);
                        if (ValidarFecha(diaIncluido, diaIncluido, de.Anyo.HasValue, HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado).FechaDia))
                        {
                            // cambiamos el valor del tipo de día a planear, este tipo de día se incluirá en la planificación siempre
                            HorarioSemanalPlaneado[HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado)] = true;
                        }
                    }
                    // Exclusions run after inclusions, so when both lists hold the same date, the
                    // day ends up not planned.
                    foreach (VTESA_DiaEspecial de in diasEspecialesExcluidos)
                    {
                        DateTime diaIncluido = new DateTime(de.Anyo.HasValue ? de.Anyo.GetValueOrDefault() : DateTime.Now.Year, de.Mes, de.Dia);
                        if (ValidarFecha(diaIncluido, diaIncluido, de.Anyo.HasValue, HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado).FechaDia))
                        {
                            // cambiamos el valor del tipo de día a planear, este tipo de día se excluirá en la planificación siempre
                            HorarioSemanalPlaneado[HorarioSemanalPlaneado.Keys.ElementAt(diaPlaneado)] = false;
                        }
                    }
                }

                // Creamos los Week Days
                weekDays days = CrearWeekDays();

                // The single weekDays object built from the final flags is shared by every time
                // range, so each range applies to all planned days alike. numVueltas counts only
                // ranges that are kept.
                int numVueltas = 0;
                List<timeRangeWeekDays> horariosSemanales = new List<timeRangeWeekDays>();
                // Days are visited in date order and each one adds its day type's schedule rows.
                // Because all ranges share the same days, two rows with equal start and end
                // collapse into one: 08:00–15:00 on Monday and Tuesday gives a single range. Once
                // the count passes NumeroMaximoHorariosEntradaSalida, each later new range breaks
                // the inner loop, so at most that many ranges are kept.
                foreach (DiaSemanaPlaneado diaSemanaPlaneado in HorarioSemanalPlaneado.Keys.OrderBy(hsp => hsp.FechaDia))
                {
                    // buscamos la lista de horarios semanales del día a planear
                    foreach (VTESA_Horario h in MigradorTESAWS._DC.VTESA_Horarios.Where(h => h.IDCalendario == IDHorarioSemanalQualeTo
                        && h.IDTipoDia == diaSemanaPlaneado.IDTipoDia))
                    {
                        #region Migración Horarios Semanales

                        timeRangeWeekDays timeOption = new timeRangeWeekDays();
                        timeOption.days = days;
                        // Hour and minute are each padded to two digits and joined: 8:05 becomes
                        // "0805", and 24:00 becomes "2400".
                        timeOption.timeEnd = TimeFormatTESA(h.HoraFin.Value) + TimeFormatTESA(h.MinutoFin.Value);
                        timeOption.timeStart = TimeFormatTESA(h.HoraInicio.Value) + TimeFormatTESA(h.MinutoInicio.Value);

                        // No se deben meter Time Range duplicados
                        if (ExisteTimeRangeEnLista(horariosSemanales, timeOption))
                        { continue; }
                        // cuantos más time ranges menos ocupa el horario
                        if (++numVueltas > NumeroMaximoHorariosEntradaSalida)
                        { break; }
                        horariosSemanales.Add(timeOption);
                        #endregion
                    }
                }
                ((timetableInfo)ObjetoDestino).timesAndDaysOption = horariosSemanales.ToArray();
            }

            /// <summary>
            /// Validar Información del objeto a migrar
            /// </summary>
            protected override void Validar()
            {
            }

            /// <summary>
            /// Comprobar si el horario semanal ya existe en TESA
            /// </summary>
            /// <returns></returns>
            public Nullable<Int32> ExisteObjetoEnDestino()
            {
                // The destination is rebuilt first because both checks below read the flags that
                // GuardarComoObjetoDestino sets. Returns 0 when no day is planned, 15 when the
                // whole week is planned all day, and null when a custom timetable must be created.
                GuardarComoObjetoDestino();

                // comprobar si algún dia está activo y si también lo está inactive 
                if (IsTimetableTypeNever())
                {
                    return 0;
                }
                if (IsTimetableTypeAlways())
                {
                    return 15;
                }

                return null;
            }

            private bool IsTimetableTypeNever()
            {
                // True when no day is flagged true. This includes an empty dictionary.
                if (!HorarioSemanalPlaneado.Any(hsp => hsp.Value == true))
                {
                    return true;
                }
                return false;
            }
            private bool IsTimetableTypeAlways()
            {
                // Needs every day flagged true and also a 00:00–24:00 row for each day's type. All
                // days planned but with shorter hours returns false.
                if (!HorarioSemanalPlaneado.Any(hsp => hsp.Value == false) && RangosHorarioSemanalTimetableAlways())
                {
                    return true;
                }
                return false;
            }
            private bool RangosHorarioSemanalTimetableAlways()
            {
                foreach (DiaSemanaPlaneado diaSemanaPlaneado in HorarioSemanalPlaneado.Keys)
                {
                    // Looks in this calendar for a row of the day's type running from 0:00 to
                    // 24:00 exactly. A single missing day makes the whole check false.
                    if (!MigradorTESAWS._DC.VTESA_Horarios.Any(h => h.IDCalendario == IDHorarioSemanalQualeTo
                        && h.IDTipoDia == diaSemanaPlaneado.IDTipoDia
                        && h.HoraInicio == 0
                        && h.MinutoInicio == 0
                        && h.HoraFin == 24
                        && h.MinutoFin == 0))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Both ends are inclusive and a null end is treated as open. Example: with includeYear
            /// false, bounds of 1 March to 31 March from any year and a day of 15 March this year
            /// give true. Bounds keep their time of day, while planned days are at midnight.
            /// </summary>
            public bool ValidarFecha(Nullable<DateTime> fechaInicio, Nullable<DateTime> fechaFin, bool includeYear, DateTime fechaAValidar)
            {
                Nullable<DateTime> fechaIni = fechaInicio;
                Nullable<DateTime> fechaFi = fechaFin;
                //ya que cuando filtrando la fecha del día a planear siempre utilizamos el año actual y no se puede incluir el año
                if (includeYear == false)
                {
                    //cambiamos el año a el del dia a validar (el actual)
                    if (fechaIni != null)
                    { fechaIni = ChangeToCurrentYear((DateTime)fechaIni); }
                    if (fechaFi != null)
                    { fechaFi = ChangeToCurrentYear((DateTime)fechaFi); }
                }
                if ((fechaIni == null || DateTime.Compare((DateTime)fechaIni, fechaAValidar) <= 0) && (fechaFi == null || DateTime.Compare((DateTime)fechaFi, fechaAValidar) >= 0))
                {
                    return true;
                }
                return false;
            }

            private DateTime ChangeToCurrentYear(DateTime dateTime)
            {
                // Keeps month, day and time of day, and replaces the year with the current one
                // from DateTime.Now.
                return new DateTime(DateTime.Now.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond);
            }

            /// <summary>
            /// Reads the column for the date's weekday. A column value of 1 means planned; any
            /// other value gives false.
            /// </summary>
            private bool ValorDiaSemanaPlaneado(DateTime fecha, VTESA_Semana semana)
            {
                bool planear = false;
                switch (fecha.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        planear = semana.Lunes.Value == 1;
                        break;
                    case DayOfWeek.Tuesday:
                        planear = semana.Martes.Value == 1;
                        break;
                    case DayOfWeek.Wednesday:
                        planear = semana.Miercoles.Value == 1;
                        break;
                    case DayOfWeek.Thursday:
                        planear = semana.Jueves.Value == 1;
                        break;
                    case DayOfWeek.Friday:
                        planear = semana.Viernes.Value == 1;
                        break;
                    case DayOfWeek.Saturday:
                        planear = semana.Sabado.Value == 1;
                        break;
                    case DayOfWeek.Sunday:
                        planear = semana.Domingo.Value == 1;
                        break;
                }
                return planear;
            }

            /// <summary>
            /// Crear el objeto week days
            /// </summary>
            /// <returns>WeekDays creado</returns>
            private weekDays CrearWeekDays()
            {
                // Each weekday is found through the DayOfWeek of the dictionary's dates, so all
                // seven weekdays must be present or First throws. holiday is always false.
                return new weekDays()
                {
                    monday = HorarioSemanalPlaneado.First(dsp => dsp.Key.FechaDia.DayOfWeek == DayOfWeek.Monday).Value,
                    tuesday = HorarioSemanalPlaneado.First(dsp => dsp.Key.FechaDia.DayOfWeek == DayOfWeek.Tuesday).Value,
                    wednesday = HorarioSemanalPlaneado.First(dsp => dsp.Key.FechaDia.DayOfWeek == DayOfWeek.Wednesday).Value,
                    thursday = HorarioSemanalPlaneado.First(dsp => dsp.Key.FechaDia.DayOfWeek == DayOfWeek.Thursday).Value,
                    friday = HorarioSemanalPlaneado.First(dsp => dsp.Key.FechaDia.DayOfWeek == DayOfWeek.Friday).Value,
                    saturday = HorarioSemanalPlaneado.First(dsp => dsp.Key.FechaDia.DayOfWeek == DayOfWeek.Saturday).Value,
                    sunday = HorarioSemanalPlaneado.First(dsp => dsp.Key.FechaDia.DayOfWeek == DayOfWeek.Sunday).Value,
                    holiday = false
                };
            }

            /// <summary>
            /// Crear lista de los objetos DiaSemanaPlaneado indicando los Week Days marcados
            /// </summary>
            public void CalcularDiasHorarioSemanalPlaneado()
            {
                // Creates a new dictionary on each call, which drops any flags computed earlier.
                HorarioSemanalPlaneado = new Dictionary<DiaSemanaPlaneado, bool>();

                // Seven consecutive days from today cover each weekday exactly once, and every day
                // starts as not planned.
                for (int dia = 0; dia < 7; dia++)
                {
                    HorarioSemanalPlaneado.Add(new DiaSemanaPlaneado(DateTime.Today.AddDays(dia)), false);
                }
            }

            #region Métodos Auxiliares

            /// <summary>
            /// Comprobar si existe un time range igual al ya existente
            /// </summary>
            /// <param name="listaHorariosSemanales">Lista de time ranges que ya existen</param>
            /// <param name="timeRange">time range</param>
            /// <returns></returns>
            private bool ExisteTimeRangeEnLista(List<timeRangeWeekDays> listaHorariosSemanales, timeRangeWeekDays timeRange)
            {
                // Linear scan that compares all eight day flags plus the start and end strings;
                // the first full match returns true.
                foreach (timeRangeWeekDays tr in listaHorariosSemanales)
                {
                    if (tr.days.monday == timeRange.days.monday
                        && tr.days.tuesday == timeRange.days.tuesday
                        && tr.days.wednesday == timeRange.days.wednesday
                        && tr.days.thursday == timeRange.days.thursday
                        && tr.days.friday == timeRange.days.friday
                        && tr.days.saturday == timeRange.days.saturday
                        && tr.days.sunday == timeRange.days.sunday
                        && tr.days.holiday == timeRange.days.holiday
                        && tr.timeStart == timeRange.timeStart
                        && tr.timeEnd == timeRange.timeEnd)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Dar Formato a la cadena de hora y minutos para TESA
            /// </summary>
            /// <param name="time">Hora o minutos</param>
            /// <returns>String en formato de Tesa</returns>
            private string TimeFormatTESA(int time)
            {
                // Pads values from 0 to 9 with a leading zero (7 becomes "07"); 10 and above, such
                // as 24, are left as they are.
                return time > 9 ? time.ToString() : "0" + time;
            }

            #endregion
            #endregion
        }
        #endregion
    }
}
