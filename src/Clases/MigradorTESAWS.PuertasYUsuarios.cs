/*
 * Reads the lock system's wireless doors into Qualeto door resources and removes migrated doors
 * that the lock system no longer lists. It also builds lock users from Qualeto workers, pushes
 * them through the shared save step, and deletes lock users whose person has dropped out.
 * MIG_Migracion rows link each Qualeto ID (IDQualeto) to a lock ID, which is stored as text in
 * Objeto. Every web-service method first checks _Autenticated. On any failure it sets
 * _Autenticated to false and rethrows with a wrapper, so later calls in the same run throw the "no
 * connection" exception instead. The door list from LeerPuertasTESAWS feeds both the save and
 * delete steps for doors. The user list from LeerUsuariosTESAWS is passed to the read, save and
 * delete steps for users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PGNucleo.Clases.Patrones;
using Servicio_Migracion.Migrador;
using Servicio_Tesa.UsersWebService;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
        #region Catálogos

        /// <summary>
        /// Resource type given to doors read from the lock. LeerUsuariosQualeTo reads cards as
        /// resources of TipoRecursoTarjeta.
        /// </summary>
        private const int TipoRecursoPuerta = 1;
        private const int TipoRecursoTarjeta = 2;
        private const int TipoEstadoRecursoActivo = 1;

        #endregion

        #region Puertas

        /// <summary>
        /// Las puertas wireless de TESA, cada una como un recurso puerta activo de Qualeto cuyo
        /// nombre y descripción son el nombre de la puerta y cuyo número de serie es su ID.
        /// </summary>
        private List<ObjetoMigrable> LeerPuertasTESAWS()
        {
            List<ObjetoMigrable> puertas = new List<ObjetoMigrable>();
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new DoorsWebService.DoorsWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}DoorsWebService";
                        // This service reports failure through errorCode rather than a result
                        // type, so errorCode is what gets checked below.
                        var op = tesa.doorGetAll(NombreAccesoWS, PasswordAccesoWS);
                        // An error result comes back with no doors. Reading it as an empty list
                        // would make EliminarPuertasTESAWS remove every migrated door.
                        if (op.errorCode != null)
                        {
                            _Autenticated = false;
                            throw new Exception($"***** ERROR EN LA CONEXIÓN CON EL WEB SERVICE DE TESA: {op.errorCode} *****");
                        }
                        // A null door array with no error code counts as zero doors, and
                        // EliminarPuertasTESAWS would then remove every migrated door.
                        foreach (var puerta in op.wirelessDoor ?? new DoorsWebService.wirelessDoor[0])
                        {
                            // IDPuertaTESA is what EliminarPuertasTESAWS matches against the
                            // migration rows. The door ID also goes into NSerie as text.
                            puertas.Add(new ObjetoMigrablePuerta()
                            {
                                IDPuertaTESA = puerta.doorId,
                                ObjetoAMigrar = new BD.REC_Recurso()
                                {
                                    Nombre = puerta.doorName,
                                    Descripcion = puerta.doorName,
                                    NSerie = puerta.doorId.ToString(),
                                    IDTipoRecurso = TipoRecursoPuerta,
                                    IDTipoEstadoRecurso = TipoEstadoRecursoActivo
                                }
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This also catches the exception thrown above for errorCode, which ends up as
                    // the InnerException of the wrapper.
                    _Autenticated = false;
                    throw new Exception("Error leyendo los datos de 'Puertas' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
            // Reached only on success, so the logged count is the number of doors actually read.
            EnviarEventoLog($"{puertas.Count} Puertas leídas desde el Web Service de TESA.");
            return puertas;
        }

        private void ValidarYGuardarPuertasTESAWS(List<ObjetoMigrable> puertas, bool modoPrueba)
        {
            // The door's own existence check and the log labels for new and updated doors are
            // handed to the shared ValidarYGuardarObjetosTESAWS.
            ValidarYGuardarObjetosTESAWS(puertas, p => ((ObjetoMigrablePuerta)p).ExisteObjetoEnDestino(),
                "Puertas guardadas", "Puertas actualizadas", modoPrueba);
        }

        /// <summary>
        /// Quita de Qualeto el recurso y la fila de migración de cada puerta migrada cuya puerta
        /// de TESA ya no está en la lista.
        /// </summary>
        private void EliminarPuertasTESAWS(List<ObjetoMigrable> puertas, bool modoPrueba)
        {
            // These are strings because Objeto holds the lock ID as text. For example, with doors
            // 3 and 7 listed, a row whose Objeto is "12" is selected for removal.
            var idPuertasTESA = puertas.Select(p => ((ObjetoMigrablePuerta)p).IDPuertaTESA.ToString()).ToList();
            // The first ToList brings the rows into memory, so the Contains against the local ID
            // list runs in memory rather than in SQL.
            var migracionesQuitadas = _DC.MIG_Migracions.Where(m => m.Tabla == ObjetoMigrablePuerta.NombreTablaMigracion).ToList()
                .Where(m => !idPuertasTESA.Contains(m.Objeto)).ToList();
            foreach (var migracion in migracionesQuitadas)
            {
                if (!modoPrueba)
                {
                    // If the resource was already deleted, only the migration row is removed.
                    var recurso = _DC.REC_Recursos.FirstOrDefault(r => r.ID == migracion.IDQualeto);
                    if (recurso != null)
                        _DC.REC_Recursos.DeleteOnSubmit(recurso);
                    _DC.MIG_Migracions.DeleteOnSubmit(migracion);
                    // Changes are submitted once per door, so each door is committed on its own.
                    // There is no try here, and a failure leaves earlier doors deleted.
                    _DC.SubmitChanges();
                }
            }
            // In test mode nothing is deleted, and this is the number of doors that would be
            // removed.
            EnviarEventoLog($"{migracionesQuitadas.Count} Puertas eliminadas de la BBDD de Qualeto.");
        }

        #endregion

        #region Usuarios

        private List<userInfo> LeerUsuariosTESAWS()
        {
            List<userInfo> usuarios;
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new UsersWebService.UsersWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}UsersWebService";
                        var op = tesa.usersGetAll(NombreAccesoWS, PasswordAccesoWS);
                        // A non-OK result throws, and the catch below wraps it, so the errorCode
                        // reaches the log only as the InnerException message.
                        if (op.type != operationResultType.OK)
                        {
                            _Autenticated = false;
                            throw new Exception($"***** ERROR EN LA CONEXIÓN CON EL WEB SERVICE DE TESA: {op.errorCode} *****");
                        }
                        // A null user array with an OK result is read as zero users.
                        usuarios = (op.userData ?? new userInfo[0]).ToList();
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error leyendo los datos de 'Usuarios' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
            EnviarEventoLog($"{usuarios.Count} Usuarios leídos desde el Web Service de TESA.");
            return usuarios;
        }

        /// <summary>
        /// Las personas de Qualeto que toman parte en la migración: las que son trabajadores.
        /// </summary>
        private static IQueryable<BD.PAC_Persona> PersonasQualeTo()
        {
            // The join keeps only persons that have a TRA_Trabajador row with the same ID. The
            // query is returned unexecuted, so each caller runs it again.
            return from p in _DC.PAC_Personas
                   join t in _DC.TRA_Trabajadors on p.ID equals t.ID
                   select p;
        }

        /// <summary>
        /// Cada trabajador (todos, o los de idUsuariosQualeto) como el usuario que recibe TESA: su
        /// nombre completo, su ID como identificador externo, el código de su tarjeta, su PIN y
        /// sus fechas de alta y baja como validez. Un trabajador cuyo usuario migrado ya tiene
        /// esos mismos datos en TESA se salta, salvo que se fuerce su migración.
        /// </summary>
        private List<ObjetoMigrable> LeerUsuariosQualeTo(List<int> idUsuariosQualeto, List<userInfo> usuariosTESA, bool forzarMigracionUsuario)
        {
            List<ObjetoMigrable> usuarios = new List<ObjetoMigrable>();
            var personas = PersonasQualeTo();
            // A null list means every worker, while an empty list matches none.
            if (idUsuariosQualeto != null)
                personas = personas.Where(p => idUsuariosQualeto.Contains(p.ID));
            // Cards are loaded once and ordered by ID, so a person with several cards gets the
            // card with the lowest ID.
            var tarjetas = _DC.REC_Recursos.Where(r => r.IDTipoRecurso == TipoRecursoTarjeta && r.IDPersona != null).OrderBy(r => r.ID).ToList();
            // Loaded once and then searched in memory for each person below.
            var migraciones = _DC.MIG_Migracions.Where(m => m.Tabla == ObjetoMigrableUsuario.NombreTablaMigracion).ToList();

            foreach (var persona in personas.ToList())
            {
                // Blank name parts are dropped before joining with single spaces. For example,
                // "Ana", null and "Ruiz" give "Ana Ruiz".
                var usuario = new userInfo()
                {
                    userName = string.Join(" ", new[] { persona.Nombre, persona.Apellido1, persona.Apellido2 }.Where(n => !string.IsNullOrWhiteSpace(n))),
                    externalId = persona.ID.ToString(),
                    cardId = tarjetas.FirstOrDefault(t => t.IDPersona == persona.ID)?.NSerie,
                    pin = persona.PIN,
                    dateActivation = persona.FechaAlta ?? default(DateTime),
                    dateActivationSpecified = persona.FechaAlta.HasValue,
                    dateExpiration = persona.FechaBaja ?? default(DateTime),
                    dateExpirationSpecified = persona.FechaBaja.HasValue
                };

                // This finds the lock user that a migration row ties to this person. A person with
                // no row gets null here and is always added to the list.
                var usuarioTESA = usuariosTESA.FirstOrDefault(u => migraciones.Any(m => m.IDQualeto == persona.ID && m.Objeto == u.userId.ToString()));
                // A worker is skipped only when not forced, already linked, and every compared
                // field is equal.
                if (!forzarMigracionUsuario && usuarioTESA != null && TienenLosMismosDatos(usuario, usuarioTESA))
                    continue;

                usuarios.Add(new ObjetoMigrableUsuario() { IDUsuarioQualeTo = persona.ID, ObjetoAMigrar = usuario });
            }
            EnviarEventoLog($"{usuarios.Count} Usuarios para migrar leídos de la BBDD de Qualeto.");
            return usuarios;
        }

        private static bool TienenLosMismosDatos(userInfo usuario, userInfo usuarioTESA)
        {
            // Plain string equality is used, so null and an empty string count as different and
            // such a user is resent. A date's value is compared only when it is specified on both
            // sides.
            return usuario.userName == usuarioTESA.userName
                && usuario.externalId == usuarioTESA.externalId
                && usuario.cardId == usuarioTESA.cardId
                && usuario.pin == usuarioTESA.pin
                && usuario.dateActivationSpecified == usuarioTESA.dateActivationSpecified
                && (!usuario.dateActivationSpecified || usuario.dateActivation == usuarioTESA.dateActivation)
                && usuario.dateExpirationSpecified == usuarioTESA.dateExpirationSpecified
                && (!usuario.dateExpirationSpecified || usuario.dateExpiration == usuarioTESA.dateExpiration);
        }

        private void ValidarYGuardarUsuariosQualeTo(List<ObjetoMigrable> usuarios, List<userInfo> usuariosTESA, bool modoPrueba)
        {
            // Existence is judged against the lock user list read at the start, not against a new
            // query.
            ValidarYGuardarObjetosTESAWS(usuarios, u => ((ObjetoMigrableUsuario)u).ExisteObjetoEnDestino(usuariosTESA),
                "Usuarios guardados", "Usuarios actualizados", modoPrueba, "el Web Service de TESA");
        }

        /// <summary>
        /// Borra de TESA los usuarios migrados cuya persona ya no toma parte en la migración (ya
        /// no existe o ya no es trabajador), y quita sus filas de migración.
        /// </summary>
        private void EliminarUsuariosQualeTo(List<userInfo> usuariosTESA, bool modoPrueba)
        {
            int numUsuariosEliminados = 0;
            // Current worker IDs. Any user migration row whose IDQualeto is not among them is
            // removed below.
            var idPersonas = PersonasQualeTo().Select(p => p.ID).ToList();
            var migracionesQuitadas = _DC.MIG_Migracions.Where(m => m.Tabla == ObjetoMigrableUsuario.NombreTablaMigracion).ToList()
                .Where(m => !idPersonas.Contains(m.IDQualeto)).ToList();
            // The queries above run before this check, so an unauthenticated run throws even when
            // there is nothing to remove.
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new UsersWebService.UsersWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}UsersWebService";
                        foreach (var migracion in migracionesQuitadas)
                        {
                            // A lock user already deleted on the lock side only leaves its
                            // migration row to remove.
                            bool existeEnTESA = usuariosTESA.Any(u => u.userId.ToString() == migracion.Objeto);
                            if (!modoPrueba)
                            {
                                if (existeEnTESA)
                                {
                                    // int.Parse throws on a non-numeric Objeto, and the catch
                                    // below wraps that error like any web-service failure.
                                    var op = tesa.userDelete(NombreAccesoWS, PasswordAccesoWS, int.Parse(migracion.Objeto), true);
                                    if (op.type != operationResultType.OK)
                                        throw new Exception($"***** ERROR BORRANDO EL USUARIO {migracion.Objeto} EN EL WEB SERVICE DE TESA: {op.errorCode} *****");
                                }
                                // The row is deleted only after the lock delete succeeds, and it
                                // is committed per user. A failure partway through keeps the
                                // deletions already made.
                                _DC.MIG_Migracions.DeleteOnSubmit(migracion);
                                _DC.SubmitChanges();
                            }
                            // Only users that still existed in the lock are counted, in test mode
                            // as well.
                            if (existeEnTESA)
                                numUsuariosEliminados++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error eliminando 'Usuarios' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
            EnviarEventoLog($"{numUsuariosEliminados} Usuarios eliminados del Web Service de TESA.");
        }

        /// <summary>
        /// Da de alta el usuario en TESA y devuelve el ID que TESA le ha dado, leído por su
        /// identificador externo (el ID del usuario en Qualeto).
        /// </summary>
        public static int InsertarUsuariosTESAWS(userInfo usuario, int idUsuarioQualeto)
        {
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new UsersWebService.UsersWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}UsersWebService";
                        // userAdd returns no new ID here, so the user is looked up afterwards by
                        // external ID. This depends on usuario.externalId equalling
                        // idUsuarioQualeto, as set by LeerUsuariosQualeTo.
                        var op = tesa.userAdd(NombreAccesoWS, PasswordAccesoWS, usuario);
                        if (op.type != operationResultType.OK)
                            throw new Exception($"***** ERROR DANDO DE ALTA EL USUARIO EN EL WEB SERVICE DE TESA: {op.errorCode} *****");

                        var nuevo = tesa.userGetByExternalId(NombreAccesoWS, PasswordAccesoWS, userType.USER_STANDARD, true, new[] { idUsuarioQualeto.ToString() });
                        if (nuevo.type != operationResultType.OK || nuevo.userData == null || nuevo.userData.Length == 0)
                            throw new Exception($"***** NO SE ENCUENTRA EN EL WEB SERVICE DE TESA EL USUARIO DADO DE ALTA: {nuevo.errorCode} *****");
                        // If several users share the external ID, the first one returned is taken.
                        return nuevo.userData.First().userId;
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception($"Error insertando el usuario con ID '{idUsuarioQualeto}' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
        }

        /// <summary>
        /// Overwrites lock user idUsuarioTESA with the given data. A non-OK result or any other
        /// failure sets _Autenticated to false and throws a wrapped exception.
        /// </summary>
        public static void ModificarUsuariosTESAWS(int idUsuarioTESA, userInfo usuario)
        {
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new UsersWebService.UsersWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}UsersWebService";
                        var op = tesa.userModify(NombreAccesoWS, PasswordAccesoWS, idUsuarioTESA, true, usuario);
                        if (op.type != operationResultType.OK)
                            throw new Exception($"***** ERROR MODIFICANDO EL USUARIO EN EL WEB SERVICE DE TESA: {op.errorCode} *****");
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception($"Error modificando el usuario con ID '{idUsuarioTESA}' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
        }

        #endregion
    }
}
