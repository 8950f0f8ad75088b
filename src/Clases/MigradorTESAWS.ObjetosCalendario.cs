/*
 * Wrappers derived from ObjetoMigrable move access-calendar data between the TESA web service
 * types and local PAC_ tables reached through the shared _DC context. The lockingPlanInfo wrapper
 * builds an in-memory copy of a TESA locking plan, compares it with an existing plan, and sends it
 * back through MigradorTESAWS.ModificarCalendariosTESAWS. The calendar, day-type and rule wrappers
 * write local rows and record each one in MIG_Migracion: the table name is NombreMigracion plus a
 * suffix, Objeto holds the TESA-side key as text, and IDQualeto holds the local ID. Their
 * ExisteObjetoEnDestino reads that record, so a non-null result leads to ModificarObjetoEnDestino
 * and null leads to NuevoObjetoEnDestino. A rule looks up its calendar's mapping and a stored
 * PAC_TipoDia, so it fills those fields only when they are already written to the database.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.ServiceProcess;
using BD;
using PGNucleo.Clases.Patrones;
using System.Data.SqlClient;
using System.Data.OleDb;
using ComponentFactory.Krypton.Toolkit;
using System.Data.Linq;
using System.Globalization;
using System.Windows.Forms;
using Servicio_Migracion.Migrador;
using Servicio_Tesa.LockingPlanWebService;
using Servicio_Tesa.UsersWebService;


namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
		#region ObjetoMigrableCalendario
		/// <summary>
		/// Wraps a lockingPlanInfo (one user–door permission in TESA). Its local-database overrides
		/// write nothing, and the TESA write happens only through ModificarCalendario.
		/// </summary>
		public class ObjetoMigrableCalendario : ObjetoMigrable
		{
			#region Metodos Sobreescritos

			/// <summary>
			/// GuardarComoObjetoDestino looks up the TESA user by this ID, but only when the source
			/// plan carries no userName.
			/// </summary>
			public int IDUsuarioTesa { get; set; }
            /// <summary>
            /// Read only by the error message thrown when the user lookup fails.
            /// </summary>
            public int IDUsuarioQualeTo { get; set; }
			public int IDPuertaQualeTo { get; set; }
            public int IDHorarioSemanalQualeTo { get; set; }
            public override object IDObjetoAMigrar
			{
				get
				{
					// The key joins the source's userId and doorId with "||", so user 12 on door 5
					// gives "12||5".
					return ((lockingPlanInfo)ObjetoAMigrar).userId + "||" + ((lockingPlanInfo)ObjetoAMigrar).doorId;
				}
			}

			public override string TablaMigracion
			{
				get
				{
					// The static NombreTablaMigracion returns the same string, so callers can get
					// the table name without an instance.
					return NombreMigracion + "_PerfilAccesos";
				}
			}

			public static string NombreTablaMigracion
			{
				get
				{
					return NombreMigracion + "_PerfilAccesos";
				}
			}

			/// <summary>
			/// Returns the given id unchanged and does not touch the database.
			/// </summary>
			public override int? ModificarObjetoEnDestino(int id)
			{
				return id;
			}

			/// <summary>
			/// Returns 0 and inserts nothing.
			/// </summary>
			public override int NuevoObjetoEnDestino()
			{
				return 0;
			}

            /// <summary>
            /// Returns true when the existing plan is null. Otherwise it compares the *Specified
            /// flags and the canOpen, timezoneCode and privacyOverride values. A difference only in
            /// userId, doorId, doorName or updated returns false.
            /// </summary>
            public bool TieneCambios(lockingPlanInfo calendarioTESAExistente)
            {
                // The destination copy is built lazily, so this call can throw the "user not
                // found" exception from GuardarComoObjetoDestino.
                if (ObjetoDestino == null)
                    GuardarComoObjetoDestino();
                lockingPlanInfo destino = (lockingPlanInfo)ObjetoDestino;
                if (calendarioTESAExistente == null)
                    return true;
                return destino.userIdSpecified != calendarioTESAExistente.userIdSpecified
                || destino.doorIdSpecified != calendarioTESAExistente.doorIdSpecified
                || destino.canOpen != calendarioTESAExistente.canOpen
                || destino.canOpenSpecified != calendarioTESAExistente.canOpenSpecified
                || destino.timezoneCode != calendarioTESAExistente.timezoneCode
                || destino.timezoneCodeSpecified != calendarioTESAExistente.timezoneCodeSpecified
                || destino.privacyOverride != calendarioTESAExistente.privacyOverride
                || destino.privacyOverrideSpecified != calendarioTESAExistente.privacyOverrideSpecified;
            }

            /// <summary>
            /// This method does not build ObjetoDestino. TieneCambios, ExisteObjetoEnDestino or a
            /// direct build must have run first.
            /// </summary>
            public void ModificarCalendario()
            {
                //guardo la sección de TESA
                MigradorTESAWS.ModificarCalendariosTESAWS((lockingPlanInfo)ObjetoDestino);
            }

            /// <summary>
            /// Returns null if the destination copy has not been built yet.
            /// </summary>
            public lockingPlanInfo GetObjetoDestino()
            {
                return (lockingPlanInfo)ObjetoDestino;
            }

			/// <summary>
			/// Each call replaces ObjetoDestino with a fresh copy, so earlier edits to the old copy
			/// are lost. userIdSpecified always comes from the source, even when userId comes from
			/// the user lookup.
			/// </summary>
			protected override void GuardarComoObjetoDestino()
			{
                ObjetoDestino = new lockingPlanInfo();
                lockingPlanInfo destino = (lockingPlanInfo)ObjetoDestino;
                lockingPlanInfo origen = (lockingPlanInfo)ObjetoAMigrar;

                destino.canOpen = origen.canOpen;
                destino.canOpenSpecified = origen.canOpenSpecified;
                destino.doorId = origen.doorId;
                destino.doorIdSpecified = origen.doorIdSpecified;
                destino.doorName = origen.doorName;
                destino.privacyOverride = origen.privacyOverride;
                destino.privacyOverrideSpecified = origen.privacyOverrideSpecified;
                destino.timezoneCode = origen.timezoneCode;
                destino.timezoneCodeSpecified = origen.timezoneCodeSpecified;
                destino.updated = origen.updated;
                destino.updatedSpecified = origen.updatedSpecified;
                destino.userIdSpecified = origen.userIdSpecified;

                //si en el calendario ya viene informado el userName, pongo el userId y el userName a los que vienen informados
                if (origen.userName != null)
                {
                    // The source already names its user, so its own userId and userName are kept
                    // as they are.
                    destino.userId = origen.userId;
                    destino.userName = origen.userName;
                }
                else //pongo el usuario del parámetro IDUsuariotesa
                {
                    // No userName on the source, so the TESA user is fetched by IDUsuarioTesa and
                    // its userId and userName replace the source values.
                    userInfo usuarioTESA = BuscarUsuarioTESAWSPorID(this.IDUsuarioTesa);
                    if (usuarioTESA != null)
                    {
                        destino.userId = usuarioTESA.userId;
                        destino.userName = usuarioTESA.userName;
                    }
                    else
                    {
                        // The message reports IDUsuarioQualeTo, while the lookup above used
                        // IDUsuarioTesa.
                        throw new Exception(string.Format("***** ERROR en la migración de un Calendario de Accesos. No se encuentra en la plataforma TESA un usuario cuyo Identificador Externo sea {0} *****", IDUsuarioQualeTo));
                    }
                }
            }

            /// <summary>
            /// No checks are done for this type.
            /// </summary>
            protected override void Validar()
            {
            }

            #endregion Metodos Sobreescritos
            /// <summary>
            /// Rebuilds the destination copy on every call, which repeats the user lookup and can
            /// throw. A match needs the same userId and doorId. An empty list gives false, and a
            /// null list makes Any throw ArgumentNullException.
            /// </summary>
            public bool ExisteObjetoEnDestino(List<lockingPlanInfo> calendariosTESA)
            {
                //Busco en tesa
                GuardarComoObjetoDestino();
                if (calendariosTESA.Any(ct => ct.userId == ((lockingPlanInfo)ObjetoDestino).userId &&
                                              ct.doorId == ((lockingPlanInfo)ObjetoDestino).doorId))
                {
                    return true;
                }
                return false;
            }
		}
        #endregion

        #region ObjetoMigrableCalendarioAccesos
        /// <summary>
        /// Migrates a PAC_Calendario into the local table. Its mapping row is keyed by
        /// IDCalendarioAccesosTESA, not by IDObjetoAMigrar.
        /// </summary>
        public class ObjetoMigrableCalendarioAccesos : ObjetoMigrable
        {
            #region Properties
            /// <summary>
            /// Stored as text in MIG_Migracion.Objeto, for example 7 becomes "7". The rule wrapper
            /// searches this value to find the calendar's local ID.
            /// </summary>
            public int IDCalendarioAccesosTESA { get; set; }
            #endregion Properties

            #region Metodos Sobreescritos

            public override object IDObjetoAMigrar
            {
                get
                {
                    // Returns the source row's ID. The mapping lookups in this class use
                    // IDCalendarioAccesosTESA instead.
                    return ((PAC_Calendario)ObjetoAMigrar).ID;
                }
            }

            public override string TablaMigracion
            {
                get { return NombreMigracion + "_CalendarioAccesos"; }
            }

            public static string NombreTablaMigracion
            {
                get { return NombreMigracion + "_CalendarioAccesos"; }
            }

            /// <summary>
            /// Only Nombre and Descripcion are overwritten. If no row has this id, the mapping flag
            /// is still set and submitted, and the id is still returned.
            /// </summary>
            public override int? ModificarObjetoEnDestino(int id)
            {
                PAC_Calendario destino = _DC.PAC_Calendarios.FirstOrDefault(ca => ca.ID == id);

                if (destino != null)
                {
                    destino.Nombre = ((PAC_Calendario)ObjetoAMigrar).Nombre;
                    destino.Descripcion = ((PAC_Calendario)ObjetoAMigrar).Descripcion;
                }

                // The mapping is found by table name and local ID (IDQualeto), not by the TESA key
                // in Objeto.
                MIG_Migracion migracion = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracion && m.IDQualeto == id);

                if (migracion != null)
                {
                    migracion.Migrado = true;
                }

                _DC.SubmitChanges();

                return id;
            }

            /// <summary>
            /// Uses two separate submits. The second submit builds the mapping from the calendar's
            /// ID as it stands after the first insert. If the second submit fails, a calendar row
            /// is left with no mapping.
            /// </summary>
            public override int NuevoObjetoEnDestino()
            {
                GuardarComoObjetoDestino();
                _DC.PAC_Calendarios.InsertOnSubmit((PAC_Calendario)ObjetoDestino);
                _DC.SubmitChanges();

                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = ((PAC_Calendario)ObjetoDestino).ID, Objeto = IDCalendarioAccesosTESA.ToString(), Tabla = TablaMigracion, Migrado = true });
                _DC.SubmitChanges();

                return ((PAC_Calendario)ObjetoDestino).ID;
            }

            protected override void GuardarComoObjetoDestino()
            {
                // ID is copied from the source along with the name and description.
                ObjetoDestino = new PAC_Calendario();

                PAC_Calendario destino = (PAC_Calendario)ObjetoDestino;
                PAC_Calendario origen = (PAC_Calendario)ObjetoAMigrar;

                destino.ID = origen.ID;
                destino.Nombre = origen.Nombre;
                destino.Descripcion = origen.Descripcion;
            }

            protected override void Validar()
            {
            }

            #endregion Metodos Sobreescritos

            /// <summary>
            /// Returns the local ID recorded for this TESA calendar, or null when no mapping
            /// exists. If several mappings match, First takes one of them.
            /// </summary>
            public int? ExisteObjetoEnDestino()
            {
                if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracion && m.Objeto == IDCalendarioAccesosTESA.ToString()))
                {
                    return _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracion && m.Objeto == IDCalendarioAccesosTESA.ToString()).IDQualeto;
                }
                return null;
            }
        }

        #endregion ObjetoMigrableCalendarioAccesos

        #region ObjetoMigrableTipoDia
        /// <summary>
        /// Migrates a PAC_TipoDia (a date range plus seven weekday flags). Each one is keyed by
        /// calendar and position, not by its own ID.
        /// </summary>
        public class ObjetoMigrableTipoDia : ObjetoMigrable
        {
            #region Properties
            public int IDCalendarioAccesosTESA { get; set; }
            public int Indice { get; set; }
            #endregion Properties

            #region Metodos Sobreescritos

            public override object IDObjetoAMigrar
            {
                get
                {
                    // Calendar 3, index 0 gives "3-0". The same text is written to
                    // MIG_Migracion.Objeto.
                    return String.Format("{0}-{1}", IDCalendarioAccesosTESA, Indice);
                }
            }

            public override string TablaMigracion
            {
                get { return NombreMigracion + "_TipoDia"; }
            }

            public static string NombreTablaMigracion
            {
                get { return NombreMigracion + "_TipoDia"; }
            }

            /// <summary>
            /// Overwrites the name, the dates, IncluirAñO and all seven weekday flags. The mapping
            /// flag is set even when no row has this id.
            /// </summary>
            public override int? ModificarObjetoEnDestino(int id)
            {
                PAC_TipoDia destino = _DC.PAC_TipoDias.FirstOrDefault(rc => rc.ID == id);

                if (destino != null)
                {
                    destino.Nombre = ((PAC_TipoDia)ObjetoAMigrar).Nombre;
                    destino.Descripcion = ((PAC_TipoDia)ObjetoAMigrar).Descripcion;
                    destino.FechaInicio = ((PAC_TipoDia)ObjetoAMigrar).FechaInicio;
                    destino.FechaFin = ((PAC_TipoDia)ObjetoAMigrar).FechaFin;
                    destino.IncluirAñO = ((PAC_TipoDia)ObjetoAMigrar).IncluirAñO;
                    destino.Lunes = ((PAC_TipoDia)ObjetoAMigrar).Lunes;
                    destino.Martes = ((PAC_TipoDia)ObjetoAMigrar).Martes;
                    destino.Miercoles = ((PAC_TipoDia)ObjetoAMigrar).Miercoles;
                    destino.Jueves = ((PAC_TipoDia)ObjetoAMigrar).Jueves;
                    destino.Viernes = ((PAC_TipoDia)ObjetoAMigrar).Viernes;
                    destino.Sabado = ((PAC_TipoDia)ObjetoAMigrar).Sabado;
                    destino.Domingo = ((PAC_TipoDia)ObjetoAMigrar).Domingo;
                }

                MIG_Migracion migracion = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracion && m.IDQualeto == id);

                if (migracion != null)
                {
                    migracion.Migrado = true;
                }

                _DC.SubmitChanges();

                return id;
            }

            /// <summary>
            /// Follows the same two-submit order as the calendar wrapper. Here the mapping's Objeto
            /// is the composite "calendar-index" key.
            /// </summary>
            public override int NuevoObjetoEnDestino()
            {
                GuardarComoObjetoDestino();


                _DC.PAC_TipoDias.InsertOnSubmit((PAC_TipoDia)ObjetoDestino);
                _DC.SubmitChanges();

                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = ((PAC_TipoDia)ObjetoDestino).ID, Objeto = IDObjetoAMigrar.ToString(), Tabla = TablaMigracion, Migrado = true });
                _DC.SubmitChanges();

                return ((PAC_TipoDia)ObjetoDestino).ID;
            }

            protected override void GuardarComoObjetoDestino()
            {
                // Every field, including ID, is copied from the source into a new PAC_TipoDia.
                ObjetoDestino = new PAC_TipoDia();

                PAC_TipoDia destino = (PAC_TipoDia)ObjetoDestino;
                PAC_TipoDia origen = (PAC_TipoDia)ObjetoAMigrar;

                destino.ID = origen.ID;
                destino.Nombre = origen.Nombre;
                destino.Descripcion = origen.Descripcion;
                destino.FechaInicio = origen.FechaInicio;
                destino.FechaFin = origen.FechaFin;
                destino.IncluirAñO = origen.IncluirAñO;
                destino.Lunes = origen.Lunes;
                destino.Martes = origen.Martes;
                destino.Miercoles = origen.Miercoles;
                destino.Jueves = origen.Jueves;
                destino.Viernes = origen.Viernes;
                destino.Sabado = origen.Sabado;
                destino.Domingo = origen.Domingo;
            }

            protected override void Validar()
            {
            }

            #endregion Metodos Sobreescritos

            /// <summary>
            /// Looks up the mapping by the composite key, for example "3-0". Null sends the caller
            /// to the insert path.
            /// </summary>
            public int? ExisteObjetoEnDestino()
            {
                if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracion && m.Objeto == IDObjetoAMigrar.ToString()))
                {
                    return _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracion && m.Objeto == IDObjetoAMigrar.ToString()).IDQualeto;
                }

                return null;
            }

            /// <summary>
            /// Matches only day types with no start or end date and IncluirAñO false, whose seven
            /// flags equal the pattern. For example, monday–friday true with saturday and sunday
            /// false does not match a row that also has saturday true. The query goes to the
            /// database, so day types not yet submitted are not found. Returns null when nothing
            /// matches.
            /// </summary>
            public static int? BuscarIDTipoDiaQualeto(weekDays TipoDia)
            {
                var tipoDia = _DC.PAC_TipoDias.FirstOrDefault(td => td.FechaInicio == null && td.FechaFin == null && td.IncluirAñO == false
                                                    && td.Lunes == TipoDia.monday && td.Martes == TipoDia.tuesday && td.Miercoles == TipoDia.wednesday
                                                    && td.Jueves == TipoDia.thursday && td.Viernes == TipoDia.friday && td.Sabado == TipoDia.saturday && td.Domingo == TipoDia.sunday
                                                  );
                if (tipoDia != null)
                    return tipoDia.ID;
                return null;
            }

            /// <summary>
            /// This is the in-memory version of BuscarIDTipoDiaQualeto. It is used to avoid queuing
            /// a duplicate weekday pattern before anything has been written.
            /// </summary>
            public static bool ExisteTipoDia(weekDays TipoDiaBuscado, List<ObjetoMigrable> ListaTiposDias)
            {
                // Uses the same criteria as BuscarIDTipoDiaQualeto. Every entry's ObjetoAMigrar is
                // cast to PAC_TipoDia, so an entry of any other type throws InvalidCastException.
                // An empty list gives false.
                return ListaTiposDias.Any(td => ((PAC_TipoDia)td.ObjetoAMigrar).FechaInicio == null && ((PAC_TipoDia)td.ObjetoAMigrar).FechaFin == null && ((PAC_TipoDia)td.ObjetoAMigrar).IncluirAñO == false
                                                    && ((PAC_TipoDia)td.ObjetoAMigrar).Lunes == TipoDiaBuscado.monday && ((PAC_TipoDia)td.ObjetoAMigrar).Martes == TipoDiaBuscado.tuesday && ((PAC_TipoDia)td.ObjetoAMigrar).Miercoles == TipoDiaBuscado.wednesday
                                                    && ((PAC_TipoDia)td.ObjetoAMigrar).Jueves == TipoDiaBuscado.thursday && ((PAC_TipoDia)td.ObjetoAMigrar).Viernes == TipoDiaBuscado.friday && ((PAC_TipoDia)td.ObjetoAMigrar).Sabado == TipoDiaBuscado.saturday && ((PAC_TipoDia)td.ObjetoAMigrar).Domingo == TipoDiaBuscado.sunday);
            }

        }
        #endregion ObjetoMigrableTipoDia

        #region ObjetoMigrableReglaCalendario
        /// <summary>
        /// Migrates one calendar rule as two local rows: a PAC_ReglaCalendario and its
        /// PAC_HorarioReglaCalendario. Each gets its own mapping row, with the same Objeto key and
        /// different table names.
        /// </summary>
        public class ObjetoMigrableReglaCalendario : ObjetoMigrable
        {
            #region Properties
            public int IDCalendarioAccesosTESA { get; set; }
            public int Indice { get; set; }
            /// <summary>
            /// HoraComienzo and HoraFinal are "HHmm" text turned into minutes after midnight:
            /// "0830" gives 510 and "2359" gives 1439. Null or empty gives null, and text that does
            /// not fit the format throws FormatException.
            /// </summary>
            public string HoraComienzo { get; set; }
            public string HoraFinal { get; set; }
            /// <summary>
            /// Built by GuardarComoObjetoDestino and inserted by NuevoObjetoEnDestino, which needs
            /// it to be non-null.
            /// </summary>
            public PAC_HorarioReglaCalendario HorarioReglaCalendario { get; set; }
            /// <summary>
            /// Set by ExisteObjetoEnDestino. The update path changes the schedule row only when
            /// this holds a value.
            /// </summary>
            public int? IDHorarioReglaCalendario { get; set; }
            /// <summary>
            /// Weekday pattern used to find the rule's PAC_TipoDia.
            /// </summary>
            public weekDays TipoDia { get; set; }
            
            #endregion Properties

            #region Metodos Sobreescritos

            public override object IDObjetoAMigrar
            {
                get
                {
                    return String.Format("{0}-{1}", IDCalendarioAccesosTESA, Indice);
                }
            }

            public override string TablaMigracion
            {
                get { return NombreMigracion + "_ReglaCalendario"; }
            }

            public static string NombreTablaMigracion
            {
                get { return NombreMigracion + "_ReglaCalendario"; }
            }

            /// <summary>
            /// Names the mapping table for schedule rows. Its Objeto key is the same as the rule's
            /// own mapping.
            /// </summary>
            public string TablaMigracionHorario
            {
                get { return NombreMigracion + "_HorarioReglaCalendario"; }
            }

            public static string NombreTablaMigracionHorario
            {
                get { return NombreMigracion + "_HorarioReglaCalendario"; }
            }

            public override int? ModificarObjetoEnDestino(int id)
            {
                PAC_ReglaCalendario destino = _DC.PAC_ReglaCalendarios.FirstOrDefault(rc => rc.ID == id);

                if (destino != null)
                {
                    // The calendar's local ID comes from the calendar wrapper's mapping. If that
                    // mapping is missing, IDCalendario keeps its old value.
                    if (_DC.MIG_Migracions.Any(m => m.Tabla == MigradorTESAWS.ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendarioAccesosTESA.ToString()))
                    {
                        destino.IDCalendario = _DC.MIG_Migracions.First(m => m.Tabla == MigradorTESAWS.ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendarioAccesosTESA.ToString()).IDQualeto;
                    }
                    // Orden is 1-based: Indice 0 gives Orden 1.
                    destino.Orden = Indice + 1;
                    if (TipoDia != null)
                    {
                        // If no stored day type matches, this sets IDTipoDia to null and replaces
                        // the previous value.
                        destino.IDTipoDia = ObjetoMigrableTipoDia.BuscarIDTipoDiaQualeto(TipoDia);
                    }
                    destino.Observaciones = ((PAC_ReglaCalendario)ObjetoAMigrar).Observaciones;
                }

                MIG_Migracion migracion = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracion && m.IDQualeto == id);

                if (migracion != null)
                {
                    migracion.Migrado = true;
                }

                // The rule and its mapping flag are saved before the schedule is handled, so a
                // later failure does not undo them.
                _DC.SubmitChanges();

                //actualizar el horario regla calendario
                if (IDHorarioReglaCalendario != null)
                {
                    // Reached only when ExisteObjetoEnDestino on this instance found a schedule
                    // mapping. Otherwise the schedule row is not touched.
                    PAC_HorarioReglaCalendario destinoHorario = _DC.PAC_HorarioReglaCalendarios.FirstOrDefault(hrc => hrc.ID == IDHorarioReglaCalendario.Value);
                    if (destinoHorario != null)
                    {
                        destinoHorario.IDReglaCalendario = id;
                        // Same "HHmm" to minutes conversion as the insert path. An empty string
                        // clears the stored minute to null.
                        destinoHorario.MinutoInicio = string.IsNullOrEmpty(HoraComienzo) ? (int?)null : Convert.ToInt32(DateTime.ParseExact(HoraComienzo, "HHmm", CultureInfo.InvariantCulture).TimeOfDay.TotalMinutes);
                        destinoHorario.MinutoFin = string.IsNullOrEmpty(HoraFinal) ? (int?)null : Convert.ToInt32(DateTime.ParseExact(HoraFinal, "HHmm", CultureInfo.InvariantCulture).TimeOfDay.TotalMinutes);
                    }

                    // The schedule's mapping is found by its own table name and local ID.
                    MIG_Migracion migracionHorario = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracionHorario && m.IDQualeto == IDHorarioReglaCalendario.Value);

                    if (migracionHorario != null)
                    {
                        migracionHorario.Migrado = true;
                    }

                    _DC.SubmitChanges();
                }

                return id;
            }

            public override int NuevoObjetoEnDestino()
            {
                // Builds both the rule and HorarioReglaCalendario before anything is inserted.
                GuardarComoObjetoDestino();

                _DC.PAC_ReglaCalendarios.InsertOnSubmit((PAC_ReglaCalendario)ObjetoDestino);
                _DC.SubmitChanges();

                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = ((PAC_ReglaCalendario)ObjetoDestino).ID, Objeto = IDObjetoAMigrar.ToString(), Tabla = TablaMigracion, Migrado = true });
                // The rule's mapping is submitted before the schedule is inserted. A later failure
                // leaves the rule mapped but with no schedule.
                _DC.SubmitChanges();

                //guardar el horario regla calendario
                HorarioReglaCalendario.IDReglaCalendario = ((PAC_ReglaCalendario)ObjetoDestino).ID;
                // IDReglaCalendario was set just above from the rule's ID as it stands after the
                // insert. It replaces the value copied from the source in
                // GuardarComoObjetoDestino.
                _DC.PAC_HorarioReglaCalendarios.InsertOnSubmit(HorarioReglaCalendario);
                _DC.SubmitChanges();

                // The schedule mapping reuses the rule's Objeto key under TablaMigracionHorario,
                // so ExisteObjetoEnDestino can find both from one key.
                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = HorarioReglaCalendario.ID, Objeto = IDObjetoAMigrar.ToString(), Tabla = TablaMigracionHorario, Migrado = true });
                _DC.SubmitChanges();

                return ((PAC_ReglaCalendario)ObjetoDestino).ID;
            }

            /// <summary>
            /// Also replaces HorarioReglaCalendario with a new, unsaved schedule row, which
            /// discards any earlier one held by this instance.
            /// </summary>
            protected override void GuardarComoObjetoDestino()
            {
                ObjetoDestino = new PAC_ReglaCalendario();

                PAC_ReglaCalendario destino = (PAC_ReglaCalendario)ObjetoDestino;
                PAC_ReglaCalendario origen = (PAC_ReglaCalendario)ObjetoAMigrar;

                destino.ID = origen.ID;
                // IDCalendario is filled only if the calendar's mapping already exists. Otherwise
                // it keeps the new entity's default.
                if (_DC.MIG_Migracions.Any(m => m.Tabla == MigradorTESAWS.ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendarioAccesosTESA.ToString()))
                {
                    destino.IDCalendario = _DC.MIG_Migracions.First(m => m.Tabla == MigradorTESAWS.ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendarioAccesosTESA.ToString()).IDQualeto;
                }
                // Same 1-based order as the update path.
                destino.Orden = Indice + 1;
                if (TipoDia != null)
                {
                    destino.IDTipoDia = ObjetoMigrableTipoDia.BuscarIDTipoDiaQualeto(TipoDia);
                }
                destino.Observaciones = origen.Observaciones;

                //el horario regla calendario
                HorarioReglaCalendario = new PAC_HorarioReglaCalendario();
                // The source rule's ID is used here. NuevoObjetoEnDestino overwrites it after the
                // rule is inserted.
                HorarioReglaCalendario.IDReglaCalendario = destino.ID;
                HorarioReglaCalendario.MinutoInicio = string.IsNullOrEmpty(this.HoraComienzo)? (int?)null : Convert.ToInt32(DateTime.ParseExact(this.HoraComienzo, "HHmm", CultureInfo.InvariantCulture).TimeOfDay.TotalMinutes);
                HorarioReglaCalendario.MinutoFin = string.IsNullOrEmpty(this.HoraFinal) ? (int?)null : Convert.ToInt32(DateTime.ParseExact(this.HoraFinal, "HHmm", CultureInfo.InvariantCulture).TimeOfDay.TotalMinutes);
            }

            protected override void Validar()
            {
            }

            #endregion Metodos Sobreescritos

            /// <summary>
            /// Besides returning the rule's local ID, this sets IDHorarioReglaCalendario as a side
            /// effect, or resets it to null. The update path depends on that, so this must run
            /// first on the same instance.
            /// </summary>
            public int? ExisteObjetoEnDestino()
            {
                if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracion && m.Objeto == IDObjetoAMigrar.ToString()))
                {
                    if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracionHorario && m.Objeto == IDObjetoAMigrar.ToString()))
                    {
                        // Takes the schedule's local ID from its own mapping, which shares the
                        // rule's Objeto key.
                        IDHorarioReglaCalendario = _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracionHorario && m.Objeto == IDObjetoAMigrar.ToString()).IDQualeto;
                    }
                    else
                    {
                        IDHorarioReglaCalendario = null;
                    }

                    return _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracion && m.Objeto == IDObjetoAMigrar.ToString()).IDQualeto;
                }

                return null;
            }
        }
		#endregion ObjetoMigrableReglaCalendario

		#region ObjetoMigrablePerfilAccesos
		public partial class ObjetoMigrablePerfilAccesos : ObjetoMigrable
		{
			#region Properties
			public int? IDPerfilAccesos { get; set; }
			public DatosTESAPerfilQualeto DatosTESAPerfilQualeto { get; set; }
			/// <summary>
			/// No initializer, so the list stays null until it is assigned.
			/// </summary>
			public List<HorarioPerfilAcceso> UsuariosPerfilAccesos { get; set; }
			/// <summary>
			/// Each related entity is held next to its own nullable ID, and these auto-properties
			/// do not keep the pair in sync.
			/// </summary>
			public ACC_Perfil_Recurso RecursoAccesos { get; set; }
			public int? IDRecursoAcceso { get; set; }
			public ACC_Persona PersonaAccesos { get; set; }
			public int? IDPersonaAcceso { get; set; }

            #endregion Properties
        }
        #endregion ObjetoMigrablePerfilAccesos
    }
}
