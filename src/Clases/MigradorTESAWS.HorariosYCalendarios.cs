using System;
using System.Collections.Generic;
using System.Linq;
using PGNucleo.Clases.Patrones;
using Servicio_Migracion.Migrador;
using Servicio_Tesa.LockingPlanWebService;
using Servicio_Tesa.UsersWebService;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
        #region Campos

        /// <summary>
        /// Horario de TESA que tenía cada calendario de QualeTo (IDQualeto -> id de TESA) antes de
        /// que EliminarHorariosSemanalesQualeTo vaciara su tabla de migración. Un calendario
        /// personalizable vuelve a usar su horario, así que sus planes de cierre no cambian.
        /// </summary>
        private Dictionary<int, int> _HorariosSemanalesAnteriores = new Dictionary<int, int>();

        /// <summary>
        /// El forzarMigracionUsuario de la última LeerCalendariosQualeTo: con él se envían también
        /// los planes de cierre que no tienen cambios.
        /// </summary>
        private bool _ForzarMigracionCalendarios;

        #endregion

        #region Horarios semanales

        /// <summary>
        /// Vacía la tabla de migración de los horarios semanales para reconstruirla, y recuerda el
        /// horario de TESA de cada calendario. En modo prueba no borra nada.
        /// </summary>
        private void EliminarHorariosSemanalesQualeTo(bool modoPrueba)
        {
            List<BD.MIG_Migracion> horarios = _DC.MIG_Migracions.Where(m => m.Tabla == ObjetoMigrableHorarioSemanal.NombreTablaMigracion).ToList();
            _HorariosSemanalesAnteriores = horarios.GroupBy(m => m.IDQualeto).ToDictionary(g => g.Key, g => int.Parse(g.First().Objeto));

            if (!modoPrueba)
            {
                foreach (BD.MIG_Migracion m in horarios)
                {
                    _DC.MIG_Migracions.DeleteOnSubmit(m);
                }
                _DC.SubmitChanges();
            }
            EnviarEventoLog($"{horarios.Count} Horarios Semanales quitados de la tabla de migración para reconstruirlos.");
        }

        /// <summary>
        /// Un ObjetoMigrableHorarioSemanal por calendario de QualeTo, con sus días planeados
        /// preparados. El id del timetableInfo se decide al guardarlo.
        /// </summary>
        private List<ObjetoMigrable> LeerHorariosSemanalesQualeTo()
        {
            List<ObjetoMigrable> horarios = new List<ObjetoMigrable>();
            foreach (BD.PAC_Calendario calendario in _DC.PAC_Calendarios.OrderBy(c => c.ID).ToList())
            {
                ObjetoMigrableHorarioSemanal horario = new ObjetoMigrableHorarioSemanal()
                {
                    IDHorarioSemanalQualeTo = calendario.ID,
                    ObjetoAMigrar = new timetableInfo() { idSpecified = true, name = calendario.Nombre }
                };
                horario.CalcularDiasHorarioSemanalPlaneado();
                horarios.Add(horario);
            }
            EnviarEventoLog($"{horarios.Count} Horarios Semanales leídos de la BBDD de Qualeto.");
            return horarios;
        }

        /// <summary>
        /// Los calendarios "Never" y "Always" se apuntan a los horarios fijos 0 y 15 de TESA. Cada
        /// uno de los demás se envía a TESA con su horario anterior o, si no lo tenía, con un id
        /// libre: ni 0 ni 15, ni uno que ya tenga TESA, ni uno dado en esta pasada.
        /// </summary>
        private void ValidarYGuardarHorariosSemanalesQualeTo(List<ObjetoMigrable> horarios, bool modoPrueba)
        {
            List<int> idsTESA = LeerHorariosTESAWS().Select(t => t.id).ToList();
            HashSet<int> idsAsignados = new HashSet<int>();
            int numHorariosFijos = 0;
            int numHorariosGuardados = 0;

            foreach (ObjetoMigrableHorarioSemanal horario in horarios)
            {
                int? idFijo = horario.ExisteObjetoEnDestino();
                if (idFijo != null)
                {
                    if (!modoPrueba)
                        horario.InsertarTimetableTipoNeverOrAlways(idFijo.Value);
                    numHorariosFijos++;
                }
                else
                {
                    int id;
                    if (!_HorariosSemanalesAnteriores.TryGetValue(horario.IDHorarioSemanalQualeTo, out id)
                        || id == 0 || id == 15 || idsAsignados.Contains(id))
                    {
                        id = 1;
                        while (id == 15 || idsTESA.Contains(id) || idsAsignados.Contains(id))
                            id++;
                    }
                    idsAsignados.Add(id);

                    if (!modoPrueba)
                        horario.InsertarTimetableTipoPersonalizable(id, modoPrueba);
                    numHorariosGuardados++;
                }
            }
            EnviarEventoLog($"{numHorariosFijos} Horarios Semanales apuntados a los horarios fijos de TESA (Never/Always).");
            EnviarEventoLog($"{numHorariosGuardados} Horarios Semanales guardados en TESA.");
        }

        /// <summary>
        /// Los horarios (timetables) que hay en TESA.
        /// </summary>
        private List<timetableInfo> LeerHorariosTESAWS()
        {
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new LockingPlanWebService.LockingPlanWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}LockingPlanWebService";
                        var op = tesa.timetableGet(NombreAccesoWS, PasswordAccesoWS, null);
                        if (op.type != LockingPlanWebService.resultType.OK)
                            throw new Exception("***** ERROR EN LA CONEXIÓN CON EL WEB SERVICE DE TESA *****");
                        return (op.timetableData ?? new timetableInfo[0]).ToList();
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error leyendo los datos de 'Horarios Semanales' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
        }

        /// <summary>
        /// Guarda el horario en TESA (timetableModify); un resultado que no es OK lanza una excepción.
        /// </summary>
        public static void ModificarHorariosSemanalesQualeTo(timetableInfo horario)
        {
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new LockingPlanWebService.LockingPlanWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}LockingPlanWebService";
                        var op = tesa.timetableModify(NombreAccesoWS, PasswordAccesoWS, horario);
                        if (op.type != LockingPlanWebService.resultType.OK)
                            throw new Exception($"***** ERROR {op.errorType} guardando el horario {horario.id} en el Web Service de TESA *****");
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error guardando los datos de 'Horarios Semanales' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
        }

        #endregion

        #region Calendarios de accesos

        /// <summary>
        /// Un acceso que concede la plataforma (una persona a una puerta, con un calendario) y lo
        /// que le corresponde en TESA: null donde no hay fila de migración.
        /// </summary>
        private class PermisoQualeTo
        {
            public int IDPersona { get; set; }
            public int IDRecurso { get; set; }
            public int? IDCalendario { get; set; }
            public int? IDUsuarioTESA { get; set; }
            public int? IDPuertaTESA { get; set; }
            public int? IDHorarioTESA { get; set; }
        }

        /// <summary>
        /// Los planes de cierre de TESA de esos usuarios (de todos con null).
        /// </summary>
        private List<lockingPlanInfo> LeerCalendariosTESAWS(List<int> idUsuariosTESA)
        {
            List<lockingPlanInfo> calendarios = new List<lockingPlanInfo>();
            // Una lista vacía no pide nada: a TESA le llegaría como "todos los usuarios".
            if (idUsuariosTESA != null && idUsuariosTESA.Count == 0)
                return calendarios;

            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new LockingPlanWebService.LockingPlanWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}LockingPlanWebService";
                        var op = tesa.lockingPlanGet(NombreAccesoWS, PasswordAccesoWS, idUsuariosTESA?.ToArray(), null);
                        if (op.type != LockingPlanWebService.resultType.OK)
                            throw new Exception("***** ERROR EN LA CONEXIÓN CON EL WEB SERVICE DE TESA *****");
                        if (op.lockingPlanData != null)
                            calendarios.AddRange(op.lockingPlanData);
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error leyendo los datos de 'Calendarios de Accesos' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
            EnviarEventoLog($"{calendarios.Count} Calendarios de Accesos leídos desde el Web Service de TESA.");
            return calendarios;
        }

        /// <summary>
        /// Los accesos vigentes de la plataforma: por cada persona con perfil de accesos
        /// (ACC_Persona -> ACC_Perfil -> ACC_Perfil_Recurso) cuya vigencia no ha terminado, uno
        /// por puerta del perfil. El calendario es el de la puerta en el perfil o, si no tiene, el
        /// del perfil; -2 (siempre abierto) es el horario fijo 15 de TESA. Usuario, puerta y
        /// horario de TESA salen de las tablas de migración.
        /// </summary>
        private List<PermisoQualeTo> LeerPermisosQualeTo()
        {
            DateTime hoy = DateTime.Today;
            var accesos = (from pe in _DC.ACC_Personas
                           join pf in _DC.ACC_Perfils on pe.IDPerfil equals pf.ID
                           join pr in _DC.ACC_Perfil_Recursos on pf.ID equals pr.IDPerfil
                           where pe.FechaFin == null || pe.FechaFin >= hoy
                           select new { pe.IDPersona, pr.IDRecurso, IDCalendario = pr.IDCalendario ?? pf.IDCalendario }).ToList();

            Dictionary<int, int> usuarios = LeerTablaMigracion(ObjetoMigrableUsuario.NombreTablaMigracion);
            Dictionary<int, int> puertas = LeerTablaMigracion(ObjetoMigrablePuerta.NombreTablaMigracion);
            Dictionary<int, int> horarios = LeerTablaMigracion(ObjetoMigrableHorarioSemanal.NombreTablaMigracion);
            horarios[-2] = 15;

            int? EnTESA(Dictionary<int, int> tabla, int? idQualeto) =>
                idQualeto != null && tabla.ContainsKey(idQualeto.Value) ? tabla[idQualeto.Value] : (int?)null;

            return accesos.Select(a => new PermisoQualeTo()
            {
                IDPersona = a.IDPersona,
                IDRecurso = a.IDRecurso,
                IDCalendario = a.IDCalendario,
                IDUsuarioTESA = EnTESA(usuarios, a.IDPersona),
                IDPuertaTESA = EnTESA(puertas, a.IDRecurso),
                IDHorarioTESA = EnTESA(horarios, a.IDCalendario)
            }).ToList();
        }

        /// <summary>
        /// IDQualeto -> id de TESA (Objeto) de las filas de una tabla de migración.
        /// </summary>
        private static Dictionary<int, int> LeerTablaMigracion(string tabla)
        {
            return _DC.MIG_Migracions.Where(m => m.Tabla == tabla).ToList()
                .GroupBy(m => m.IDQualeto).ToDictionary(g => g.Key, g => int.Parse(g.First().Objeto));
        }

        /// <summary>
        /// Un ObjetoMigrableCalendario por persona (todas con null, si no esas) y puerta que
        /// concede la plataforma, sobre el plan de cierre que le corresponde en TESA. El usuario
        /// de TESA es el que esta migración creó para la persona o, si no hay, el que la lleva
        /// como identificador externo. Los accesos sin usuario, puerta u horario en TESA no se
        /// migran y se cuentan en el log.
        /// </summary>
        private List<ObjetoMigrable> LeerCalendariosQualeTo(List<int> idUsuariosQualeto, List<lockingPlanInfo> calendariosTESA, List<userInfo> usuariosTESA, bool forzarMigracionUsuario)
        {
            _ForzarMigracionCalendarios = forzarMigracionUsuario;
            List<ObjetoMigrable> calendarios = new List<ObjetoMigrable>();
            int numAccesosSinTESA = 0;

            foreach (PermisoQualeTo permiso in LeerPermisosQualeTo().Where(p => idUsuariosQualeto == null || idUsuariosQualeto.Contains(p.IDPersona)))
            {
                userInfo usuario = permiso.IDUsuarioTESA != null
                    ? usuariosTESA.FirstOrDefault(u => u.userId == permiso.IDUsuarioTESA)
                    : usuariosTESA.FirstOrDefault(u => u.externalId == permiso.IDPersona.ToString());
                int? idUsuarioTESA = permiso.IDUsuarioTESA ?? usuario?.userId;
                if (idUsuarioTESA == null || permiso.IDPuertaTESA == null || permiso.IDHorarioTESA == null)
                {
                    numAccesosSinTESA++;
                    continue;
                }

                // Sin userName, ObjetoMigrableCalendario busca el usuario en TESA por su id (un
                // usuario creado en esta migración aún no está en usuariosTESA).
                calendarios.Add(new ObjetoMigrableCalendario()
                {
                    IDUsuarioTesa = idUsuarioTESA.Value,
                    IDUsuarioQualeTo = permiso.IDPersona,
                    IDPuertaQualeTo = permiso.IDRecurso,
                    IDHorarioSemanalQualeTo = permiso.IDCalendario.Value,
                    ObjetoAMigrar = new lockingPlanInfo()
                    {
                        userId = idUsuarioTESA.Value,
                        userIdSpecified = true,
                        userName = usuario?.userName,
                        doorId = permiso.IDPuertaTESA.Value,
                        doorIdSpecified = true,
                        canOpen = true,
                        canOpenSpecified = true,
                        timezoneCode = permiso.IDHorarioTESA.Value,
                        timezoneCodeSpecified = true
                    }
                });
            }
            if (numAccesosSinTESA > 0)
                EnviarEventoLog($"{numAccesosSinTESA} accesos de la plataforma no se migran: su persona, su puerta o su calendario no están en TESA.");
            EnviarEventoLog($"{calendarios.Count} Calendarios de Accesos leídos de la BBDD de Qualeto.");
            return calendarios;
        }

        /// <summary>
        /// Envía a TESA cada plan de cierre nuevo o con cambios (todos si se fuerza la migración).
        /// </summary>
        private void ValidarYGuardarCalendariosQualeTo(List<ObjetoMigrable> calendarios, List<lockingPlanInfo> calendariosTESA, bool modoPrueba)
        {
            int numCalendariosGuardados = 0;
            int numCalendariosActualizados = 0;
            foreach (ObjetoMigrableCalendario calendario in calendarios)
            {
                bool existe = calendario.ExisteObjetoEnDestino(calendariosTESA);
                lockingPlanInfo destino = calendario.GetObjetoDestino();
                lockingPlanInfo existente = calendariosTESA.FirstOrDefault(ct => ct.userId == destino.userId && ct.doorId == destino.doorId);
                if (existe && !_ForzarMigracionCalendarios && !calendario.TieneCambios(existente))
                    continue;

                if (!modoPrueba)
                    calendario.ModificarCalendario();
                if (existe)
                    numCalendariosActualizados++;
                else
                    numCalendariosGuardados++;
            }
            EnviarEventoLog($"{numCalendariosGuardados} Calendarios de Accesos guardados en TESA.");
            EnviarEventoLog($"{numCalendariosActualizados} Calendarios de Accesos actualizados en TESA.");
        }

        /// <summary>
        /// Retira (canOpen false) los planes de cierre de TESA de los usuarios que creó esta
        /// migración cuando la plataforma ya no les concede ese acceso.
        /// </summary>
        private void EliminarCalendariosTESAWS(List<lockingPlanInfo> calendariosTESA, bool modoPrueba)
        {
            HashSet<string> usuariosMigrados = new HashSet<string>(
                _DC.MIG_Migracions.Where(m => m.Tabla == ObjetoMigrableUsuario.NombreTablaMigracion).Select(m => m.Objeto).ToList());
            HashSet<string> concedidos = new HashSet<string>(LeerPermisosQualeTo()
                .Where(p => p.IDUsuarioTESA != null && p.IDPuertaTESA != null && p.IDHorarioTESA != null)
                .Select(p => p.IDUsuarioTESA + "||" + p.IDPuertaTESA));

            int numCalendariosEliminados = 0;
            foreach (lockingPlanInfo calendario in calendariosTESA.Where(c => c.canOpen
                && usuariosMigrados.Contains(c.userId.ToString()) && !concedidos.Contains(c.userId + "||" + c.doorId)))
            {
                if (!modoPrueba)
                {
                    ModificarCalendariosTESAWS(new lockingPlanInfo()
                    {
                        userId = calendario.userId,
                        userIdSpecified = true,
                        doorId = calendario.doorId,
                        doorIdSpecified = true,
                        canOpen = false,
                        canOpenSpecified = true
                    });
                }
                numCalendariosEliminados++;
            }
            EnviarEventoLog($"{numCalendariosEliminados} Calendarios de Accesos eliminados en TESA.");
        }

        /// <summary>
        /// Guarda el plan de cierre en TESA (lockingPlanModify; con canOpen false TESA lo quita).
        /// Un resultado que no es OK lanza una excepción.
        /// </summary>
        public static void ModificarCalendariosTESAWS(lockingPlanInfo calendario)
        {
            if (_Autenticated)
            {
                try
                {
                    EvitarErrorSSL();
                    using (var tesa = new LockingPlanWebService.LockingPlanWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}LockingPlanWebService";
                        var op = tesa.lockingPlanModify(NombreAccesoWS, PasswordAccesoWS,
                            calendario.userId, calendario.userIdSpecified, calendario.doorId, calendario.doorIdSpecified,
                            calendario.canOpen, calendario.canOpenSpecified, calendario.timezoneCode, calendario.timezoneCodeSpecified,
                            calendario.privacyOverride, calendario.privacyOverrideSpecified);
                        if (op.type != LockingPlanWebService.resultType.OK)
                            throw new Exception($"***** ERROR {op.errorType} guardando el plan de cierre del usuario {calendario.userId} en la puerta {calendario.doorId} en el Web Service de TESA *****");
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error guardando los datos de 'Calendarios de Accesos' en el Web Service de TESA", ex);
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
