/*
 * Migrates data between the lock system's web services and the platform database, with the
 * MIG_Migracion table as the link between the two ID spaces. Each MIG_Migracion row stores a table
 * name built as NombreMigracion plus a suffix, the source ID as a string in Objeto, and the
 * platform ID in IDQualeto. Door resources are copied as REC_Recurso rows. Door openings become
 * ACC_Acceso rows, but only when both the user and the door already have mappings. Platform users
 * are pushed into the lock system and then recorded, and lock-system users are saved as workers,
 * given their custom fields and linked to the profile of their group. Every step reads and writes
 * through the same data context, _DC.
 */
using System;
using BD;
using PGNucleo;
using PGNucleo.Clases;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using Servicio_Migracion.Migrador;
using Servicio_Migracion;
using PGNucleo.Clases.Patrones;


namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
        #region Métodos

        #region Clases internas

        /// <summary>
        /// Clase interna para migrar puertas
        /// </summary>
        public partial class ObjetoMigrablePuerta : ObjetoMigrable
        {
            /// <summary>
            /// Builds a fresh REC_Recurso and copies the fields of the source resource into it one
            /// by one. The type and the state are not copied as IDs. They are loaded as entities
            /// from the data context, so the destination row holds references to existing catalogue
            /// rows.
            /// </summary>
            protected override void GuardarComoObjetoDestino()
            {
                this.ObjetoDestino = new REC_Recurso();

                REC_Recurso ObjetoDestino = (BD.REC_Recurso)this.ObjetoDestino;
                REC_Recurso ObjetoAMigrar = (BD.REC_Recurso)this.ObjetoAMigrar;

                ObjetoDestino.ID = ObjetoAMigrar.ID;
                ObjetoDestino.IDRecursoPadre = ObjetoAMigrar.IDRecursoPadre;
                ObjetoDestino.NSerie = ObjetoAMigrar.NSerie;
                ObjetoDestino.Descripcion = ObjetoAMigrar.Descripcion;
                // First throws if no resource type has this ID, and the same holds for the state
                // lookup two lines below, so an unknown type or state stops the copy at that
                // point.
                ObjetoDestino.REC_TipoRecurso = _DC.REC_TipoRecursos.First(tr => tr.ID == ObjetoAMigrar.IDTipoRecurso);
                ObjetoDestino.IDPersona = ObjetoAMigrar.IDPersona;
                ObjetoDestino.REC_TipoEstadoRecurso = _DC.REC_TipoEstadoRecursos.First(ter => ter.ID == ObjetoAMigrar.IDTipoEstadoRecurso);
                ObjetoDestino.IDZona = ObjetoAMigrar.IDZona;
                ObjetoDestino.Configuracion = ObjetoAMigrar.Configuracion;
                ObjetoDestino.Observaciones = ObjetoAMigrar.Observaciones;
                ObjetoDestino.Nombre = ObjetoAMigrar.Nombre;
                ObjetoDestino.IDVehiculo = ObjetoAMigrar.IDVehiculo;
            }

            protected override void Validar()
            { }

            /// <summary>
            /// Returns the platform resource ID recorded for this door, or null when no migration
            /// row exists for it.
            /// </summary>
            public int? ExisteObjetoEnDestino()
            {
                // The lookup key is the pair of migration table name and the lock-system door ID
                // as a string. The stored IDQualeto is the platform resource ID.
                var Migracion = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == this.TablaMigracion && m.Objeto == IDPuertaTESA.ToString());

                if (Migracion != null)
                {
                    return Migracion.IDQualeto;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Migrador de Aperturas
        /// </summary>
        public class ObjetoMigrableApertura : ObjetoMigrable
        {
            #region Propiedades propias

            /// <summary>
            /// ID of the opening in the lock system. It is the Objeto key of this opening's
            /// migration row, both when that row is looked up and when it is written.
            /// </summary>
            public int IDAperturaTESA { get; set; }

            #endregion

            #region Propiedades heredadas

            /// <summary>
            /// The ID of the source opening, boxed as object, so the base class can handle migrable
            /// objects of any kind.
            /// </summary>
            public override object IDObjetoAMigrar => ((MigradorTESAWS.AperturaTESA)this.ObjetoAMigrar).ID;

            /// <summary>
            /// Instance and static forms return the same table name, so callers without an instance
            /// can still query the migration rows for openings.
            /// </summary>
            public override string TablaMigracion => MigradorTESAWS.NombreMigracion + "_Apertura";

            public static string NombreTablaMigracion => MigradorTESAWS.NombreMigracion + "_Apertura";

            #endregion

            #region Propiedades propias

            /// <summary>
            /// True only for INTERNAL_HANDLE. That event is also in the allowed list below, so
            /// DeterminarTipoEstadoAcceso maps it to Permitido.
            /// </summary>
            public static bool EsTipoAperturaInterna(EventsWS.eventType tipoEventoTESA)
            {
                return tipoEventoTESA == Servicio_Tesa.EventsWS.eventType.INTERNAL_HANDLE;
            }

            /// <summary>
            /// Maps a lock-system event to an access status. Seven events mean allowed and a list
            /// of denial events mean a plain denial. Out-of-time, cancelled, inactive or expired
            /// keys and disabled users each have their own status, and any other event throws.
            /// </summary>
            public static ACC_TipoEstadoAcceso.EnumTipoSistema DeterminarTipoEstadoAcceso(EventsWS.eventType tipoEventoTESA)
            {
                var DeniedEvents = new[]
                {
                    Servicio_Tesa.EventsWS.eventType.DENIAL_ANOTHER_USER_REQUIRED,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_ANTIPASSBACK,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_CABINET_IN_USE,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_CABINET_USER_ALREADY_LOCKED_ANOTHER,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_CANNOT_OPEN_BLOCKED,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_CARD_WITHDRAWN,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_CLOCK_STOPPED,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_COULD_NOT_ADD_USER,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_DOOR_EMERGENCY_CLOSE,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_GRANT_MISSING,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_KEYPAD_BLOCKED,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_KEY_DAMAGED,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_KEY_FORMAT_ERROR,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_KEY_NOT_AUTHORIZED,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_NO_PRIVACY_OVERRIDE,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_PIN_INVALID,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_THUMBTURN_DEACTIVATED,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_USER_WITHDRAWN,
                    Servicio_Tesa.EventsWS.eventType.DENIAL_VERY_LOW_BATTERIES
                };

                var AllowHandleEvents = new[]
                {
                    Servicio_Tesa.EventsWS.eventType.INTERNAL_HANDLE,
                    Servicio_Tesa.EventsWS.eventType.OPENING_ACCESS_GRANTED_CARDPIN,
                    Servicio_Tesa.EventsWS.eventType.OPENING_ACCESS_GRANTED_COMMONKEYPAD,
                    Servicio_Tesa.EventsWS.eventType.OPENING_ACCESS_GRANTED_NEWCARD,
                    Servicio_Tesa.EventsWS.eventType.OPENING_DOOR_OPEN_BY_PC_PP,
                    Servicio_Tesa.EventsWS.eventType.OPENING_ACCESS_GRANTED_DUALUSER,
                    Servicio_Tesa.EventsWS.eventType.OPENING_ACCESS_GRANTED_PIN_CARD
                };

                // The allowed list is checked first, then the general denial list, then each
                // specific denial. For example, DENIAL_KEY_EXPIRED is in neither list, so it falls
                // through to TarjetaCaducada.
                if (AllowHandleEvents.Contains(tipoEventoTESA))
                {
                    return ACC_TipoEstadoAcceso.EnumTipoSistema.Permitido;
                }
                else if (DeniedEvents.Contains(tipoEventoTESA))
                {
                    return ACC_TipoEstadoAcceso.EnumTipoSistema.Denegado;
                }
                else if (tipoEventoTESA == Servicio_Tesa.EventsWS.eventType.DENIAL_OUT_OF_TIME)
                {
                    return ACC_TipoEstadoAcceso.EnumTipoSistema.FueraHorario;
                } 
                else if (tipoEventoTESA == Servicio_Tesa.EventsWS.eventType.DENIAL_KEY_CANCELLED) {
                    return ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCancelada;
                }
                else if (tipoEventoTESA == Servicio_Tesa.EventsWS.eventType.DENIAL_KEY_NOT_ACTIVE)
                {
                    return ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaInactiva;
                }
                else if (tipoEventoTESA == Servicio_Tesa.EventsWS.eventType.DENIAL_KEY_EXPIRED)
                {
                    return ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCaducada;
                }
                else if (tipoEventoTESA == Servicio_Tesa.EventsWS.eventType.DENIAL_USER_NOT_ENABLED)
                {
                    return ACC_TipoEstadoAcceso.EnumTipoSistema.UsuarioInhabilitado;
                }
                else
                {
                    // The exception message is only the event's name. NuevoObjetoEnDestino catches
                    // it and puts that name into its log line.
                    throw new Exception(tipoEventoTESA.ToString());
                }
            }

            #endregion

            /// <summary>
            /// Openings that are already migrated are never changed. The ID is returned as it came
            /// in.
            /// </summary>
            public override int? ModificarObjetoEnDestino(int id)
            {
                return id;
            }

            /// <summary>
            /// Migrates one opening. It copies the opening with the user ID translated, checks that
            /// both the user and the door are mapped, classifies the event, inserts the access,
            /// then records the migration. It returns the new access ID, or -1 when the opening is
            /// skipped for any reason.
            /// </summary>
            public override int NuevoObjetoEnDestino()
            {
                // Guardamos el objeto de destino
                this.GuardarComoObjetoDestino();

                // Obtenemos el recurso (puerta) que se ha registrado en el sistema
                int? IDRecursoOrigen = ((MigradorTESAWS.AperturaTESA)this.ObjetoAMigrar).IDPuertaQualeTo;
                bool? ExisteRecursoOrigen = ((MigradorTESAWS.AperturaTESA)this.ObjetoAMigrar).ExisteRecursoPuerta;
                bool? ExisteUsuario = ((MigradorTESAWS.AperturaTESA)this.ObjetoAMigrar).ExisteUsuario;
                // Read from the destination copy, not the source. GuardarComoObjetoDestino has
                // already swapped the lock-system user ID for the platform ID, or for -1 when
                // there is no mapping.
                int IDUsuarioDestino = ((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).IDUsuario ?? -1;

                // Every condition must hold: a mapped user, user existence known and true, a
                // mapped door ID, and door existence known and true. If any fails, control moves
                // to the logging branches below.
                if (IDUsuarioDestino != -1 && ExisteUsuario != null && ExisteUsuario == true && IDRecursoOrigen != null && ExisteRecursoOrigen != null && ExisteRecursoOrigen == true)
                {
                   // This starting value never reaches the insert. The try block either replaces
                   // it or the method returns -1.
                   ACC_TipoEstadoAcceso.EnumTipoSistema cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.Denegado;
                    // Guardamos el acceso en Qualeto
                    bool Permitido = false;
                    try
                    {
                        // TipoEvento is cast to the web service's event enum. An event with no
                        // mapping throws here and is handled by the catch below.
                        cardStatusType = DeterminarTipoEstadoAcceso((EventsWS.eventType)((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).TipoEvento);
                        // In the end Permitido is true only for the Permitido status. Every other
                        // mapped status keeps its own value in cardStatusType, and that value
                        // becomes IDTipoEstado on the access row.
                        if (cardStatusType == ACC_TipoEstadoAcceso.EnumTipoSistema.Permitido)
                        {
                            Permitido = true;
                            cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.Permitido;
                        }
                        else if (cardStatusType == ACC_TipoEstadoAcceso.EnumTipoSistema.Denegado)
                        {
                            Permitido = false;
                            cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.Denegado;
                        }
                        else if (cardStatusType == ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCancelada)
                        {
                            Permitido = false;
                            cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCancelada;
                        }
                        else if (cardStatusType == ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaInactiva)
                        {
                            Permitido = false;
                            cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaInactiva;
                        }
                        else if (cardStatusType == ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCaducada)
                        {
                            Permitido = false;
                            cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.TarjetaCaducada;
                        }
                        else if (cardStatusType == ACC_TipoEstadoAcceso.EnumTipoSistema.UsuarioInhabilitado)
                        {
                            Permitido = false;
                            cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.UsuarioInhabilitado;
                        }
                        else if (cardStatusType == ACC_TipoEstadoAcceso.EnumTipoSistema.FueraHorario)
                        {
                            Permitido = false;
                            cardStatusType = ACC_TipoEstadoAcceso.EnumTipoSistema.FueraHorario;
                        }
                    }
                    catch (Exception Ex)
                    {
                        // Ex.Message carries the event name thrown by DeterminarTipoEstadoAcceso.
                        // The opening is logged and skipped, and nothing is written.
                        PGLog.LogInfo(string.Format("Tipo de apertura {0} desconocida para la apertura {1} en la puerta {2}",
                            Ex.Message, this.IDAperturaTESA, ((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).IDPuerta.ToString()));

                        return -1;
                    }

                    // This must run before the MIG_Migracion insert. InsertarAccesoQualeto writes
                    // the new access ID back into ObjetoDestino.ID, and that ID is what the
                    // migration record stores as IDQualeto.
                    InsertarAccesoQualeto(this.ObjetoDestino, IDRecursoOrigen.Value, Permitido, (byte)cardStatusType);

                    // Insertamos la apertura en la tabla de objetos migrados
                    _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion
                    {
                        IDQualeto = ((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).ID,
                        Objeto = this.IDAperturaTESA.ToString(),
                        Tabla = this.TablaMigracion,
                        Migrado = true
                    });

                    // Two submits are used. The access is saved inside InsertarAccesoQualeto and
                    // the migration record here. If this second submit fails, the access exists
                    // with no migration record, and a later run can insert it again.
                    _DC.SubmitChanges();

                    // By this point ID holds the new access ID, written back by
                    // InsertarAccesoQualeto, not the lock-system opening ID it was copied with.
                    return((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).ID;
                }
                else if (((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).IDUsuario == -1)
                {
                    // IDUsuario is -1 both when the source opening had no user and when that user
                    // had no platform mapping. The message shows the original lock-system user ID,
                    // or "ID NULO" when that is null.
                    PGLog.LogInfo(string.Format("Apertura no migrada: No se ha podido encontrar en Qualeto el usuario correspondiente al usuario TESA (ID:{0}) asociado a la apertura.",
                        ((MigradorTESAWS.AperturaTESA)this.ObjetoAMigrar).IDUsuario?.ToString() ?? "ID NULO"));
                }
                else if (ExisteUsuario != null && !ExisteUsuario.Value)
                {
                    PGLog.LogInfo(string.Format("Apertura no migrada: No se ha podido encontrar en Qualeto la persona correspondiente al usuario TESA (ID:{0}) asociado a la apertura.",
                        ((MigradorTESAWS.AperturaTESA)this.ObjetoAMigrar).IDUsuario?.ToString() ?? "ID NULO"));
                }
                else if (IDRecursoOrigen == null)
                {
                    // A null door ID means the door has no row in the migration table, so no
                    // resource exists to attach the access to.
                    PGLog.LogInfo(string.Format("Apertura no migrada: No se ha podido encontrar la puerta TESA en la tabla de objetos migrados (ID:{0}).",
                        ((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).IDPuerta));
                }
                else if (ExisteRecursoOrigen != null && !ExisteRecursoOrigen.Value)
                {
                    PGLog.LogInfo(string.Format("Apertura no migrada: No se ha podido encontrar en Qualeto el recurso correspondiente a la puerta TESA (ID:{0}) asociada a la apertura.",
                        ((MigradorTESAWS.AperturaTESA)this.ObjetoDestino).IDPuerta));
                }

                    // Every path that does not insert an access ends here. A log line is written
                    // only if one of the branches above matched.
                    return -1;
                }

            /// <summary>
            /// Builds a fresh AperturaTESA as the destination. Everything is copied as it is except
            /// IDUsuario, which is translated to the platform user ID.
            /// </summary>
            protected override void GuardarComoObjetoDestino()
            {
                this.ObjetoDestino = new MigradorTESAWS.AperturaTESA();

                MigradorTESAWS.AperturaTESA ObjetoDestino = (MigradorTESAWS.AperturaTESA)this.ObjetoDestino;
                MigradorTESAWS.AperturaTESA ObjetoAMigrar = (MigradorTESAWS.AperturaTESA)this.ObjetoAMigrar;

                ObjetoDestino.ID = ObjetoAMigrar.ID;
                ObjetoDestino.TipoEvento = ObjetoAMigrar.TipoEvento;
                ObjetoDestino.FechaEvento = ObjetoAMigrar.FechaEvento;
                ObjetoDestino.IDPuerta = ObjetoAMigrar.IDPuerta;
                ObjetoDestino.CodigoMifare = ObjetoAMigrar.CodigoMifare;
                // Source user 12 with platform ID 340 gives 340. Source user 12 with no platform
                // ID gives -1, and a null source user also gives -1, so later checks only need to
                // test for -1.
                ObjetoDestino.IDUsuario = ObjetoAMigrar.IDUsuario != null ? (ObjetoAMigrar.IDUsuarioQualeto != null ? ObjetoAMigrar.IDUsuarioQualeto : -1) : -1;
                ObjetoDestino.NombreUsuario = ObjetoAMigrar.NombreUsuario;
               
            }

            protected override void Validar()
            { }

            /// <summary>
            /// Returns the platform access ID recorded for this opening, or null when it has not
            /// been migrated yet.
            /// </summary>
            public int? ExisteObjetoEnDestino()
            {
                return _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == this.TablaMigracion && m.Objeto == IDAperturaTESA.ToString())?.IDQualeto;
            }

            /// <summary>
            /// Builds the access row from the destination copy. IDPersona is the translated
            /// platform user ID, IDRecurso is the platform door ID, and the identification type is
            /// always card.
            /// </summary>
            private void InsertarAccesoQualeto(object ObjetoDestino, int IdPuertaQualeTo, bool Permitido, byte IDTipoEstado)
            {
                var NuevoAcceso = new ACC_Acceso
                {
                    Fecha = ((MigradorTESAWS.AperturaTESA)ObjetoDestino).FechaEvento,
                    Permitido = Permitido,
                    IDTipoEstado = IDTipoEstado,
                    IDTipoIdentificacion = (byte)ACC_TipoIdentificacion.EnumTipo.Tarjeta,
                    IDRecurso = IdPuertaQualeTo,
                    IDPersona = ((MigradorTESAWS.AperturaTESA)ObjetoDestino).IDUsuario,
                    Codigo = ((MigradorTESAWS.AperturaTESA)ObjetoDestino).CodigoMifare,
                   
            };

                // Insertamos y guardamos el acceso.
                _DC.ACC_Accesos.InsertOnSubmit(NuevoAcceso);
                // The submit must run before the next line. The identity ID of NuevoAcceso is
                // filled in only after the insert is saved, and the caller then records it in the
                // migration table.
                _DC.SubmitChanges();

                ((MigradorTESAWS.AperturaTESA)ObjetoDestino).ID = NuevoAcceso.ID;
            }
        }

        /// <summary>
        /// Pushes platform users into the lock system. Here ObjetoAMigrar is a lock-system userInfo
        /// and IDUsuarioQualeTo is the platform user it belongs to. Each migration row maps the
        /// lock-system userId in Objeto to that platform ID.
        /// </summary>
        public class ObjetoMigrableUsuario : ObjetoMigrable
        {
            #region Propiedades propias

            public int IDUsuarioQualeTo { get; set; }

            #endregion

            #region Propiedades heredadas

            /// <summary>
            /// The lock-system userId of the user being migrated.
            /// </summary>
            public override object IDObjetoAMigrar => ((UsersWebService.userInfo)this.ObjetoAMigrar).userId;

            /// <summary>
            /// The same "_Trabajador" table name that ObjetoMigrableUsuarioTESA uses, so both
            /// classes read and write the same set of migration rows.
            /// </summary>
            public override string TablaMigracion => NombreTablaMigracion;

            public static string NombreTablaMigracion => NombreMigracion + "_Trabajador";

            #endregion

            #region Métodos heredados

            /// <summary>
            /// Updates the existing lock-system user with this ID, then marks its migration row as
            /// migrated and points it at IDUsuarioQualeTo. Nothing is recorded if no row exists
            /// with this ID as Objeto.
            /// </summary>
            public override int? ModificarObjetoEnDestino(int id)
            {
                MigradorTESAWS.ModificarUsuariosTESAWS(id, ((UsersWebService.userInfo)this.ObjetoAMigrar));

                // Marcamos como migrado el usuario que hemos modificado en la tabla de objetos migrados.
                var usuarioMigrado = MigradorTESAWS._DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == this.TablaMigracion && m.Objeto == id.ToString());

                // The update is submitted only when a row was found. In either case the method
                // returns the ID it was given.
                if (usuarioMigrado != null)
                {
                    usuarioMigrado.Migrado = true;
                    usuarioMigrado.IDQualeto = IDUsuarioQualeTo;

                    MigradorTESAWS._DC.SubmitChanges();
                }

                return id;
            }

            /// <summary>
            /// InsertarUsuariosTESAWS creates the user in the lock system and returns its new
            /// userId. That value becomes the Objeto key of the migration row, and the method
            /// returns it.
            /// </summary>
            public override int NuevoObjetoEnDestino()
            {
                // Insertamos el usuario en la BDTESA
                var idUserTESA = MigradorTESAWS.InsertarUsuariosTESAWS((UsersWebService.userInfo)this.ObjetoAMigrar, this.IDUsuarioQualeTo);

                // Marcamos como migrado el usuario que hemos insertado en la tabla de objetos migrados.
                var UsuarioMigrado = MigradorTESAWS._DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == this.TablaMigracion && m.Objeto == idUserTESA.ToString());

                // The row is upserted. An existing row for this lock-system ID is updated in
                // place, otherwise a new row is inserted, so each userId ends with at most one row
                // written by this method.
                if (UsuarioMigrado != null)
                {
                    UsuarioMigrado.Migrado = true;
                    UsuarioMigrado.IDQualeto = IDUsuarioQualeTo;

                    MigradorTESAWS._DC.SubmitChanges();
                }
                else
                {
                    UsuarioMigrado = new MIG_Migracion
                    {
                        Objeto = idUserTESA.ToString(),
                        Tabla = this.TablaMigracion,
                        Migrado = true,
                        IDQualeto = IDUsuarioQualeTo
                    };

                    MigradorTESAWS._DC.MIG_Migracions.InsertOnSubmit(UsuarioMigrado);
                    MigradorTESAWS._DC.SubmitChanges();
                }

                return idUserTESA;
            }

            protected override void GuardarComoObjetoDestino()
            {
            }
            
            protected override void Validar()
            {
                
            }

            #endregion
            
            /// <summary>
            /// Reverse lookup: finds the migration row by platform user ID, then confirms that its
            /// lock-system ID is still among the users the lock system returned. For example, a row
            /// with Objeto "57" and IDQualeto 340 gives 57 only if the list holds userId 57,
            /// otherwise null. int.Parse throws if Objeto is not numeric.
            /// </summary>
            public int? ExisteObjetoEnDestino(List<UsersWebService.userInfo> usuariosTESA)
            {
                // Obtenemos el registro de la tabla de objetos migrados que proporciona el id del usuario de TESA.
                var usuarioMigrado = MigradorTESAWS._DC.MIG_Migracions
                    .FirstOrDefault(m => m.Tabla == NombreTablaMigracion && m.IDQualeto == this.IDUsuarioQualeTo);

                // Si el usuario existe en la tabla de migración y el id del usuario migrado existe en la bdTESA devolvemos
                if (usuarioMigrado != null && usuariosTESA.Any(u => u.userId.ToString() == usuarioMigrado.Objeto))
                {
                    // devolvemos el id del usuario migrado que previamente habrá sido insertado en la bdTESa.
                    return int.Parse(usuarioMigrado.Objeto);
                }
                else
                {
                    return null;
                }
            }
        }

        public partial class ObjetoMigrableUsuarioTESA :  ObjetoMigrableTrabajador
        {
            #region Propiedades propias

            public string IDExternoOriginal { get; set; }

            public string CampoGrupoTESA { get; set; }

            public string CampoPINTESA { get; set; }
            
            public string CampoData1 { get; set; }
            
            public string CampoData2 { get; set; }
            
            public string CampoData3 { get; set; }
            
            public string CampoData4 { get; set; }
            
            public bool CampoPuedeAbrirPuertasBloqueadas { get; set; }
            
            public bool CampoDiscapacitado { get; set; }
            
            public bool CampoRegistraAperturasEnLaTarjeta { get; set; }
            
            public bool CampoNoAbreSiNoPuedeGuardarMasAperturas { get; set; }
            
            public bool CampoModificaSuPropioPlanDeCierre { get; set; }
            
            public bool CampoActualizarTarjetasCada { get; set; }

            public string CampoActualizarTarjetasCadaUnidades { get; set; }


            #endregion

            #region Propiedades propias
           
            /// <summary>
            /// Migration key of the user's group in the lock system. When it is null,
            /// AsociarUsuarioGrupoTESA finds no group and links no profile.
            /// </summary>
            public string IdentificadorGrupo { get; set; }

            #endregion

            #region Propiedades heredadas

            /// <summary>
            /// Tells the base worker migration to copy the PIN as well.
            /// </summary>
            public override bool MigrarPINTrabajador => true;

            /// <summary>
            /// The worker table and the user table have different suffixes. AsociarUsuarioGrupoTESA
            /// looks up the user in the "_Usuario" table.
            /// </summary>
            public override string TablaMigracion => MigradorTESAWS.NombreMigracion + "_Trabajador";

            public static string NombreTablaMigracion => MigradorTESAWS.NombreMigracion + "_Trabajador";

            public override string TablaMigracionUsuario => MigradorTESAWS.NombreMigracion + "_Usuario";

            public static string NombreTablaMigracionUsuario => MigradorTESAWS.NombreMigracion + "_Usuario";

            #endregion

            #region Métodos heredados

            /// <summary>
            /// The base insert runs first, because the new ID it returns is needed for the custom
            /// fields. The group link runs after both, once the user is saved.
            /// </summary>
            public override int InsertarObjetoEnDestino()
            {
                int IDUsuarioNuevo = base.InsertarObjetoEnDestino();

                // Guardamos los campos personalizados.
                this.ActualizarCamposPersonalizados(IDUsuarioNuevo, true);
                // Any failure here is rethrown with the person's name and the group, so the insert
                // fails as a whole even though the base insert has already run.
                this.AsociarUsuarioGrupoTESA();

                return IDUsuarioNuevo;
            }

            /// <summary>
            /// The custom fields and the group link are applied only when the base update returns
            /// an ID. A null result is passed to the caller unchanged.
            /// </summary>
            public override int? ActualizarObjetoEnDestino(int id)
            {
                var IDUsuarioActualizado = base.ActualizarObjetoEnDestino(id);

                if (IDUsuarioActualizado != null)
                {
                    // Guardamos los campos personalizados.
                    this.ActualizarCamposPersonalizados(IDUsuarioActualizado.Value, false);
                    this.AsociarUsuarioGrupoTESA();
                }

                return IDUsuarioActualizado;
            }

            #endregion

            #region Métodos propios

            /// <summary>
            /// Runs the base copy first, then sets a fixed document type and copies the PIN. Both
            /// objects are treated as PAC_Persona.
            /// </summary>
            public void GuardarUsuarioTESAComoDestino()
            {
                this.GuardarComoObjetoDestino();

                var ObjetoDestino = (BD.PAC_Persona)this.ObjetoDestino;
                var ObjetoAMigrar = (BD.PAC_Persona)this.ObjetoAMigrar;

                ObjetoDestino.IDTipoDocumento = 1;
                ObjetoDestino.PIN = ObjetoAMigrar.PIN;
            }

            /// <summary>
            /// Gives the platform user the profile of their lock-system group. It finds the user's
            /// migration row, then the group's migration row, then the group's profile, and adds a
            /// user-profile link only if it is missing.
            /// </summary>
            private void AsociarUsuarioGrupoTESA()
            {
                try
                {
                    ObjetoMigrableGrupoUsuarioTESA grupoUsuarioTESA = new ObjetoMigrableGrupoUsuarioTESA();

                    // Matched on this.IDUsuario as a string in the "_Usuario" table. If no row is
                    // found, no link is made even when the group resolves.
                    var usuarioMigrado = MigradorTESAWS._DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == this.TablaMigracionUsuario && m.Objeto == this.IDUsuario.ToString());
                    MIG_Migracion grupoMigrado = null;

                    // Without a group identifier no lookup is made, and idPerfilQualeto stays
                    // null.
                    if (this.IdentificadorGrupo != null)
                    {
                        grupoMigrado = MigradorTESAWS._DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == grupoUsuarioTESA.TablaMigracion && m.Objeto == IdentificadorGrupo);
                    }

                    int? idPerfilQualeto = null;

                    // Si el usuario se creó (IDQualeto) y su grupo (IDQualeto) existe, miramos a que perfil pertenece el grupo y crearemos una asociación en el nuevo perfil.
                    if (grupoMigrado != null)
                    {
                        // Checked with Any before First, so a migration row that points at a
                        // worker group which no longer exists leaves the profile null instead of
                        // throwing.
                        if (MigradorTESAWS._DC.TRA_GrupoTrabajadors.Any(gt => gt.ID == grupoMigrado.IDQualeto))
                        {
                            idPerfilQualeto = MigradorTESAWS._DC.TRA_GrupoTrabajadors.First(gt => gt.ID == grupoMigrado.IDQualeto).IDPerfil;
                        }
                    }

                    // First throws if the mapped user or profile row is missing. The catch below
                    // wraps that error too.
                    if (usuarioMigrado != null && idPerfilQualeto != null)
                    {
                        var usuarioQualeto = MigradorTESAWS._DC.PGT_Usuarios.First(u => u.ID == usuarioMigrado.IDQualeto);
                        var perfilQualeto = MigradorTESAWS._DC.PGT_Perfils.First(p => p.ID == idPerfilQualeto.Value);

                        // The link is inserted only when it is not already present, so running
                        // this again for the same user and group adds nothing.
                        if (!MigradorTESAWS._DC.PGT_Usuario_Perfils.Any(up => up.IDUsuario == usuarioQualeto.ID && up.IDPerfil == perfilQualeto.ID))
                        {
                            var usuarioPerfil = new PGT_Usuario_Perfil
                            {
                                PGT_Usuario = usuarioQualeto,
                                PGT_Perfil = perfilQualeto
                            };

                            MigradorTESAWS._DC.PGT_Usuario_Perfils.InsertOnSubmit(usuarioPerfil);
                            MigradorTESAWS._DC.SubmitChanges();
                        }
                    }
                }
                catch (Exception Ex)
                {
                   
                        // The name is taken from the destination person, first name plus first
                        // surname, and the original exception is kept as the inner exception.
                        string NombreCompleto =  ((BD.PAC_Persona)this.ObjetoDestino).Nombre + " " + ((BD.PAC_Persona)this.ObjetoDestino).Apellido1;
                        throw new Exception(string.Format("*** ERROR *** --> No se ha establecido la relación entre Usuario ({0}) y Grupo/Perfil ({1}) de TESA",
                        NombreCompleto, this.IdentificadorGrupo), Ex);
                }
            }

            #endregion
        }

        #endregion
        #endregion
    }
}
