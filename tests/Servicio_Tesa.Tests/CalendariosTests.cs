using System;
using System.Linq;
using System.Reflection;
using Servicio_Tesa.Clases;
using Servicio_Tesa.LockingPlanWebService;
using Xunit;

namespace Servicio_Tesa.Tests
{
    /// <summary>
    /// Horarios semanales y calendarios de accesos: de la plataforma a los horarios y planes de cierre de TESA.
    /// </summary>
    public class CalendariosTests
    {
        const string Operador = @"""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ]";

        // Calendario 1 "Oficinas centrales": de lunes a viernes de 8:00 a 15:00.
        const string CalendarioOficinas = @"
            INSERT INTO PAC_Calendario (ID, Nombre) VALUES (1, 'Oficinas centrales');
            INSERT INTO PAC_TipoDia (ID, Nombre, Lunes, Martes, Miercoles, Jueves, Viernes) VALUES (1, 'Laborable', true, true, true, true, true);
            INSERT INTO PAC_ReglaCalendario (ID, IDCalendario, Orden, IDTipoDia) VALUES (1, 1, 1, 1);
            INSERT INTO PAC_HorarioReglaCalendario (IDReglaCalendario, MinutoInicio, MinutoFin) VALUES (1, 480, 900);";

        [Fact]
        public void Paso5_HorarioYPlanesDeCierre_SeEnvianSeCorrigenYSeRetiran_YUnaSegundaPasadaNoEnviaNada()
        {
            // TESA ya tiene el horario 1 (ajeno) y dos planes del usuario 3: la puerta 7 con otro horario
            // y la puerta 8, que la plataforma ya no le concede.
            using (var entorno = new Entorno("{" + Operador + @",
                ""puertas"": [ { ""doorId"": 7, ""doorName"": ""Garaje"" }, { ""doorId"": 8, ""doorName"": ""Archivo"" } ],
                ""usuarios"": [ { ""userId"": 3, ""userName"": ""Eva Ruiz"", ""externalId"": ""1"" } ],
                ""horarios"": [ { ""id"": 1, ""name"": ""Ajeno"" } ],
                ""planesCierre"": [ { ""userId"": 3, ""doorId"": 7, ""canOpen"": true, ""timezoneCode"": 1 },
                                    { ""userId"": 3, ""doorId"": 8, ""canOpen"": true, ""timezoneCode"": 1 } ] }"))
            {
                Entorno.Ejecutar(CalendarioOficinas + @"
                    INSERT INTO PAC_Persona (ID, Nombre) VALUES (1, 'Eva');
                    INSERT INTO REC_Recurso (ID, IDTipoRecurso, IDTipoEstadoRecurso, Nombre) VALUES (1, 1, 1, 'Garaje'), (2, 1, 1, 'Archivo');
                    INSERT INTO MIG_Migracion (Tabla, Objeto, IDQualeto, Migrado) VALUES
                        ('TESA_Puerta', '7', 1, true), ('TESA_Puerta', '8', 2, true), ('TESA_Trabajador', '3', 1, true);
                    INSERT INTO ACC_Perfil (ID, Nombre) VALUES (1, 'Garaje');
                    INSERT INTO ACC_Perfil_Recurso (IDPerfil, IDRecurso, IDCalendario) VALUES (1, 1, 1);
                    INSERT INTO ACC_Persona (IDPersona, IDPerfil) VALUES (1, 1);");

                Paso5(entorno);

                var horario = HorariosTESA(entorno).Single(h => h.id == 2);
                Assert.Equal("Oficinas_2", horario.name);
                var franja = Assert.Single(horario.timesAndDaysOption);
                Assert.Equal(("0800", "1500"), (franja.timeStart, franja.timeEnd));
                Assert.True(franja.days.monday && franja.days.tuesday && franja.days.wednesday && franja.days.thursday && franja.days.friday);
                Assert.False(franja.days.saturday || franja.days.sunday);
                var plan = Assert.Single(PlanesTESA(entorno));
                Assert.Equal((3, 7, true, 2), (plan.userId, plan.doorId, plan.canOpen, plan.timezoneCode));

                entorno.Log.Clear();
                Paso5(entorno);

                Assert.Equal(2, HorariosTESA(entorno).Single(h => h.name == "Oficinas_2").id);
                Assert.Contains("0 Calendarios de Accesos guardados en TESA.", entorno.Log);
                Assert.Contains("0 Calendarios de Accesos actualizados en TESA.", entorno.Log);
                Assert.Contains("0 Calendarios de Accesos eliminados en TESA.", entorno.Log);
            }
        }

        [Fact]
        public void ExisteObjetoEnDestino_PlanificaLaSemana_NeverAlwaysOPersonalizado_ConDiasEspeciales()
        {
            using (var entorno = new Entorno("{" + Operador + "}"))
            {
                // 2: todos los días de 0:00 a 24:00. 3: solo el día especial incluido de dentro de 2 días.
                // 4: todos los días de 8:00 a 15:00 menos el día especial excluido de dentro de 3 días.
                Entorno.Ejecutar(@"
                    INSERT INTO PAC_Calendario (ID, Nombre) VALUES (1, 'Nunca'), (2, 'Siempre'), (3, 'Incluido'), (4, 'Excluido');
                    INSERT INTO PAC_TipoDia (ID, Nombre, FechaInicio, FechaFin, IncluirAñO, Lunes, Martes, Miercoles, Jueves, Viernes, Sabado, Domingo) VALUES
                        (2, 'Todos', null, null, false, true, true, true, true, true, true, true),
                        (3, 'Especial', current_date + 2, current_date + 2, true, false, false, false, false, false, false, false),
                        (4, 'Cierre', current_date + 3, current_date + 3, true, false, false, false, false, false, false, false);
                    INSERT INTO PAC_ReglaCalendario (ID, IDCalendario, Orden, IDTipoDia) VALUES (2, 2, 1, 2), (3, 3, 1, 3), (4, 4, 1, 2), (5, 4, 2, 4);
                    INSERT INTO PAC_HorarioReglaCalendario (IDReglaCalendario, MinutoInicio, MinutoFin) VALUES (2, null, null), (3, 480, 900), (4, 480, 900);");

                Assert.Equal(0, Planificar(1).ExisteObjetoEnDestino());
                Assert.Equal(15, Planificar(2).ExisteObjetoEnDestino());

                var incluido = Planificar(3);
                Assert.Null(incluido.ExisteObjetoEnDestino());
                Assert.Equal(new[] { DateTime.Today.AddDays(2).DayOfWeek }, DiasPlaneados(incluido));

                var excluido = Planificar(4);
                Assert.Null(excluido.ExisteObjetoEnDestino());
                Assert.Equal(6, DiasPlaneados(excluido).Length);
                Assert.DoesNotContain(DateTime.Today.AddDays(3).DayOfWeek, DiasPlaneados(excluido));
            }
        }

        [Fact]
        public void InsertarTimetableTipoPersonalizable_CortaElNombreA8o7CaracteresYAñadeElId()
        {
            using (var entorno = new Entorno("{" + Operador + "}"))
            {
                Entorno.Ejecutar(CalendarioOficinas);

                foreach (int id in new[] { 5, 12 })
                {
                    var horario = Planificar(1);
                    horario.ExisteObjetoEnDestino();
                    horario.InsertarTimetableTipoPersonalizable(id, false);
                }

                Assert.Equal(new[] { "Oficinas_5", "Oficina_12" }, HorariosTESA(entorno).OrderBy(h => h.id).Select(h => h.name));
            }
        }

        /// <summary>El paso 5 de ProcesoMigracion, en su orden.</summary>
        static void Paso5(Entorno entorno)
        {
            var usuariosTESA = new UsersWebService.UsersWebService { Url = MigradorTESAWS.CadenaConexionWS + "UsersWebService" }
                .usersGetAll("admin", "admin").userData.ToList();
            Llamar(entorno, "EliminarHorariosSemanalesQualeTo", false);
            var horarios = Llamar(entorno, "LeerHorariosSemanalesQualeTo");
            Llamar(entorno, "ValidarYGuardarHorariosSemanalesQualeTo", horarios, false);
            var calendariosTESA = Llamar(entorno, "LeerCalendariosTESAWS", new object[] { null });
            var calendarios = Llamar(entorno, "LeerCalendariosQualeTo", null, calendariosTESA, usuariosTESA, false);
            Llamar(entorno, "ValidarYGuardarCalendariosQualeTo", calendarios, calendariosTESA, false);
            Llamar(entorno, "EliminarCalendariosTESAWS", calendariosTESA, false);
        }

        static object Llamar(Entorno entorno, string metodo, params object[] parametros) =>
            typeof(MigradorTESAWS).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entorno.Migrador, parametros);

        /// <summary>El horario semanal de un calendario como lo prepara LeerHorariosSemanalesQualeTo.</summary>
        static MigradorTESAWS.ObjetoMigrableHorarioSemanal Planificar(int idCalendario)
        {
            var horario = new MigradorTESAWS.ObjetoMigrableHorarioSemanal
            {
                IDHorarioSemanalQualeTo = idCalendario,
                ObjetoAMigrar = new timetableInfo { idSpecified = true }
            };
            horario.CalcularDiasHorarioSemanalPlaneado();
            return horario;
        }

        static DayOfWeek[] DiasPlaneados(MigradorTESAWS.ObjetoMigrableHorarioSemanal horario) =>
            horario.HorarioSemanalPlaneado.Where(d => d.Value).Select(d => d.Key.FechaDia.DayOfWeek).OrderBy(d => d).ToArray();

        static LockingPlanWebService.LockingPlanWebService Servicio(Entorno entorno) =>
            new LockingPlanWebService.LockingPlanWebService { Url = MigradorTESAWS.CadenaConexionWS + "LockingPlanWebService" };

        static timetableInfo[] HorariosTESA(Entorno entorno) =>
            Servicio(entorno).timetableGet("admin", "admin", null).timetableData ?? new timetableInfo[0];

        static lockingPlanInfo[] PlanesTESA(Entorno entorno) =>
            Servicio(entorno).lockingPlanGet("admin", "admin", null, null).lockingPlanData ?? new lockingPlanInfo[0];
    }
}
