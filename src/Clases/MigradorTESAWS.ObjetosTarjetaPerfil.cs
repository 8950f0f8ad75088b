/*
 * Migrates MiFare cards and access profiles into the destination database through the data context
 * _DC. Each migrated object is recorded in MIG_Migracions with its table name, its source key
 * (Objeto) and its destination ID (IDQualeto). For a profile, NuevoObjetoEnDestino or
 * ModificarObjetoEnDestino writes the ACC_Perfil row, stores its destination ID in
 * IDPerfilAccesos, then calls ValidarYGuardarRecursosYPersonasDeAccesos to walk the profile's door
 * schedules and assigned users, updating or creating each child row. The child methods read the
 * current door, calendar and user from the shared fields IDRecursoAcceso, IDCalendario and
 * IDPersonaAcceso, which the loops set just before each call. Foreign keys are translated by
 * looking up the source ID in the user, door and calendar migration tables.
 */
using BD;
using Servicio_Migracion.Migrador;
using PGNucleo.Clases.Patrones;
using PGNucleo.Clases;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {

        #region Clase ObjetoMigrableTarjetaMiFare: Donde se guarda cada tarjeta MiFare a migrar

        /// <summary>
        /// Representa un objeto migrable de la tarjeta miFare
        /// </summary>
        public partial class ObjetoMigrableTarjetaMiFare : ObjetoMigrable
        {
            /// <summary>
            /// Codigo de tarjeta miFare que representa al objeto para su previa comprobacion
            /// </summary>
            public String CodigoMifare { get; set; }

            /// <summary>
            /// Propiedad en la propia tarjeta para hacerla coincidir con la persona
            /// </summary>
            public Int32 IDPersona { get; set; }

            /// <summary>
            /// Retorna el id del objeto a migrar
            /// </summary>
            public override object IDObjetoAMigrar
            {
                get
                {
                    // The wrapped source object must be a REC_Recurso; any other type makes this
                    // cast throw InvalidCastException.
                    return ((REC_Recurso)ObjetoAMigrar).ID;
                }
            }

            /// <summary>
            /// Tabla o nombre del objeto a migrar en la que se guardaran sus ids
            /// </summary>
            public override string TablaMigracion
            {
                get
                {
                    // Builds the same string as NombreTablaMigracion, so instance lookups here and
                    // static lookups from other migrators hit the same MIG_Migracions rows.
                    return NombreMigracion + "_TarjetaMiFare";
                }
            }

            /// <summary>
            /// Nombre de la tabla de migracion estatico
            /// </summary>
            public static String NombreTablaMigracion
            {
                get
                {
                    return NombreMigracion + "_TarjetaMiFare";
                }
            }

            /// <summary>
            /// Actualizar un objetomigrable en destino
            /// </summary>
            /// <param name="id">id del objeto en destino</param>
            /// <returns>devuelve el id del objeto en destino</returns>
            public override int? ModificarObjetoEnDestino(int id)
            {
                // If no resource has this ID, the field copy is skipped, but the migration row is
                // still marked and the changes are still submitted.
                REC_Recurso rec = _DC.REC_Recursos.FirstOrDefault(r => r.ID == id);
                if (rec != null)
                {
                    rec.IDRecursoPadre = ((REC_Recurso)ObjetoAMigrar).IDRecursoPadre;
                    rec.NSerie = ((REC_Recurso)ObjetoAMigrar).NSerie;
                    rec.Descripcion = ((REC_Recurso)ObjetoAMigrar).Descripcion;
                    // IDPersona holds the owner's source user ID and is translated to the
                    // destination person through the user migration table; when that user has no
                    // migration row, rec.IDPersona keeps its current value.
                    if (_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == IDPersona.ToString()))
                        rec.IDPersona = _DC.MIG_Migracions.First(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == IDPersona.ToString()).IDQualeto;
                    rec.IDZona = ((REC_Recurso)ObjetoAMigrar).IDZona;
                    rec.Configuracion = ((REC_Recurso)ObjetoAMigrar).Configuracion;
                    rec.Observaciones = ((REC_Recurso)ObjetoAMigrar).Observaciones;
                    rec.Nombre = ((REC_Recurso)ObjetoAMigrar).Nombre;
                    rec.IDVehiculo = ((REC_Recurso)ObjetoAMigrar).IDVehiculo;
                }
                // The migration row is found by destination ID (IDQualeto), not by card code, so
                // the source key it was stored under does not matter here.
                MIG_Migracion mig = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracion && m.IDQualeto == id);
                if (mig != null)
                {
                    mig.Migrado = true;
                }

                _DC.SubmitChanges();
                return id;

            }

            /// <summary>
            /// Crea un objetomigrable en destino
            /// </summary>
            /// <returns>devuelve el id del objeto en destino</returns>
            public override int NuevoObjetoEnDestino()
            {

                // Fills ObjetoDestino, which the insert below uses, so this call must come first.
                GuardarComoObjetoDestino();
                //metemos el objeto en la tabla de rec_recurso

                _DC.REC_Recursos.InsertOnSubmit((REC_Recurso)ObjetoDestino);
                // Submitted before the migration row is built, so the ID read back from
                // ObjetoDestino is the one the resource was stored with.
                _DC.SubmitChanges();

                // The source key for cards is the MiFare code, so existence checks for cards must
                // search Objeto by CodigoMifare.
                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = ((REC_Recurso)ObjetoDestino).ID, Objeto = CodigoMifare, Tabla = TablaMigracion, Migrado = true });
                _DC.SubmitChanges();

                return ((REC_Recurso)ObjetoDestino).ID;
            }
        }

        #endregion

        #region Clase ObjetoMigrablePerfilAccesos: Donde se guarda cada Perfil de Accesos a migrar

        /// <summary>
        /// Representa el objeto de tipo ObjetoMigrablePerfilAccesos
        /// </summary>
        public partial class ObjetoMigrablePerfilAccesos : ObjetoMigrable
        {
            #region PROPIEDADES

            /// <summary>
            /// Calendario de Accesos para Migrar
            /// </summary>
            public int? IDCalendario { get; set; }

            /// <summary>
            /// Returns IDPerfilAccesos, which the Nuevo and Modificar methods overwrite with the
            /// destination profile ID, so the value depends on whether one of them has already run.
            /// </summary>
            public override object IDObjetoAMigrar
            {
                get
                {
                    return IDPerfilAccesos;
                }
            }
            public override string TablaMigracion
            {
                get
                {
                    return NombreMigracion + "_PerfilAccesos";
                }
            }
            public static String NombreTablaMigracion
            {
                get
                {
                    return NombreMigracion + "_PerfilAccesos";
                }
            }
            /// <summary>
            /// Migration tables for the two child kinds of a profile: door-with-schedule rows and
            /// person assignment rows. Each instance and static pair builds the same string.
            /// </summary>
            public string TablaMigracionRecursoAccesos
            {
                get
                {
                    return NombreMigracion + "_RecursoAccesos";
                }
            }
            public static String NombreTablaMigracionRecursoAccesos
            {
                get
                {
                    return NombreMigracion + "_RecursoAccesos";
                }
            }
            public string TablaMigracionPersonaAccesos
            {
                get
                {
                    return NombreMigracion + "_PersonaAccesos";
                }
            }
            public static String NombreTablaMigracionPersonaAccesos
            {
                get
                {
                    return NombreMigracion + "_PersonaAccesos";
                }
            }
            #endregion

            /// <summary>
            /// Overwriting the source profile's ID with the destination ID makes every later key
            /// built from ObjetoAMigrar.ID, the "profile-door" and "profile-user" keys of the child
            /// rows, use the destination ID.
            /// </summary>
            public override int? ModificarObjetoEnDestino(int id)
            {

                ((ACC_Perfil)ObjetoAMigrar).ID = id;

                // If no profile has this ID, the copy is skipped, but the migration row is still
                // marked and the children are still processed.
                ACC_Perfil ap = _DC.ACC_Perfils.FirstOrDefault(p => p.ID == id);
                if (ap != null)
                {
                    ap.Nombre = ((ACC_Perfil)ObjetoAMigrar).Nombre;
                    ap.Descripcion = ((ACC_Perfil)ObjetoAMigrar).Descripcion;
                    ap.IDCalendario = ((ACC_Perfil)ObjetoAMigrar).IDCalendario;
                    ap.AccesoAZonaPropia = ((ACC_Perfil)ObjetoAMigrar).AccesoAZonaPropia;
                    ap.AccesoAZonasMisClientes = ((ACC_Perfil)ObjetoAMigrar).AccesoAZonasMisClientes;
                    ap.AsignableAClientes = ((ACC_Perfil)ObjetoAMigrar).AsignableAClientes;
                    ap.AsignableATrabajadores = ((ACC_Perfil)ObjetoAMigrar).AsignableATrabajadores;
                    ap.AsignableAContactos = ((ACC_Perfil)ObjetoAMigrar).AsignableAContactos;
                    ap.AsignableAContrata = ((ACC_Perfil)ObjetoAMigrar).AsignableAContrata;
                    ap.CodigoMigracion = ((ACC_Perfil)ObjetoAMigrar).CodigoMigracion;
                    ap.TodosLectoresUsanRele2 = ((ACC_Perfil)ObjetoAMigrar).TodosLectoresUsanRele2;
                    ap.Temporal = ((ACC_Perfil)ObjetoAMigrar).Temporal;
                    ap.IDCreadorPerfil = ((ACC_Perfil)ObjetoAMigrar).IDCreadorPerfil;
                }

                MIG_Migracion mig = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracion && m.IDQualeto == id);
                if (mig != null)
                {
                    mig.Migrado = true;
                }

                _DC.SubmitChanges();

                //guardamos el id en la variable para que la prox vez entre (porq se guarda en qualeto tb para que siga con los migradosBD q hemos añadido del tirón)
                IDPerfilAccesos = id;

                // Runs only after IDPerfilAccesos is set, because the child methods cast it to int
                // and use it as the profile ID.
                ValidarYGuardarRecursosYPersonasDeAccesos();

                return id;
            }

            public int? ModificarRecursoAccesosEnDestino(HorarioPuertaAcceso horarioPuertaAcceso, int id)
            {
                //El id es el IDPerfil de Accesos, pero para mas detalles sera IDPerfilQualeto * 100000 + IDRecursoQualeto
                int RecursoAccesosIDPerfil = id / 100000;
                // Example: id 1200345 gives profile 12 (1200345 / 100000) and resource 345
                // (1200345 % 100000).
                int RecursoAccesosIDRecurso = id % 100000;

                // Both fields are set by ValidarYGuardarRecursosYPersonasDeAccesos before this
                // call; if either is null, nothing is changed and id is returned as given.
                if (IDPerfilAccesos != null && IDRecursoAcceso != null)
                {
                    // The row is found by the decoded pair, then IDRecurso is re-pointed to the
                    // migrated door for the current IDRecursoAcceso, if that door has a migration
                    // row.
                    ACC_Perfil_Recurso rec = _DC.ACC_Perfil_Recursos.FirstOrDefault(pr => pr.IDPerfil == RecursoAccesosIDPerfil && pr.IDRecurso == RecursoAccesosIDRecurso);
                    if (rec != null)
                    {
                        if (_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrablePuerta.NombreTablaMigracion && m.Objeto == IDRecursoAcceso.ToString()))
                        {
                            rec.IDRecurso = _DC.MIG_Migracions.First(m => m.Tabla == ObjetoMigrablePuerta.NombreTablaMigracion && m.Objeto == IDRecursoAcceso.ToString()).IDQualeto;
                        }
                        // A null IDCalendario also takes this branch, since null != 15 is true;
                        // the calendar is replaced only when the source calendar has a migration
                        // row, otherwise the row keeps its old one.
                        if (IDCalendario != 15)//15 es el de siempre horarios abiertos
                        {
                            if (_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendario.ToString()))
                            {
                                rec.IDCalendario = _DC.MIG_Migracions.First(m => m.Tabla == ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendario.ToString()).IDQualeto;
                            }
                        }
                        else
                        {
                            rec.IDCalendario = -2; //Horario abierto
                        }
                        rec.ActivarReleSecundario = null; // no viene informado desde TESA
                    }

                    // The key is the profile ID, a hyphen and the schedule's source ID, e.g.
                    // "12-7"; NuevoRecursoAccesosEnDestino writes and
                    // ExisteRecursoAccesosEnDestino searches the same format.
                    MIG_Migracion mig = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracionRecursoAccesos && m.Objeto == ((ACC_Perfil)ObjetoAMigrar).ID + "-" + horarioPuertaAcceso.IDObjetoAMigrar);
                    if (mig != null)
                    {
                        mig.Migrado = true;
                    }

                    _DC.SubmitChanges();
                }


                // Returns the composite id unchanged, not its decoded parts.
                return id;
            }

            public int? ModificarPersonaAccesosEnDestino(HorarioPerfilAcceso horarioPersonaAcceso, int id)
            {
                // Aqui el id es directamente el id de la persona que queremos modificar pues en la asignacion de perfil (ACC_Persona) el objeto asignado es la persona
                // Nothing is written unless both the profile and the user have been set by the
                // calling loop.
                if (IDPerfilAccesos != null && IDPersonaAcceso != null)
                {
                    // The lookup uses the destination person ID; NuevaPersonaAccesosEnDestino also
                    // assumes one ACC_Persona row per person.
                    ACC_Persona personaAcceso = _DC.ACC_Personas.FirstOrDefault(p => p.IDPersona == id);
                    if (personaAcceso != null)
                    {
                        if (_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == IDPersonaAcceso.ToString()))
                        {
                            personaAcceso.IDPersona = _DC.MIG_Migracions.First(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == IDPersonaAcceso.ToString()).IDQualeto;
                        }
                        // Points the person's row at this profile, replacing any profile set
                        // before, takes the validity dates from the schedule entry and switches
                        // off every telephone access flag.
                        personaAcceso.IDPerfil = ((ACC_Perfil)ObjetoAMigrar).ID;
                        personaAcceso.FechaInicio = horarioPersonaAcceso.FechaInicio;
                        personaAcceso.FechaFin = horarioPersonaAcceso.FechaFin;
                        personaAcceso.AccesoConTelefonoFijo = false;
                        personaAcceso.AccesoConTelefonoMovil = false;
                        personaAcceso.AccesoConTelefonoTrabajo = false;
                        personaAcceso.AccesoConTelefonoAdicional = false;
                    }


                    // The key is the profile ID, a hyphen and the source user ID, e.g. "12-40", in
                    // the format written by NuevaPersonaAccesosEnDestino.
                    MIG_Migracion mig = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracionPersonaAccesos && m.Objeto == ((ACC_Perfil)ObjetoAMigrar).ID + "-" + horarioPersonaAcceso.IDUsuario);
                    if (mig != null)
                    {
                        mig.Migrado = true;
                    }

                    _DC.SubmitChanges();
                }


                return id;

            }


            public override int NuevoObjetoEnDestino()
            {

                // Builds ObjetoDestino from the source profile, ID included.
                GuardarComoObjetoDestino();

                _DC.ACC_Perfils.InsertOnSubmit((ACC_Perfil)ObjetoDestino);
                // Submitted before the migration row so the ID read back from ObjetoDestino is the
                // stored one.
                _DC.SubmitChanges();

                // IDObjetoAMigrar is read here, before IDPerfilAccesos is replaced below, so the
                // row stores the value IDPerfilAccesos held on entry.
                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = ((ACC_Perfil)ObjetoDestino).ID, Objeto = IDObjetoAMigrar.ToString(), Tabla = TablaMigracion, Migrado = true });
                _DC.SubmitChanges();

                //guardamos el id en la variable para que la prox vez entre (porq se guarda en qualeto tb para que siga con los migradosBD q hemos añadido del tirón)
                IDPerfilAccesos = ((ACC_Perfil)ObjetoDestino).ID;

                // The children are processed only after IDPerfilAccesos holds the new destination
                // ID.
                ValidarYGuardarRecursosYPersonasDeAccesos();

                return ((ACC_Perfil)ObjetoDestino).ID;
            }

            public int NuevoRecursoAccesosEnDestino(HorarioPuertaAcceso horarioPuertaAcceso)
            {
                // Builds RecursoAccesos from IDPerfilAccesos, IDRecursoAcceso and IDCalendario as
                // set by the calling loop.
                GuardarRecursoAccesosComoObjetoDestino();

                _DC.ACC_Perfil_Recursos.InsertOnSubmit(RecursoAccesos);
                _DC.SubmitChanges();

                // IDQualeto packs both keys into one number: profile 12 and resource 345 give 12 *
                // 100000 + 345 = 1200345, which ModificarRecursoAccesosEnDestino later splits
                // back.
                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = (RecursoAccesos.IDPerfil * 100000) + RecursoAccesos.IDRecurso, Objeto = RecursoAccesos.IDPerfil + "-" + horarioPuertaAcceso.IDObjetoAMigrar, Tabla = TablaMigracionRecursoAccesos, Migrado = true });
                _DC.SubmitChanges();

                return (RecursoAccesos.IDPerfil * 100000) + RecursoAccesos.IDRecurso;
            }

            public int NuevaPersonaAccesosEnDestino(HorarioPerfilAcceso horarioPersonaAcceso)
            {
                GuardarPersonaAccesosComoObjetoDestino();

                // If the person already has a row, GuardarPersonaAccesosComoObjetoDestino loaded
                // it from _DC and edited it, so the SubmitChanges below updates that row instead
                // of inserting a new one.
                if (!_DC.ACC_Personas.Any(ap => ap.IDPersona == PersonaAccesos.IDPersona))//para q no de claves duplicadas
                    _DC.ACC_Personas.InsertOnSubmit(PersonaAccesos);
                _DC.SubmitChanges();

                // IDQualeto is the destination person ID, which is the id
                // ModificarPersonaAccesosEnDestino expects.
                _DC.MIG_Migracions.InsertOnSubmit(new MIG_Migracion { IDQualeto = PersonaAccesos.IDPersona, Objeto = PersonaAccesos.IDPerfil + "-" + horarioPersonaAcceso.IDUsuario, Tabla = TablaMigracionPersonaAccesos, Migrado = true });
                _DC.SubmitChanges();

                return PersonaAccesos.IDPersona;
            }

            protected override void GuardarComoObjetoDestino()
            {

                // Every field is copied, ID included; NuevoObjetoEnDestino reads the ID back after
                // submitting.
                ObjetoDestino = new ACC_Perfil();

                ((ACC_Perfil)ObjetoDestino).ID = ((ACC_Perfil)ObjetoAMigrar).ID;
                ((ACC_Perfil)ObjetoDestino).Nombre = ((ACC_Perfil)ObjetoAMigrar).Nombre;
                ((ACC_Perfil)ObjetoDestino).Descripcion = ((ACC_Perfil)ObjetoAMigrar).Descripcion;
                ((ACC_Perfil)ObjetoDestino).IDCalendario = ((ACC_Perfil)ObjetoAMigrar).IDCalendario;
                ((ACC_Perfil)ObjetoDestino).AccesoAZonaPropia = ((ACC_Perfil)ObjetoAMigrar).AccesoAZonaPropia;
                ((ACC_Perfil)ObjetoDestino).AccesoAZonasMisClientes = ((ACC_Perfil)ObjetoAMigrar).AccesoAZonasMisClientes;
                ((ACC_Perfil)ObjetoDestino).AsignableAClientes = ((ACC_Perfil)ObjetoAMigrar).AsignableAClientes;
                ((ACC_Perfil)ObjetoDestino).AsignableATrabajadores = ((ACC_Perfil)ObjetoAMigrar).AsignableATrabajadores;
                ((ACC_Perfil)ObjetoDestino).AsignableAContactos = ((ACC_Perfil)ObjetoAMigrar).AsignableAContactos;
                ((ACC_Perfil)ObjetoDestino).AsignableAContrata = ((ACC_Perfil)ObjetoAMigrar).AsignableAContrata;
                ((ACC_Perfil)ObjetoDestino).CodigoMigracion = ((ACC_Perfil)ObjetoAMigrar).CodigoMigracion;
                ((ACC_Perfil)ObjetoDestino).TodosLectoresUsanRele2 = ((ACC_Perfil)ObjetoAMigrar).TodosLectoresUsanRele2;
                ((ACC_Perfil)ObjetoDestino).Temporal = ((ACC_Perfil)ObjetoAMigrar).Temporal;
                ((ACC_Perfil)ObjetoDestino).IDCreadorPerfil = ((ACC_Perfil)ObjetoAMigrar).IDCreadorPerfil;
            }

            public void GuardarRecursoAccesosComoObjetoDestino()
            {
                RecursoAccesos = new ACC_Perfil_Recurso();

                // The cast throws if IDPerfilAccesos is null, so it must be set before this runs.
                RecursoAccesos.IDPerfil = (int)IDPerfilAccesos;

                // If the current door has no migration row, IDRecurso is left unset.
                if (_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrablePuerta.NombreTablaMigracion && m.Objeto == IDRecursoAcceso.ToString()))
                {
                    RecursoAccesos.IDRecurso = _DC.MIG_Migracions.First(m => m.Tabla == ObjetoMigrablePuerta.NombreTablaMigracion && m.Objeto == IDRecursoAcceso.ToString()).IDQualeto;
                }
                if (IDCalendario != 15)//15 es el de siempre horarios abiertos
                {
                    if (_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendario.ToString()))
                        RecursoAccesos.IDCalendario = _DC.MIG_Migracions.First(m => m.Tabla == ObjetoMigrableCalendarioAccesos.NombreTablaMigracion && m.Objeto == IDCalendario.ToString()).IDQualeto;
                }
                else
                {
                    RecursoAccesos.IDCalendario = -2; //Horario abierto
                }

                RecursoAccesos.ActivarReleSecundario = null; // no viene informado desde TESA
            }

            public void GuardarPersonaAccesosComoObjetoDestino()
            {
                // Finds the destination person for the current source user IDPersonaAcceso; when
                // found, an existing ACC_Persona for that person is reused, so the row gets
                // updated rather than duplicated.
                MIG_Migracion usuarioMigrado = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == IDPersonaAcceso.ToString());
                PersonaAccesos = usuarioMigrado == null ? null : _DC.ACC_Personas.FirstOrDefault(p => p.IDPersona == usuarioMigrado.IDQualeto);

                // A new row is made when the user is not migrated or has no assignment yet; in the
                // first case IDPersona and the dates are never set.
                if (PersonaAccesos == null)
                    PersonaAccesos = new ACC_Persona();

                if (usuarioMigrado != null)
                {
                    PersonaAccesos.IDPersona = usuarioMigrado.IDQualeto;
                    // The migration row's Objeto equals IDPersonaAcceso as text, so this picks the
                    // current user's schedule entry to supply the validity dates.
                    HorarioPerfilAcceso userAcceso = UsuariosPerfilAccesos.FirstOrDefault(upa => upa.IDUsuario.ToString() == usuarioMigrado.Objeto);
                    if (userAcceso != null)
                    {
                        PersonaAccesos.FechaInicio = userAcceso.FechaInicio;
                        PersonaAccesos.FechaFin = userAcceso.FechaFin;
                    }
                }

                // The profile and the telephone flags are set on both new and reused rows.
                PersonaAccesos.IDPerfil = (int)IDPerfilAccesos;
                PersonaAccesos.AccesoConTelefonoFijo = false;
                PersonaAccesos.AccesoConTelefonoMovil = false;
                PersonaAccesos.AccesoConTelefonoTrabajo = false;
                PersonaAccesos.AccesoConTelefonoAdicional = false;
            }

            protected override void Validar()
            {
            }

            public int? ExisteObjetoEnDestino()
            {
                // The source key is IDObjetoAMigrar as text; the destination ID stored with it is
                // returned, or null if there is no such row.
                if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracion && m.Objeto == IDObjetoAMigrar.ToString()))
                {
                    //lo tengo migrado lo devuelvo
                    return _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracion && m.Objeto == IDObjetoAMigrar.ToString()).IDQualeto;
                }
                else
                {
                    //no lo tengo migrado aun
                    return null;
                }
            }

            public int? ExisteRecursoAccesosEnDestino(HorarioPuertaAcceso horarioPuertaAcceso)
            {
                // Child keys start with the destination profile ID: after NuevoObjetoEnDestino it
                // comes from ObjetoDestino, and when ObjetoDestino is null it comes from
                // ObjetoAMigrar, whose ID ModificarObjetoEnDestino overwrote.
                string idPerfil = ObjetoDestino != null ? ((ACC_Perfil)ObjetoDestino).ID.ToString() : ((ACC_Perfil)ObjetoAMigrar).ID.ToString();
                if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracionRecursoAccesos && m.Objeto == idPerfil + "-" + horarioPuertaAcceso.IDObjetoAMigrar))
                {
                    //lo tengo migrado lo devuelvo
                    return _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracionRecursoAccesos && m.Objeto == idPerfil + "-" + horarioPuertaAcceso.IDObjetoAMigrar).IDQualeto;
                }
                else
                {
                    //no lo tengo migrado aun
                    return null;
                }
            }

            public int? ExistePersonaAccesosEnDestino(int idPersona)
            {
                string idPerfil = ObjetoDestino != null ? ((ACC_Perfil)ObjetoDestino).ID.ToString() : ((ACC_Perfil)ObjetoAMigrar).ID.ToString();
                // Uses the same key format with the source user ID; the returned IDQualeto is the
                // destination person ID.
                if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracionPersonaAccesos && m.Objeto == idPerfil + "-" + idPersona))
                {
                    //lo tengo migrado lo devuelvo
                    return _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracionPersonaAccesos && m.Objeto == idPerfil + "-" + idPersona).IDQualeto;
                }
                else
                {
                    //no lo tengo migrado aun
                    return null;
                }
            }

            /// <summary>
            /// Validar y guardar datos Recursos y personas de Accesos
            /// </summary>
            public void ValidarYGuardarRecursosYPersonasDeAccesos()
            {
                #region recursosdeacceso

                // Each door schedule of the profile becomes one ACC_Perfil_Recurso row, updated if
                // its "profile-door" key is already in the migration table, created otherwise.
                foreach (HorarioPuertaAcceso horarioPuertaAcceso in DatosTESAPerfilQualeto.ListaHorariosPuertasAccesos)
                {
                    // Must be set before each call, because the existence, update and create
                    // methods read the current door and calendar from these fields and not from
                    // horarioPuertaAcceso.
                    IDCalendario = horarioPuertaAcceso.IDCalendarioAccesos;
                    IDRecursoAcceso = horarioPuertaAcceso.IDPuerta;
                    //comprobamos si existe en destino
                    int? resultado = ExisteRecursoAccesosEnDestino(horarioPuertaAcceso);
                    if (resultado != null)
                    {
                        //lo modificamos
                        ModificarRecursoAccesosEnDestino(horarioPuertaAcceso, (int)resultado);
                    }

                    else
                    {
                        //creamos uno nuevo en la bd
                        NuevoRecursoAccesosEnDestino(horarioPuertaAcceso);
                    }
                }
                #endregion

                #region personasdeacceso
                //aqui recorremos los perfiles de accesos de los usuarios de tesa (los que ya han sido asignados al perfil), pues un perfil es asignado a una o varias personas con fechas de validez concretas
                foreach (HorarioPerfilAcceso horarioPersonaAcceso in UsuariosPerfilAccesos)
                {
                    // Must be set before each call, because the update and create methods read the
                    // current user from this field.
                    IDPersonaAcceso = horarioPersonaAcceso.IDUsuario;
                    //comprobamos si existe en destino
                    int? resultado = ExistePersonaAccesosEnDestino(horarioPersonaAcceso.IDUsuario);
                    if (resultado != null)
                    {
                        //lo modificamos
                        ModificarPersonaAccesosEnDestino(horarioPersonaAcceso, (int)resultado);
                    }

                    else
                    {
                        //creamos uno nuevo en la bd
                        NuevaPersonaAccesosEnDestino(horarioPersonaAcceso);
                    }
                }
                #endregion
            }
        }
        #endregion

    }

}
