using System;
using System.Collections.Generic;
using System.Linq;
using PGNucleo.Clases.Patrones;
using Servicio_Migracion.Migrador;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
        #region Aperturas

        /// <summary>
        /// Reads the lock's opening events after the last one migrated. The door and the user of
        /// each event are resolved through their MIG_Migracion rows; an event whose door or user
        /// has no row keeps a null platform ID, and NuevoObjetoEnDestino leaves it out.
        /// </summary>
        private List<ObjetoMigrable> LeerAperturasTESAWS()
        {
            List<ObjetoMigrable> aperturas = new List<ObjetoMigrable>();
            if (_Autenticated)
            {
                try
                {
                    LeerUltimaMigracion(out int fromId, out bool fromIdSpecified, ObjetoMigrableApertura.NombreTablaMigracion);

                    EvitarErrorSSL();
                    using (var tesa = new EventsWS.EventsWebService())
                    {
                        tesa.Url = $"{CadenaConexionWS}EventsWebService";
                        var op = tesa.openingsGetAll(NombreAccesoWS, PasswordAccesoWS, fromId, fromIdSpecified);
                        if (op.type != EventsWS.resultType.OK)
                        {
                            _Autenticated = false;
                            throw new Exception("***** ERROR EN LA CONEXIÓN CON EL WEB SERVICE DE TESA *****");
                        }
                        // The array comes back null when there are no new events.
                        foreach (var evento in op.openingData ?? new EventsWS.openingInfo[0])
                        {
                            aperturas.Add(ConstruirObjetoMigrableApertura(evento));
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Autenticated = false;
                    throw new Exception("Error leyendo los datos de 'Aperturas' en el Web Service de TESA", ex);
                }
            }
            else
            {
                throw new Exception("No se ha establecido conexión con el Web Service de TESA");
            }
            EnviarEventoLog($"{aperturas.Count} Aperturas leídas desde el Web Service de TESA.");
            return aperturas;
        }

        private ObjetoMigrableApertura ConstruirObjetoMigrableApertura(EventsWS.openingInfo evento)
        {
            var apertura = new AperturaTESA()
            {
                ID = evento.eventId,
                TipoEvento = (int)evento.eventType,
                FechaEvento = evento.eventDate,
                IDPuerta = evento.doorId,
                IDUsuario = evento.userIdSpecified ? evento.userId : (int?)null,
                CodigoMifare = evento.cardId,
                NombreUsuario = evento.userName
            };

            string idPuertaTESA = evento.doorId.ToString();
            apertura.IDPuertaQualeTo = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == ObjetoMigrablePuerta.NombreTablaMigracion && m.Objeto == idPuertaTESA)?.IDQualeto;
            if (apertura.IDPuertaQualeTo.HasValue)
            {
                int idRecurso = apertura.IDPuertaQualeTo.Value;
                apertura.ExisteRecursoPuerta = _DC.REC_Recursos.Any(r => r.ID == idRecurso);
            }

            if (apertura.IDUsuario.HasValue)
            {
                string idUsuarioTESA = apertura.IDUsuario.ToString();
                apertura.IDUsuarioQualeto = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == ObjetoMigrableUsuario.NombreTablaMigracion && m.Objeto == idUsuarioTESA)?.IDQualeto;
                if (apertura.IDUsuarioQualeto.HasValue)
                {
                    int idPersona = apertura.IDUsuarioQualeto.Value;
                    apertura.ExisteUsuario = _DC.PAC_Personas.Any(p => p.ID == idPersona);
                }
            }

            return new ObjetoMigrableApertura()
            {
                IDAperturaTESA = evento.eventId,
                ObjetoAMigrar = apertura
            };
        }

        /// <summary>
        /// Records each opening not yet recorded as an ACC_Acceso, raises the opening events and
        /// keeps the last event ID read, so the next run asks only for later events. An opening
        /// left out (unknown door, user or event type) is logged by NuevoObjetoEnDestino and is
        /// not read again. Test mode records nothing, raises nothing and keeps the last ID as it
        /// was.
        /// </summary>
        private void ValidarYGuardarAperturasTESAWS(List<ObjetoMigrable> aperturas, bool modoPrueba)
        {
            int numAperturasGuardadas = 0;
            int numAperturasNoMigradas = 0;
            List<ObjetoMigrable> aperturasNuevas = new List<ObjetoMigrable>();
            foreach (ObjetoMigrableApertura om in aperturas)
            {
                if (om.ExisteObjetoEnDestino() != null)
                    continue;
                aperturasNuevas.Add(om);
                if (!modoPrueba)
                {
                    if (om.NuevoObjetoEnDestino() != -1)
                        numAperturasGuardadas++;
                    else
                        numAperturasNoMigradas++;
                }
            }
            EnviarEventoLog($"{numAperturasGuardadas} Aperturas guardadas en la BBDD de Qualeto.");
            EnviarEventoLog($"{numAperturasNoMigradas} Aperturas no migradas (puerta, usuario o tipo de apertura desconocidos).");

            if (!modoPrueba)
            {
                EnviarEventosApertura(aperturasNuevas);
                if (aperturas.Count > 0)
                    GuardarUltimaMigracion(aperturas.Max(a => ((ObjetoMigrableApertura)a).IDAperturaTESA).ToString(), ObjetoMigrableApertura.NombreTablaMigracion);
            }
        }

        /// <summary>
        /// Removes the openings' MIG_Migracion rows whose ACC_Acceso has been deleted on the
        /// platform. The accesses themselves are the platform's history and are never deleted.
        /// </summary>
        private void EliminarAperturasTESAWS(bool modoPrueba)
        {
            var aperturasSinAcceso = _DC.MIG_Migracions
                .Where(m => m.Tabla == ObjetoMigrableApertura.NombreTablaMigracion && !_DC.ACC_Accesos.Any(a => a.ID == m.IDQualeto))
                .ToList();
            if (!modoPrueba && aperturasSinAcceso.Count > 0)
            {
                foreach (var m in aperturasSinAcceso)
                {
                    _DC.MIG_Migracions.DeleteOnSubmit(m);
                }
                _DC.SubmitChanges();
            }
            EnviarEventoLog($"{aperturasSinAcceso.Count} Aperturas eliminadas de la tabla de migración por no existir su acceso en la BBDD de Qualeto.");
        }

        #endregion
    }
}
