using System;
using System.Collections.Generic;
using System.Linq;
using BD;
using PGNucleo.Clases.Patrones;

namespace Servicio_Tesa.Clases
{
    public partial class MigradorTESAWS : ICreadorFactory
    {
        #region Clases auxiliares

        public partial class ObjetoMigrableTarjetaMiFare : Servicio_Migracion.Migrador.ObjetoMigrable
        {
            #region campos / propiedades
            /// <summary>
            /// Guarda en el objeto destino un recurso con los datos del objeto a migrar
            /// </summary>
            protected override void GuardarComoObjetoDestino()
            {
                // ObjetoDestino is replaced with a new resource each call; the ID is copied from
                // the source, not generated here.
                ObjetoDestino = new REC_Recurso();
                REC_Recurso recurso = (REC_Recurso)(ObjetoDestino);
                REC_Recurso recOrigen = (REC_Recurso)(ObjetoAMigrar);

                recurso.ID = recOrigen.ID;
                recurso.IDRecursoPadre = recOrigen.IDRecursoPadre;
                recurso.NSerie = recOrigen.NSerie;
                recurso.Descripcion = recOrigen.Descripcion;
                // First throws if the source type id has no row in REC_TipoRecursos, so resource
                // types must exist in the destination before migrating cards.
                recurso.REC_TipoRecurso = _DC.REC_TipoRecursos.First(tr => tr.ID == recOrigen.IDTipoRecurso);
                // The holder is linked only if that person has already been migrated; otherwise
                // IDPersona stays unset, so users must be migrated before cards for the link to
                // appear.
                if (_DC.MIG_Migracions.Any(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == IDPersona.ToString()))
                {
                    // IDPersona is matched as text against MIG_Migracion.Objeto, so it must be
                    // stored there with the same ToString format.
                    recurso.IDPersona = _DC.MIG_Migracions.First(m => m.Tabla == ObjetoMigrableUsuarioTESA.NombreTablaMigracion && m.Objeto == IDPersona.ToString()).IDQualeto;
                }
                // Same rule as the type: the state id must already exist in REC_TipoEstadoRecursos
                // or First throws.
                recurso.REC_TipoEstadoRecurso = _DC.REC_TipoEstadoRecursos.First(ter => ter.ID == recOrigen.IDTipoEstadoRecurso);
                recurso.IDZona = recOrigen.IDZona;
                recurso.Configuracion = recOrigen.Configuracion;
                recurso.Observaciones = recOrigen.Observaciones;
                recurso.Nombre = recOrigen.Nombre;
                recurso.IDVehiculo = recOrigen.IDVehiculo;
            }
            /// <summary>
            /// No checks are made, so any source card reaches GuardarComoObjetoDestino.
            /// </summary>
            protected override void Validar()
            {

            }
            #endregion

            #region Metodos
            /// <summary>
            /// Returns the destination id recorded for this card's Mifare code, or null when the
            /// card has not been migrated yet.
            /// </summary>
            public int? ExisteObjetoEnDestino()
            {
                // Any followed by First runs two queries; if several rows match, the first one
                // returned wins.
                if (_DC.MIG_Migracions.Any(m => m.Tabla == TablaMigracion && m.Objeto == CodigoMifare))
                {
                    return _DC.MIG_Migracions.First(m => m.Tabla == TablaMigracion && m.Objeto == CodigoMifare).IDQualeto;
                }
                return null;
            }
            #endregion
        }
        /// <summary>
        /// One planned day of a week, pairing a date with a day type; 0 means no type has been
        /// assigned.
        /// </summary>
        public class DiaSemanaPlaneado
        {
            public DateTime FechaDia { get; set; }
            public int IDTipoDia { get; set; }

