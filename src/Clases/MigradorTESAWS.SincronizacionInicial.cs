using System;
using System.Collections.Generic;
using System.Linq;
using BD;
using PGNucleo.Clases.Patrones;
using Servicio_Migracion.Migrador;
using Servicio_Tesa.LockingPlanWebService;
using Servicio_Tesa.UsersWebService;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
        #region Sincronización inicial: usuarios, grupos y tarjetas

        /// <summary>
        /// Lee los usuarios de TESA como ObjetoMigrableUsuarioTESA (la persona, su grupo y los valores
        /// de los campos personalizados) y, tras cada uno, su tarjeta como ObjetoMigrableTarjetaMiFare,
        /// todo en una misma lista.
        /// </summary>
        private List<ObjetoMigrable> LeerUsuariosGruposYTarjetasTESAWSSincronizacion()
        {
            List<ObjetoMigrable> usuariosYTarjetas = new List<ObjetoMigrable>();
            foreach (userInfo usuario in LeerUsuariosTESAWS())
            {
                usuariosYTarjetas.Add(new ObjetoMigrableUsuarioTESA
                {
                    ObjetoAMigrar = new PAC_Persona
                    {
                        Nombre = usuario.userName, IDTipoDocumento = 1, PIN = usuario.pin,
                        FechaAlta = usuario.dateActivationSpecified ? (DateTime?)usuario.dateActivation : null,
                        FechaBaja = usuario.dateExpirationSpecified ? (DateTime?)usuario.dateExpiration : null
                    },
                    ContextoBD = _DC,
                    IDUsuario = usuario.userId,
                    IdentificadorGrupo = usuario.groupName,
                    IDExternoOriginal = usuario.externalId,
                    CampoGrupoTESA = usuario.groupName,
                    CampoPINTESA = usuario.pin,
                    CampoData1 = usuario.data1,
                    CampoData2 = usuario.data2,
                    CampoData3 = usuario.data3,
                    CampoData4 = usuario.data4,
                    CampoPuedeAbrirPuertasBloqueadas = usuario.canOpenBlocked,
                    CampoDiscapacitado = usuario.disabledPerson,
                    CampoRegistraAperturasEnLaTarjeta = usuario.registerOpeningsOnCard,
                    CampoNoAbreSiNoPuedeGuardarMasAperturas = usuario.noOpenIfMemoryFull,
                    CampoModificaSuPropioPlanDeCierre = usuario.canModifyOwnLockingPlan,
                    CampoActualizarTarjetasCada = usuario.updateCardPeriodically,
                    CampoActualizarTarjetasCadaUnidades = usuario.updateCardUnits
                });

                // La tarjeta lleva el ID del usuario de TESA, con el que se encuentra su persona.
                if (!string.IsNullOrEmpty(usuario.cardId))
                    usuariosYTarjetas.Add(ConstruirObjetoMigrableTarjetaMiFare(usuario.cardId, usuario.userId));
            }
            EnviarEventoLog($"{usuariosYTarjetas.Count(u => u is ObjetoMigrableUsuarioTESA)} Usuarios y {usuariosYTarjetas.Count(t => t is ObjetoMigrableTarjetaMiFare)} Tarjetas MiFare para sincronizar leídos desde el Web Service de TESA.");
            return usuariosYTarjetas;
        }

        /// <summary>
        /// Guarda primero los grupos de los usuarios que aún no existen (un TRA_GrupoTrabajador con su
        /// PGT_Perfil) y después da de alta o actualiza cada persona, encontrada por el ID del usuario
        /// de TESA en la tabla de migración.
        /// </summary>
        private void ValidarYGuardarUsuariosTESAWS(List<ObjetoMigrable> usuarios, bool modoPrueba)
        {
            var grupos = usuarios.Select(u => ((ObjetoMigrableUsuarioTESA)u).IdentificadorGrupo)
                .Where(g => !string.IsNullOrEmpty(g)).Distinct()
                .Where(g => !_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrableGrupoUsuarioTESA.NombreTablaMigracion && m.Objeto == g)).ToList();
            foreach (string grupo in grupos)
            {
                if (modoPrueba)
                    continue;
                var perfil = new PGT_Perfil { Nombre = grupo };
                _DC.PGT_Perfils.InsertOnSubmit(perfil);
                _DC.SubmitChanges();
                new ObjetoMigrableGrupoUsuarioTESA
                {
                    IdentificadorGrupoTrabajador = grupo,
                    ObjetoAMigrar = new TRA_GrupoTrabajador { Nombre = grupo, IDPerfil = perfil.ID },
                    ContextoBD = _DC
                }.NuevoObjetoEnDestino();
            }
            EnviarEventoLog($"{grupos.Count} Grupos guardados en la BBDD de Qualeto.");

            ValidarYGuardarObjetosTESAWS(usuarios, u =>
            {
                string idUsuarioTESA = ((ObjetoMigrableUsuarioTESA)u).IDUsuario.ToString();
                return _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == idUsuarioTESA)?.IDQualeto;
            }, "Usuarios guardados", "Usuarios actualizados", modoPrueba);
        }

        /// <summary>
        /// La tarjeta MiFare codigoMiFare como recurso de tipo Tarjeta, activo. idPersona es el ID del
        /// usuario de TESA: la tarjeta se enlaza a la persona que la migración guardó para él.
        /// </summary>
        private ObjetoMigrableTarjetaMiFare ConstruirObjetoMigrableTarjetaMiFare(string codigoMiFare, int idPersona)
        {
            return new ObjetoMigrableTarjetaMiFare
            {
                CodigoMifare = codigoMiFare,
                IDPersona = idPersona,
                ObjetoAMigrar = new REC_Recurso
                {
                    IDTipoRecurso = TipoRecursoTarjeta,
                    IDTipoEstadoRecurso = TipoEstadoRecursoActivo,
                    NSerie = codigoMiFare,
                    Nombre = codigoMiFare
                }
            };
        }

        private void ValidarYGuardarTarjetasMiFareTESAWS(List<ObjetoMigrable> tarjetas, bool modoPrueba)
        {
            ValidarYGuardarObjetosTESAWS(tarjetas, t => ((ObjetoMigrableTarjetaMiFare)t).ExisteObjetoEnDestino(),
                "Tarjetas MiFare guardadas", "Tarjetas MiFare actualizadas", modoPrueba);
        }

        #endregion

        #region Sincronización inicial: horarios semanales

        /// <summary>
        /// Lee los horarios semanales de TESA: cada uno es un calendario de accesos con una regla por
        /// franja horaria; cada combinación de días distinta de las franjas es un tipo de día.
        /// </summary>
        private List<ObjetoMigrable> LeerHorariosSemanalesTESAWS()
        {
            List<ObjetoMigrable> horariosSemanales = new List<ObjetoMigrable>();
            List<ObjetoMigrable> tiposDias = new List<ObjetoMigrable>();
            // 0 ("Never") y 15 ("Always") son horarios fijos de TESA, no calendarios: los
            // perfiles de accesos pasan el 15 a -2 (horario abierto) y no leen el 0.
            foreach (timetableInfo horario in LeerHorariosTESAWS().Where(h => h.id != 0 && h.id != 15))
            {
                horariosSemanales.Add(new ObjetoMigrableCalendarioAccesos
                {
                    IDCalendarioAccesosTESA = horario.id,
                    ObjetoAMigrar = new PAC_Calendario { Nombre = horario.name, Descripcion = horario.name }
                });

                timeRangeWeekDays[] franjas = horario.timesAndDaysOption ?? new timeRangeWeekDays[0];
                for (int indice = 0; indice < franjas.Length; indice++)
                {
                    weekDays dias = franjas[indice].days;
                    if (!ObjetoMigrableTipoDia.ExisteTipoDia(dias, tiposDias))
                    {
                        tiposDias.Add(new ObjetoMigrableTipoDia
                        {
                            IDCalendarioAccesosTESA = horario.id,
                            Indice = indice,
                            ObjetoAMigrar = new PAC_TipoDia
                            {
                                Nombre = "TESA " + string.Concat(dias.monday ? "L" : "-", dias.tuesday ? "M" : "-", dias.wednesday ? "X" : "-",
                                    dias.thursday ? "J" : "-", dias.friday ? "V" : "-", dias.saturday ? "S" : "-", dias.sunday ? "D" : "-"),
                                Lunes = dias.monday,
                                Martes = dias.tuesday,
                                Miercoles = dias.wednesday,
                                Jueves = dias.thursday,
                                Viernes = dias.friday,
                                Sabado = dias.saturday,
                                Domingo = dias.sunday
                            }
                        });
                    }

                    horariosSemanales.Add(new ObjetoMigrableReglaCalendario
                    {
                        IDCalendarioAccesosTESA = horario.id,
                        Indice = indice,
                        TipoDia = dias,
                        HoraComienzo = franjas[indice].timeStart,
                        // "2400" (fin del día) no es una hora "HHmm": sin hora final la franja llega a las 24:00.
                        HoraFinal = franjas[indice].timeEnd == "2400" ? null : franjas[indice].timeEnd,
                        ObjetoAMigrar = new PAC_ReglaCalendario()
                    });
                }
            }
            horariosSemanales.AddRange(tiposDias);
            EnviarEventoLog($"{horariosSemanales.Count(h => h is ObjetoMigrableCalendarioAccesos)} Horarios Semanales para sincronizar leídos desde el Web Service de TESA.");
            return horariosSemanales;
        }

        private void ValidarYGuardarCalendariosAccesos(List<ObjetoMigrable> calendarios, bool modoPrueba)
        {
            ValidarYGuardarObjetosTESAWS(calendarios, c => ((ObjetoMigrableCalendarioAccesos)c).ExisteObjetoEnDestino(),
                "Calendarios de Accesos guardados", "Calendarios de Accesos actualizados", modoPrueba);
        }

        private void ValidarYGuardarTiposDias(List<ObjetoMigrable> tiposDias, bool modoPrueba)
        {
            ValidarYGuardarObjetosTESAWS(tiposDias, td => ((ObjetoMigrableTipoDia)td).ExisteObjetoEnDestino(),
                "Tipos de Día guardados", "Tipos de Día actualizados", modoPrueba);
        }

        /// <summary>
        /// Las reglas se guardan después de sus calendarios y tipos de día, que buscan en la BBDD.
        /// </summary>
        private void ValidarYGuardarReglasCalendarios(List<ObjetoMigrable> reglas, bool modoPrueba)
        {
            ValidarYGuardarObjetosTESAWS(reglas, r => ((ObjetoMigrableReglaCalendario)r).ExisteObjetoEnDestino(),
                "Reglas de Calendario guardadas", "Reglas de Calendario actualizadas", modoPrueba);
        }

        #endregion

        /// <summary>
        /// Modifica en destino cada objeto que existeEnDestino encuentra y crea los demás (en modo
        /// prueba solo los cuenta) y envía al log las dos cuentas, con el destino donde se guardan.
        /// </summary>
        private void ValidarYGuardarObjetosTESAWS(List<ObjetoMigrable> objetos, Func<ObjetoMigrable, int?> existeEnDestino,
            string textoGuardados, string textoActualizados, bool modoPrueba, string destino = "la BBDD de Qualeto")
        {
            int numGuardados = 0;
            int numActualizados = 0;
            foreach (var om in objetos)
            {
                int? id = existeEnDestino(om);
                if (id != null)
                {
                    if (!modoPrueba)
                        om.ModificarObjetoEnDestino(id.Value);
                    numActualizados++;
                }
                else
                {
                    if (!modoPrueba)
                        om.NuevoObjetoEnDestino();
                    numGuardados++;
                }
            }
            EnviarEventoLog($"{numGuardados} {textoGuardados} en {destino}.");
            EnviarEventoLog($"{numActualizados} {textoActualizados} en {destino}.");
        }
    }
}
