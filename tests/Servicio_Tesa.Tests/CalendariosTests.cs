using System;
using System.Collections.Generic;
using System.Linq;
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
        /// <summary>
        /// This JSON fragment is spliced into every dataset so the "admin"/"admin" credentials used
        /// by the helpers authenticate.
        /// </summary>
        const string Operador = @"""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ]";

        // Calendario 1 "Oficinas centrales": de lunes a viernes de 8:00 a 15:00.
        const string CalendarioOficinas = @"
            INSERT INTO PAC_Calendario (ID, Nombre) VALUES (1, 'Oficinas centrales');
            INSERT INTO PAC_TipoDia (ID, Nombre, Lunes, Martes, Miercoles, Jueves, Viernes) VALUES (1, 'Laborable', true, true, true, true, true);
            INSERT INTO PAC_ReglaCalendario (ID, IDCalendario, Orden, IDTipoDia) VALUES (1, 1, 1, 1);
            INSERT INTO PAC_HorarioReglaCalendario (IDReglaCalendario, MinutoInicio, MinutoFin) VALUES (1, 480, 900);";

        // TESA ya tiene el horario 1 (ajeno) y dos planes de Eva (usuario 3): la puerta 7 con otro horario
        // y la puerta 8, que la plataforma ya no le concede.
        const string DatosTESA = "{" + Operador + @",
            ""puertas"": [ { ""doorId"": 7, ""doorName"": ""Garaje"" }, { ""doorId"": 8, ""doorName"": ""Archivo"" } ],
            ""usuarios"": [ { ""userId"": 3, ""userName"": ""Eva Ruiz"", ""externalId"": ""1"" } ],
            ""horarios"": [ { ""id"": 1, ""name"": ""Ajeno"" } ],
            ""planesCierre"": [ { ""userId"": 3, ""doorId"": 7, ""canOpen"": true, ""timezoneCode"": 1 },
                                { ""userId"": 3, ""doorId"": 8, ""canOpen"": true, ""timezoneCode"": 1 } ] }";

        // En la plataforma, Eva (persona 1) entra al garaje con el horario de oficinas y Luis (persona 2,
        // aún sin usuario en TESA) al archivo siempre (-2). Puertas y Eva ya se migraron antes.
        const string DatosQualeTo = CalendarioOficinas + @"
            INSERT INTO PAC_Persona (ID, Nombre, Apellido1) VALUES (1, 'Eva', 'Ruiz'), (2, 'Luis', 'Perez');
            INSERT INTO TRA_Trabajador (ID) VALUES (1), (2);
            INSERT INTO REC_Recurso (ID, IDTipoRecurso, IDTipoEstadoRecurso, NSerie, Nombre, Descripcion) VALUES
                (1, 1, 1, '7', 'Garaje', 'Garaje'), (2, 1, 1, '8', 'Archivo', 'Archivo');
            INSERT INTO MIG_Migracion (Tabla, Objeto, IDQualeto, Migrado) VALUES
                ('TESA_Puerta', '7', 1, true), ('TESA_Puerta', '8', 2, true), ('TESA_Trabajador', '3', 1, true);
            INSERT INTO ACC_Perfil (ID, Nombre, IDCalendario) VALUES (1, 'Garaje', null), (2, 'Archivo', -2);
            INSERT INTO ACC_Perfil_Recurso (IDPerfil, IDRecurso, IDCalendario) VALUES (1, 1, 1), (2, 2, null);
            INSERT INTO ACC_Persona (IDPersona, IDPerfil) VALUES (1, 1), (2, 2);";

        [Fact]
        public void ProcesoMigracion_HorarioYPlanesDeCierre_SeEnvianSeCorrigenYSeRetiran_YUnaSegundaPasadaNoEnviaNada()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Entorno.Ejecutar(DatosQualeTo);

                entorno.Migrador.ProcesoMigracion(false);

                // The new timetable gets id 2 next to the existing foreign timetable 1. Its name
                // is the first eight characters of "Oficinas centrales" plus "_2".
                var horario = HorariosTESA(entorno).Single(h => h.id == 2);
                Assert.Equal("Oficinas_2", horario.name);
                var franja = Assert.Single(horario.timesAndDaysOption);
                Assert.Equal(("0800", "1500"), (franja.timeStart, franja.timeEnd));
                Assert.True(franja.days.monday && franja.days.tuesday && franja.days.wednesday && franja.days.thursday && franja.days.friday);
                Assert.False(franja.days.saturday || franja.days.sunday);
                Assert.Equal(new[] { "3|7|True|2", "4|8|True|15" }, Planes(entorno));

                // The log is cleared so the zero counts below come only from the second pass.
                entorno.Log.Clear();
                entorno.Migrador.ProcesoMigracion(false);

                // Exactly one timetable is named "Oficinas_2", and it keeps id 2, so the second
                // pass did not insert it again.
                Assert.Equal(2, HorariosTESA(entorno).Single(h => h.name == "Oficinas_2").id);
                Assert.Equal(new[] { "3|7|True|2", "4|8|True|15" }, Planes(entorno));
                Assert.Contains("0 Calendarios de Accesos guardados en TESA.", entorno.Log);
                Assert.Contains("0 Calendarios de Accesos actualizados en TESA.", entorno.Log);
                Assert.Contains("0 Calendarios de Accesos eliminados en TESA.", entorno.Log);
            }
        }

        [Fact]
        public void ProcesoExportacionIndividual_SoloEsasPersonas_ForzarReenvia_YSiUnPasoFallaDevuelveFalse()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Entorno.Ejecutar(DatosQualeTo);
                // Only Eva is exported: TESA user 3 and platform person 1.
                var idsTESA = new List<int> { 3 };
                var idsQualeTo = new List<int> { 1 };

                Assert.True(entorno.Migrador.ProcesoExportacionIndividual(idsTESA, idsQualeTo, false, false));
                // Her door 8 plan is withdrawn, and no plan is created for Luis, who is outside
                // the lists.
                Assert.Equal(new[] { "3|7|True|2" }, Planes(entorno));

                entorno.Log.Clear();
                // With the last argument true, her unchanged plan is sent again and counted as
                // updated.
                Assert.True(entorno.Migrador.ProcesoExportacionIndividual(idsTESA, idsQualeTo, false, true));
                Assert.Contains("1 Calendarios de Accesos actualizados en TESA.", entorno.Log);

                // After the Entorno is disposed, the export is expected to fail, return false and
                // log the error resource between asterisks.
                entorno.Dispose();
                Assert.False(entorno.Migrador.ProcesoExportacionIndividual(idsTESA, idsQualeTo, false, false));
                Assert.Contains("*** " + Properties.Resources.Servicio_Tesa_ERRORPROCESODEEXPORTACIONINDIVIDUAL + " ***", entorno.Log);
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

                // Calendar 1 has no rules and gives 0. Calendar 2 has every day with null minutes
                // and gives 15.
                Assert.Equal(0, Planificar(1).ExisteObjetoEnDestino());
                Assert.Equal(15, Planificar(2).ExisteObjetoEnDestino());

                var incluido = Planificar(3);
                // A null result marks a custom timetable. Its only planned day is the weekday of
                // today + 2.
                Assert.Null(incluido.ExisteObjetoEnDestino());
                Assert.Equal(new[] { DateTime.Today.AddDays(2).DayOfWeek }, DiasPlaneados(incluido));

                var excluido = Planificar(4);
                Assert.Null(excluido.ExisteObjetoEnDestino());
                // Seven weekdays minus the weekday of today + 3 leaves 6 planned days.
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

                // A fresh object is planned for each id, and ExisteObjetoEnDestino runs before
                // each insert.
                foreach (int id in new[] { 5, 12 })
                {
                    var horario = Planificar(1);
                    horario.ExisteObjetoEnDestino();
                    horario.InsertarTimetableTipoPersonalizable(id, false);
                }

                // The name plus "_" plus id stays at 10 characters: "Oficinas" + "_5", then
                // "Oficina" + "_12".
                Assert.Equal(new[] { "Oficinas_5", "Oficina_12" }, HorariosTESA(entorno).OrderBy(h => h.id).Select(h => h.name));

                // Dos tipos de día que comparten la franja de 8:00 a 15:00: la franja propia del segundo también se envía.
                Entorno.Ejecutar(@"
                    INSERT INTO PAC_Calendario (ID, Nombre) VALUES (2, 'Turnos');
                    INSERT INTO PAC_TipoDia (ID, Nombre, FechaInicio, FechaFin, IncluirAñO, Lunes, Martes, Miercoles, Jueves, Viernes, Sabado, Domingo) VALUES
                        (2, 'Tarde', current_date, current_date + 2, true, true, true, true, true, true, true, true),
                        (3, 'Noche', current_date + 3, current_date + 6, true, true, true, true, true, true, true, true);
                    INSERT INTO PAC_ReglaCalendario (ID, IDCalendario, Orden, IDTipoDia) VALUES (2, 2, 1, 2), (3, 2, 2, 3);
                    INSERT INTO PAC_HorarioReglaCalendario (IDReglaCalendario, MinutoInicio, MinutoFin) VALUES (2, 480, 900), (2, 960, 1080), (3, 480, 900), (3, 1140, 1260);");
                var turnos = Planificar(2);
                turnos.ExisteObjetoEnDestino();
                turnos.InsertarTimetableTipoPersonalizable(20, false);
                // The minute ranges 480–900, 960–1080 and 1140–1260 become 0800–1500, 1600–1800
                // and 1900–2100. The shared 480–900 range appears only once.
                Assert.Equal(new[] { "0800-1500", "1600-1800", "1900-2100" },
                    HorariosTESA(entorno).Single(h => h.id == 20).timesAndDaysOption.Select(f => f.timeStart + "-" + f.timeEnd));
            }
        }

        /// <summary>El horario semanal de un calendario como lo prepara LeerHorariosSemanalesQualeTo.</summary>
        static MigradorTESAWS.ObjetoMigrableHorarioSemanal Planificar(int idCalendario)
        {
            // The timetable starts empty with only idSpecified set.
            // CalcularDiasHorarioSemanalPlaneado runs before the object is returned, ahead of any
            // ExisteObjetoEnDestino call in these tests.
            var horario = new MigradorTESAWS.ObjetoMigrableHorarioSemanal
            {
                IDHorarioSemanalQualeTo = idCalendario,
                ObjetoAMigrar = new timetableInfo { idSpecified = true }
            };
            horario.CalcularDiasHorarioSemanalPlaneado();
            return horario;
        }

        /// <summary>
        /// Keeps the days marked true and returns their weekdays sorted, so the asserts do not
        /// depend on the dictionary's order.
        /// </summary>
        static DayOfWeek[] DiasPlaneados(MigradorTESAWS.ObjetoMigrableHorarioSemanal horario) =>
            horario.HorarioSemanalPlaneado.Where(d => d.Value).Select(d => d.Key.FechaDia.DayOfWeek).OrderBy(d => d).ToArray();

        static LockingPlanWebService.LockingPlanWebService Servicio(Entorno entorno) =>
            new LockingPlanWebService.LockingPlanWebService { Url = $"https://localhost:{entorno.Puerto}/TesaSmartairPlatform/LockingPlanWebService" };

        static timetableInfo[] HorariosTESA(Entorno entorno) =>
            Servicio(entorno).timetableGet("admin", "admin", null).timetableData ?? new timetableInfo[0];

        /// <summary>
        /// Each plan is flattened to "userId|doorId|canOpen|timezoneCode" and the strings are
        /// sorted, so the comparison does not depend on storage order.
        /// </summary>
        static string[] Planes(Entorno entorno) =>
            (Servicio(entorno).lockingPlanGet("admin", "admin", null, null).lockingPlanData ?? new lockingPlanInfo[0])
                .Select(p => $"{p.userId}|{p.doorId}|{p.canOpen}|{p.timezoneCode}").OrderBy(p => p).ToArray();
    }
}