            /// <summary>
            /// Inicializa las variables FechaDia a DateTime.Now e IDTipoDia a 0
            /// </summary>
            public DiaSemanaPlaneado()
            {
                // DateTime.Now gives local time, including the time of day, not just the date.
                this.FechaDia = DateTime.Now;
                this.IDTipoDia = 0;
            }
            /// <summary>
            /// Inicializa las variables FechaDia al valor del parametro diaFecha e IDTipoDia a 0
            /// </summary>
            /// <param name="diaFecha">valor DateTime que se asignará a la variable FechaDia</param>
            public DiaSemanaPlaneado(DateTime diaFecha)
            {
                FechaDia = diaFecha;
                IDTipoDia = 0;
            }
            /// <summary>
            /// Inicializa las variables FechaDia e IDTipoDia a los valores pasados por parametros
            /// </summary>
            /// <param name="diaFecha">valor DateTime que se asignará a la variable FechaDia</param>
            /// <param name="idTipoDia">valor Int que se asignará a la variable IDTipoDia</param>
            public DiaSemanaPlaneado(DateTime diaFecha, int idTipoDia)
            {
                FechaDia = diaFecha;
                IDTipoDia = idTipoDia;
            }
        }
        /// <summary>
        /// A door-opening event read from the lock system, along with fields that are filled in
        /// once the door and user are resolved in the destination.
        /// </summary>
        public class AperturaTESA
        {
            private int _ID;
            public int ID
            {
                get { return _ID; }
                set
                {
                    if (_ID != value)
                        _ID = value;
                }
            }
            private int _TipoEvento;
            public int TipoEvento
            {
                get { return _TipoEvento; }
                set
                {
                    if (_TipoEvento != value)
                        _TipoEvento = value;
                }
            }
            private DateTime _FechaEvento;
            public DateTime FechaEvento
            {
                get { return _FechaEvento; }
                set
                {
                    if (_FechaEvento != value)
                        _FechaEvento = value;
                }
            }
            private int _IDPuerta;
            public int IDPuerta
            {
                get { return _IDPuerta; }
                set
                {
                    if (_IDPuerta != value)
                        _IDPuerta = value;
                }
            }
            /// <summary>
            /// Null until the door has been looked up in the destination.
            /// </summary>
            public Int32? IDPuertaQualeTo { get; set; }
            public Boolean? ExisteRecursoPuerta { get; set; }
            /// <summary>
            /// Nullable because an event may not be tied to any user.
            /// </summary>
            private int? _IDUsuario;
            public int? IDUsuario
            {
                get { return _IDUsuario; }
                set
                {
                    if (_IDUsuario != value)
                        _IDUsuario = value;
                }
            }
            /// <summary>
            /// Null until the user has been matched to a destination person.
            /// </summary>
            public Int32? IDUsuarioQualeto { get; set; }
            public Boolean? ExisteUsuario { get; set; }
            public String CodigoMifare { get; set; }
            private string _NombreUsuario;
            public string NombreUsuario
            {
                get { return _NombreUsuario; }
                set
                {
                    if (_NombreUsuario != value)
                        _NombreUsuario = value;
                }
            }
        }
        public class HorarioPuertaAcceso
        {
            public int IDPuerta { get; set; }
            public int IDCalendarioAccesos { get; set; }
            /// <summary>
            /// Composite key used as the migration object id, for example door 12 with calendar 3
            /// gives "12-3"; the hyphen keeps 1-23 and 12-3 apart.
            /// </summary>
            public Object IDObjetoAMigrar
            {
                get { return String.Format("{0}-{1}", IDPuerta, IDCalendarioAccesos); }
            }
            /// <summary>
            /// Inicializa los valores de los campos IDPuerta e IDCalendarioAccesos a 0
            /// </summary>
            public HorarioPuertaAcceso() { }
            /// <summary>
            /// Inicializa los valores de los campos IDPuerta e IDCalendarioAccesos a los pasados por parametro
            /// </summary>
            /// <param name="idPuerta">valor Int que se asignará a la variable IDPuerta</param>
            /// <param name="idCalendarioAccesos">valor Int que se asignará a la variable IDCalendarioAccesos</param>
            public HorarioPuertaAcceso(int idPuerta, int idCalendarioAccesos)
            {
                IDPuerta = idPuerta;
                IDCalendarioAccesos = idCalendarioAccesos;
            }
        }
        /// <summary>
        /// Validity period of one user; a null start or end leaves that side open.
        /// </summary>
        public class HorarioPerfilAcceso
        {
            public int IDUsuario { get; set; }
            public DateTime? FechaInicio { get; set; }
            public DateTime? FechaFin { get; set; }
            public HorarioPerfilAcceso() { }
            public HorarioPerfilAcceso(int idUsuario, DateTime? fechaInicio, DateTime? fechaFin)
            {
                IDUsuario = idUsuario;
                FechaInicio = fechaInicio;
                FechaFin = fechaFin;
            }
        }
        public class DatosTESAPerfilQualeto
        {
            public List<HorarioPuertaAcceso> ListaHorariosPuertasAccesos { get; set; }
            /// <summary>
            /// Inicializa la variable ListaHorariosPuertasAccesos a una lista vacía
            /// </summary>
            public DatosTESAPerfilQualeto()
            {
                ListaHorariosPuertasAccesos = new List<HorarioPuertaAcceso>();
            }
            /// <summary>
            /// Inicializa los valores de las variables de la clase a los pasados por parametro
            /// </summary>
            /// <param name="listaHorariosPuertasAccesos">valor lista de HorarioPuertaAcceso</param>
            public DatosTESAPerfilQualeto(List<HorarioPuertaAcceso> listaHorariosPuertasAccesos)
            {
                // The list is stored by reference, so later changes to the caller's list show up
                // here.
                ListaHorariosPuertasAccesos = listaHorariosPuertasAccesos;
            }
            /// <summary>
            /// Throws if listaParaComparar is null or if ListaHorariosPuertasAccesos was set to
            /// null through the second constructor. Two empty lists compare equal.
            /// </summary>
            public Boolean EsIgual(List<HorarioPuertaAcceso> listaParaComparar)
            {
                Boolean resultado = true;
                // Different counts always mean different lists, before any element is compared.
                if (ListaHorariosPuertasAccesos.Count() == listaParaComparar.Count())
                {
                    // With equal counts, each incoming pair must appear as many times in the
                    // current list, so [A,A] and [A,B] are different.
                    foreach (HorarioPuertaAcceso horarioPuertaAcceso in listaParaComparar)
                    {
                        // Only door and calendar are compared, so two entries with the same pair
                        // count as the same access.
                        Func<HorarioPuertaAcceso, bool> mismoPar = hpa => hpa.IDCalendarioAccesos == horarioPuertaAcceso.IDCalendarioAccesos && hpa.IDPuerta == horarioPuertaAcceso.IDPuerta;
                        if (ListaHorariosPuertasAccesos.Count(mismoPar) != listaParaComparar.Count(mismoPar))
                        {
                            resultado = false;
                        }
                    }
                }
                else
                {
                    resultado = false;
                }

                return resultado;
            }
            /// <summary>
            /// Each locking plan maps to one door-calendar pair, using timezoneCode as the calendar
            /// id. Order and duplicates are kept.
            /// </summary>
            public static List<HorarioPuertaAcceso> GetListaHorariosPuertasAccesos(List<LockingPlanWebService.lockingPlanInfo> usuarioCalendariosTESA)
            {
                List<HorarioPuertaAcceso> lista = new List<HorarioPuertaAcceso>();
                foreach (LockingPlanWebService.lockingPlanInfo lockingPlanInfo in usuarioCalendariosTESA)
                {
                    lista.Add(new HorarioPuertaAcceso(lockingPlanInfo.doorId, lockingPlanInfo.timezoneCode));
                }

                return lista;
            }

        }
        /// <summary>
        /// Clase solo para obtener la lista de documentos de las entidades desde la migracion
        /// </summary>
        public class DocumentosEntidad
        {
            public int IDEntidad { get; set; }
            public int IDTipoDocumento { get; set; }
            public int IDTipoEntidad { get; set; }
            public int IDEstado { get; set; }
            public int Error { get; set; }
            public string NombreDoc { get; set; }
            public string NombreTipoEntidad { get; set; }
            public string NombreEntidad { get; set; }
            public string SituacionDocumento { get; set; }
        }
        #endregion
    }
}
