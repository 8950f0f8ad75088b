/*
 * Looks up TESA users through the users web service and caches them, groups users into access
 * profiles by their door and timetable sets, saves those profiles, raises door-opening events, and
 * keeps a per-name migration cursor in the database. It also checks connection settings, checks
 * contractor access, and creates extra custom fields. The static methods and the instance methods
 * share the `_DC` data context and the `_Autenticated` flag. Every web service failure here clears
 * that flag, and later lookups then throw until it is set again. Both user caches are static, so
 * they outlive any one instance until `VaciarCache` empties them.
 */
using PAComun.Properties;
using PGNucleo;
using PGNucleo.Clases.Patrones;
using Servicio_Migracion.Migrador;
using Servicio_Tesa.DoorsWebService;
using Servicio_Tesa.EventsWS;
using Servicio_Tesa.LockingPlanWebService;
using Servicio_Tesa.UsersWebService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using static PAComun.Clases.ServicioMigracion.ConfiguracionServicioMigracionTESA;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Servicio_Tesa.Clases
{
	public partial class MigradorTESAWS : ICreadorFactory
	{
		#region Campos
		/// <summary>
		/// Cache keyed by Qualeto user id. Entries are added only after a lookup that returns user
		/// data. A miss is never stored, so an id with no TESA user calls the service again each
		/// time.
		/// </summary>
		protected static Dictionary<int, userInfo> cacheUserInfoPorIdUsuarioQualeto = new Dictionary<int, userInfo>();
		/// <summary>
		/// Cache keyed by TESA user id, filled by `BuscarUsuarioTESAWSPorID`. It is kept separate
		/// from the Qualeto-keyed cache, and the same user can sit in both.
		/// </summary>
		protected static Dictionary<int, userInfo> cacheUserInfoPorIdTesa = new Dictionary<int, userInfo>();
		#endregion

		#region Propiedades
		/// <summary>
		/// Número entero de Entrada/Salida del usuario. Incremento el 10
		/// </summary>
		public static int NumeroMaximoHorariosEntradaSalida = 10;
		#endregion
		#region usuario TESA
		/// <summary>
		/// Resolves a Qualeto user id to the TESA user. It first reads the `MIG_Migracion` row for
		/// the user migration table, whose `Objeto` holds the TESA id as text. It then fetches that
		/// id from the service. It returns null when there is no mapping or the service returns no
		/// user data.
		/// </summary>
		public static userInfo BuscarUsuariosTESAWSPorIDQualeto(int idUsuarioQualeTo)
		{
			if (_Autenticated)
			{
				try
				{
					if (cacheUserInfoPorIdUsuarioQualeto.ContainsKey(idUsuarioQualeTo))
						return cacheUserInfoPorIdUsuarioQualeto[idUsuarioQualeTo];

					int idUsuario = -1;
					var usuarioMigracion =
						_DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == ObjetoMigrableUsuario.NombreTablaMigracion
															   && m.IDQualeto == idUsuarioQualeTo);
					if (usuarioMigracion != null)
					{
						// A non-numeric `Objeto` throws here. The catch below turns that into a
						// web service error and clears `_Autenticated`.
						idUsuario = int.Parse(usuarioMigracion.Objeto);

						// Replaces the process-wide certificate callback before each call, so the
						// call uses this method's rule for accepting the server certificate.
						EvitarErrorSSL();
						using (var tesa = new UsersWebService.UsersWebService())
						{
							tesa.Url = $"{CadenaConexionWS}UsersWebService";
							var op = tesa.userGetById(NombreAccesoWS, PasswordAccesoWS, userType.USER_STANDARD, true, new[] { idUsuario });
							if (op.type == operationResultType.OK)
							{
								if (op.userData != null && op.userData.Length > 0)
								{
									var tesaUserInfo = op.userData.First();
									cacheUserInfoPorIdUsuarioQualeto[idUsuarioQualeTo] = tesaUserInfo;
									return tesaUserInfo;
								}
							}
							else
							{
								_Autenticated = false;
								// This throw happens inside the try, so the catch below wraps it a
								// second time.
								throw new Exception("***** ERROR EN LA CONEXIÓN CON EL WEB SERVICE DE TESA *****");
							}

						}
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
			return null;
		}
		private List<ObjetoMigrable> LeerCalendariosTESAWSSincronizacion(List<int> IDPuertasWirelessTESA)
		{
			List<ObjetoMigrable> calendariosAccesosDesdeSincronizacion = new List<ObjetoMigrable>();
			if (_Autenticated)
			{
				try
				{
					// Reads every calendar entry, then keeps only entries with a nonzero timezone
					// code on one of the given wireless doors.
					var calendariosTESA = LeerCalendariosTESAWS(null)
							.Where(c => c.timezoneCode != 0
								   && IDPuertasWirelessTESA.Contains(c.doorId)).ToList();
					if (calendariosTESA != null && calendariosTESA.Count > 0)
					{
						// Processes each user once. Users whose door/timetable lists compare equal
						// share one profile. For example, users 5 and 7 with the same pairs and
						// user 9 with different pairs give "Perfil TESA 1" holding 5 and 7, and
						// "Perfil TESA 2" holding 9.
						var listaUsuariosIds = calendariosTESA.Select(c => c.userId).Distinct().ToList();
						foreach (var idUsuario in listaUsuariosIds)
						{
							// This call is outside the inner try, so a failed lookup aborts the
							// whole read through the outer catch. It does not skip only this user.
							var usuario = BuscarUsuarioTESAWSPorID(idUsuario);
							var usuarioHorariosPuertasAcceso = DatosTESAPerfilQualeto.GetListaHorariosPuertasAccesos(calendariosTESA.Where(c => c.userId == idUsuario).ToList());
							if (calendariosAccesosDesdeSincronizacion.Any(om => (om as ObjetoMigrablePerfilAccesos).DatosTESAPerfilQualeto.EsIgual(usuarioHorariosPuertasAcceso)))
							{
								var perfilAccesoYaExistente = calendariosAccesosDesdeSincronizacion.First(om => (om as ObjetoMigrablePerfilAccesos).DatosTESAPerfilQualeto.EsIgual(usuarioHorariosPuertasAcceso));
								// A user the service does not return (null) adds no member to an
								// existing profile. A new profile is still created for it, with an
								// empty user list.
								if (usuario != null)
								{
									// Activation and expiration dates are used only when their
									// `Specified` flags are set. Otherwise they stay null.
									var dateActivation = usuario.dateActivationSpecified ? (DateTime?)usuario.dateActivation : null;
									var dateExpiration = usuario.dateExpirationSpecified ? (DateTime?)usuario.dateExpiration : null;
									(perfilAccesoYaExistente as ObjetoMigrablePerfilAccesos).UsuariosPerfilAccesos.Add(
										new HorarioPerfilAcceso(usuario.userId, dateActivation, dateExpiration));
								}
							}
							else
							{
								try
								{
									var nuevoPerfilAccesos = new BD.ACC_Perfil()
									{
										ID = 0,
										Nombre = $"Perfil TESA {calendariosAccesosDesdeSincronizacion.Count() + 1}",
										Descripcion = $"Perfil TESA {calendariosAccesosDesdeSincronizacion.Count() + 1}",
										IDCalendario = -2,
										AccesoAZonaPropia = false,
										AccesoAZonasMisClientes = false,
										AsignableAClientes = true,
										AsignableATrabajadores = true,
										AsignableAContactos = true,
										AsignableAContrata = true,
										CodigoMigracion = null,
										TodosLectoresUsanRele2 = null,
										Temporal = null,
										IDCreadorPerfil = null
									};
									var dateActivation = usuario != null && usuario.dateActivationSpecified ? (DateTime?)usuario.dateActivation : null;
									var dateExpiration = usuario != null && usuario.dateExpirationSpecified ? (DateTime?)usuario.dateExpiration : null;
									// `IDPerfilAccesos` and the name both come from the current
									// count plus one, so profiles are numbered 1, 2, 3… in the
									// order they are created.
									var perfilAccesos = new ObjetoMigrablePerfilAccesos()
									{
										IDPerfilAccesos = calendariosAccesosDesdeSincronizacion.Count() + 1,
										DatosTESAPerfilQualeto = new DatosTESAPerfilQualeto(usuarioHorariosPuertasAcceso),
										UsuariosPerfilAccesos = usuario == null ? new List<HorarioPerfilAcceso>() : new List<HorarioPerfilAcceso>() { new HorarioPerfilAcceso(usuario.userId, dateActivation, dateExpiration) },
										ObjetoAMigrar = nuevoPerfilAccesos
									};
									calendariosAccesosDesdeSincronizacion.Add(perfilAccesos);
								}
								catch (Exception ex)
								{
									// An error while building a new profile is logged and only
									// that user is skipped. The loop continues.
									EnviarEventoLog($"Error leyendo los datos para sincronizar el Perfil de Accesos del usuario con ID '{idUsuario}' en el Web Service de TESA. {ex.Message}");
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					_Autenticated = false;
					throw new Exception("Error leyendo los datos para sincronizar 'Perfiles de Accesos' desde el Web Service de TESA", ex);
				}
			}
			else
			{
				throw new Exception("No se ha establecido conexión con el Web Service de TESA");
			}
			EnviarEventoLog($"{calendariosAccesosDesdeSincronizacion.Count} Perfiles de Accesos para sincronizar leídos desde el Web Service de TESA.");
			return calendariosAccesosDesdeSincronizacion;
		}
		/// <summary>
		/// For each profile, asks the destination whether it already exists. If so it modifies it,
		/// otherwise it creates it. In test mode nothing is written, but the counts are still
		/// computed, so the log reports what would have happened. Every element must be an
		/// `ObjetoMigrablePerfilAccesos`, or the cast throws.
		/// </summary>
		private void ValidarYGuardarCalendariosTESA(List<ObjetoMigrable> calendariosAccesosTESA, bool modoPrueba)
		{
			int numCalendariosGuardados = 0;
			int numCalendariosActualizados = 0;
			foreach (var om in calendariosAccesosTESA)
			{
				var idCalendario = ((ObjetoMigrablePerfilAccesos)om).ExisteObjetoEnDestino();
				if (idCalendario != null)
				{
					if (!modoPrueba)
						((ObjetoMigrablePerfilAccesos)om).ModificarObjetoEnDestino(idCalendario.Value);
					numCalendariosActualizados++;
				}
				else
				{
					if (!modoPrueba)
						((ObjetoMigrablePerfilAccesos)om).NuevoObjetoEnDestino();
					numCalendariosGuardados++;
				}
			}
			EnviarEventoLog($"{numCalendariosGuardados} Perfiles de Accesos guardados en la BBDD de Qualeto.");
			EnviarEventoLog($"{numCalendariosActualizados} Perfiles de Accesos actualizados en la BBDD de Qualeto.");
		}
		/// <summary>
		/// Same lookup as the Qualeto variant, but it takes the TESA id directly and skips the
		/// migration table. It returns null when the service answers OK with no user data.
		/// </summary>
		public static userInfo BuscarUsuarioTESAWSPorID(int idUsuario)
		{
			if (_Autenticated)
			{
				try
				{
					if (cacheUserInfoPorIdTesa.ContainsKey(idUsuario))
						return cacheUserInfoPorIdTesa[idUsuario];

					EvitarErrorSSL();
					using (var tesa = new UsersWebService.UsersWebService())
					{
						tesa.Url = $"{CadenaConexionWS}UsersWebService";
						var op = tesa.userGetById(NombreAccesoWS, PasswordAccesoWS, userType.USER_STANDARD, true, new[] { idUsuario });
						if (op.type == operationResultType.OK)
						{
							if (op.userData != null && op.userData.Length > 0)
							{
								var tesaUserInfo = op.userData.First();
								cacheUserInfoPorIdTesa[idUsuario] = tesaUserInfo;
								return tesaUserInfo;
							}
						}
						else
						{
							_Autenticated = false;
							throw new Exception("***** ERROR EN LA CONEXIÓN CON EL WEB SERVICE DE TESA *****");
						}
					}
				}
				catch (Exception ex)
				{
					_Autenticated = false;
					throw new Exception($"Error buscando los datos del usuario con ID '{idUsuario}' en el Web Service de TESA", ex);
				}
			}
			else
			{
				throw new Exception("No se ha establecido conexión con el Web Service de TESA");
			}
			return null;
		}
		#endregion

		#region Eventos
		/// <summary>
		/// Raises one event per opening. An opening with both door and user raises
		/// `EventoApertura`, with the access state derived from the TESA event type. An opening
		/// with a door, no user and an internal-opening type raises `EventoAlarmaApertura`. Any
		/// other opening is ignored.
		/// </summary>
		private void EnviarEventosApertura(IList<ObjetoMigrable> aperturas)
		{
			foreach (var ap in aperturas)
			{
				var apertura = (AperturaTESA)ap.ObjetoAMigrar;
				if (apertura.IDPuertaQualeTo.HasValue && apertura.IDUsuarioQualeto.HasValue)
				{
					try
					{
						var estadoAcceso = ObjetoMigrableApertura.DeterminarTipoEstadoAcceso((eventType)apertura.TipoEvento);
						EventoApertura?.Invoke(apertura.IDPuertaQualeTo.Value, apertura.IDUsuarioQualeto.Value, apertura.FechaEvento, (int)estadoAcceso);
					}
					catch (Exception ex)
					{
						// A failure in a subscriber or in mapping the state is logged, and the
						// remaining openings are still sent.
						EnviarEventoLog($"Error enviando el evento de la apertura del {apertura.FechaEvento} en la puerta con ID '{apertura.IDPuertaQualeTo}'. {ex.Message}");
					}
				}
				else if (apertura.IDPuertaQualeTo.HasValue && !apertura.IDUsuarioQualeto.HasValue && ObjetoMigrableApertura.EsTipoAperturaInterna((eventType)apertura.TipoEvento))
					EventoAlarmaApertura?.Invoke(apertura.IDPuertaQualeTo, apertura.FechaEvento);
			}
		}
		#endregion

		/// <summary>
		/// Returns the stored cursor for a migration name. If none exists yet, it inserts "0",
		/// saves it and reads it back, so the first run starts from 0. On return `fromIdSpecified`
		/// is true. A non-numeric stored value throws from the parse.
		/// </summary>
		private void LeerUltimaMigracion(out int fromId, out bool fromIdSpecified, string nombreTablaMigracion)
		{
			fromId = 0;
			fromIdSpecified = false;
			var ultimaMigracion = _DC.TESA_Migracions.FirstOrDefault(m => m.NombreMigracion == nombreTablaMigracion);
			if (ultimaMigracion == null)
			{
				ultimaMigracion = new BD.TESA_Migracion()
				{
					UltimaMigracion = "0",
					NombreMigracion = nombreTablaMigracion
				};
				_DC.TESA_Migracions.InsertOnSubmit(ultimaMigracion);
				_DC.SubmitChanges();
				ultimaMigracion = _DC.TESA_Migracions.FirstOrDefault(m => m.NombreMigracion == nombreTablaMigracion);
			}
			fromId = int.Parse(ultimaMigracion.UltimaMigracion);
			fromIdSpecified = true;
		}
		/// <summary>
		/// Inserts or updates the cursor for this name and saves it immediately. The value is
		/// stored as given, and `LeerUltimaMigracion` later parses it as an integer.
		/// </summary>
		private void GuardarUltimaMigracion(string ultimaMigracion, string nombreTablaMigracion)
		{
			var ultimaMigracionObj = _DC.TESA_Migracions.FirstOrDefault(m => m.NombreMigracion == nombreTablaMigracion);
			if (ultimaMigracionObj != null)
				ultimaMigracionObj.UltimaMigracion = ultimaMigracion;
			else
			{
				ultimaMigracionObj = new BD.TESA_Migracion()
				{
					UltimaMigracion = ultimaMigracion,
					NombreMigracion = nombreTablaMigracion
				};
				_DC.TESA_Migracions.InsertOnSubmit(ultimaMigracionObj);
			}
			_DC.SubmitChanges();
		}
		#region Conexión
		/// <summary>
		/// Checks server, port, user name and password in that order. The first missing value is
		/// logged and thrown, so only one problem is reported per call.
		/// </summary>
		private void ComprobarDatosConexion()
		{
			if (string.IsNullOrEmpty(this._Configuracion.ServidorWS))
			{
				var mensaje = "***** Error en la configuración de conexión al Web Service: Dirección del servidor no válida *****";
				EnviarEventoLog(mensaje);
				throw new Exception(mensaje);
			}
			if (this._Configuracion.PuertoServidorWS == 0)
			{
				var mensaje = "***** Error en la configuración de conexión al Web Service: Puerto del servidor no válido *****";
				EnviarEventoLog(mensaje);
				throw new Exception(mensaje);
			}
			if (string.IsNullOrEmpty(this._Configuracion.NombreAccesoWS))
			{
				var mensaje = "***** Error en la configuración de conexión al Web Service: Nombre de acceso no válido *****";
				EnviarEventoLog(mensaje);
				throw new Exception(mensaje);
			}
			if (string.IsNullOrEmpty(this._Configuracion.PasswordAccesoWS))
			{
				var mensaje = "***** Error en la configuración de conexión al Web Service: Contraseña de acceso no válida *****";
				EnviarEventoLog(mensaje);
				throw new Exception(mensaje);
			}
		}
		/// <summary>
		/// Calls `doorGetAll` with the configured credentials only to see whether it throws. The
		/// result is discarded. Any failure clears `_Autenticated` and is rethrown with the
		/// original exception inside.
		/// </summary>
		private void ComprobarConexionWS()
		{
			try
			{
				EvitarErrorSSL();
				using (var tesa = new DoorsWebService.DoorsWebService())
				{
					tesa.Url = $"{CadenaConexionWS}DoorsWebService";
					tesa.doorGetAll(Configuracion.NombreAccesoWS, Configuracion.PasswordAccesoWS);
				}
			}
			catch (Exception ex)
			{
				_Autenticated = false;
				throw new Exception($"Error al comprobar la conexión con el Web Service de TESA. {ex.Message}", ex);
			}
		}
		/// <summary>
		/// Empties both static user caches, so the next lookups fetch fresh data from the service.
		/// </summary>
		private void VaciarCache()
		{
			cacheUserInfoPorIdUsuarioQualeto.Clear();
			cacheUserInfoPorIdTesa.Clear();
		}
		public static void EvitarErrorSSL()
		{
			// Replaces the global `ServicePointManager` callback for the whole process. A
			// certificate is accepted only when the reported policy errors are `None`.
			ServicePointManager.ServerCertificateValidationCallback =
				(s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
		}
		#endregion

		#region Acceso Empleados
		/// <summary>
		/// A null contractor employee returns true. Otherwise the employee's entity must have at
		/// least one active-site row and no document flagged as an error. Any exception in either
		/// check is logged and counts as no access.
		/// </summary>
		public static bool EsPersonaConAccesoValido(int IDPersona, BD.CTT_Empleado empleadoContrata)
		{
			if (empleadoContrata != null)
			{
				#region Obras Activas
				try
				{
					var obras = _DC.VCTT_EntidadActivaObras.Where(x => x.ID == empleadoContrata.IDEntidad).ToList();
					if (obras == null || obras.Count == 0)
					{
						return false;
					}
				}
				catch (Exception ex)
				{
					PGLog.LogInfo(string.Format("***Error**** en el proceso de validación de los permisos de acceso de un empleado de contratas. Error al comprobar que está asignado a una obra activa. {0}", ex.Message));
					return false;
				}
				#endregion

				#region Docs en regla
				try
				{
					var listaDatos = CargarDocsEntidad(empleadoContrata.IDEntidad);
					// A document with `Error` equal to 1, derived from the bool column in
					// `CargarDocsEntidad`, denies access.
					if (listaDatos == null || listaDatos.Any(x => x.Error == 1))
					{
						return false;
					}
				}
				catch (Exception ex)
				{
					PGLog.LogInfo(string.Format("***Error**** en el proceso de validación de los permisos de acceso de un empleado de contratas. Error al comprobar sus documentos en regla. {0}", ex.Message));
					return false;
				}
				#endregion
			}

			return true;
		}
		public static List<DocumentosEntidad> CargarDocsEntidad(int idEntidad)
		{
			// The entity id is formatted into the SQL text. The query returns the current document
			// types of the entity, joined with their state, type, entity-type and entity names.
			var sql = string.Format("select distinct e.*,estado.Nombre, t.Nombre as SituacionDocumento,n.Nombre, de.Nombre FROM CTT_EntidadTiposDocActuales({0}) e JOIN VCTT_DatosEntidad de ON de.ID = e.IDEntidad join CTT_Estado estado on estado.ID = e.IDEstado JOIN CTT_TipoDocumento t ON t.id = e.idtipodocumento JOIN CTT_TipoEntidad n ON n.ID = t.Tipo", idEntidad);
			// Columns are read by position. The four names appended after `e.*` are read at
			// indexes 8–11, so this mapping assumes `e.*` yields columns 0–7 in this order. Adding
			// or removing a column there shifts every later index.
			return _DC.EjecutarConsultaSQL(sql).AsEnumerable().Select(row =>
					   new DocumentosEntidad
					   {
						   IDEntidad = row.Field<int>(0),
						   IDTipoDocumento = row.Field<int>(1),
						   IDTipoEntidad = row.Field<int>(2),
						   IDEstado = row.Field<int>(5),
						   Error = row.Field<bool>(7) ? 1 : 0,
						   SituacionDocumento = row.Field<string>(8),
						   NombreDoc = row.Field<string>(9),
						   NombreTipoEntidad = row.Field<string>(10),
						   NombreEntidad = row.Field<string>(11),
					   }).ToList();
		}
		#endregion

		#region Campos Extra Personalizados
		/// <summary>
		/// Crear campo personalizado
		/// </summary>
		/// <returns>Campo personalizado creado</returns>
		public static BD.PAC_Configuracion_CamposExtra CrearCampoPersonalizado(string etiqueta)
		{
			// Creates a custom field on the workers table, adds its physical column and records it
			// in the migration table under its label.
			var campoPersonalizado = new BD.PAC_Configuracion_CamposExtra();

			#region Datos básicos
			campoPersonalizado.Etiqueta = etiqueta;
			campoPersonalizado.Descripcion = etiqueta;
			try
			{
				// New fields go after the current highest order. For example, existing orders 3
				// and 7 give 8. If reading the maximum throws, the order falls back to 1.
				campoPersonalizado.Orden = _DC.PAC_Configuracion_CamposExtras.Where(x => x.Tabla == Tabla_TRA_Trabajadores).Select(x => x.Orden).Max() + 1;
			}
			catch
			{
				campoPersonalizado.Orden = 1;
			}
			campoPersonalizado.SoloLectura = false;
			campoPersonalizado.Tabla = Tabla_TRA_Trabajadores;
			#endregion
			#region Tipo y valor por defecto
			switch (etiqueta)
			{
				// These six labels become yes/no label fields defaulting to the "No" resource
				// value.
				case CampoPersonalizadoPuedeAbrirPuertasBloqueadas:
				case CampoPersonalizadoDiscapacitado:
				case CampoPersonalizadoRegistraAperturasEnLaTarjeta:
				case CampoPersonalizadoNoAbreSiNoPuedeGuardarMasAperturas:
				case CampoPersonalizadoModificaSuPropioPlanDeCierre:
				case CampoPersonalizadoActualizarTarjetasCada:
					campoPersonalizado.Tipo = BD.PAC_Configuracion_CamposExtra.DaCadenaEnum(BD.PAC_Configuracion_CamposExtra.EnumTipoSistema.BooleanoEtiqueta);
					campoPersonalizado.ValorDefecto = Resources.GestorInfoPer_ValorNo;
					break;
				// The interval is an integer field starting at "0".
				case CampoPersonalizadoActualizarTarjetasCadaIntervalo:
					campoPersonalizado.Tipo = BD.PAC_Configuracion_CamposExtra.DaCadenaEnum(BD.PAC_Configuracion_CamposExtra.EnumTipoSistema.Integer);
					campoPersonalizado.ValorDefecto = "0";
					break;
				// The units field is a list whose options are newline-separated, days then hours,
				// with days as the default.
				case CampoPersonalizadoActualizarTarjetasCadaUnidades:
					campoPersonalizado.Tipo = BD.PAC_Configuracion_CamposExtra.DaCadenaEnum(BD.PAC_Configuracion_CamposExtra.EnumTipoSistema.Lista);
					campoPersonalizado.ValorDefecto = CampoPersonalizadoActualizarTarjetasCadaUnidadesDias;
					campoPersonalizado.Parametros =
					string.Join(
						Environment.NewLine,
						new[]
						{
							CampoPersonalizadoActualizarTarjetasCadaUnidadesDias,
							CampoPersonalizadoActualizarTarjetasCadaUnidadesHoras
						});
					break;
				// Any other label becomes a text field with parameter 512.
				default:
					campoPersonalizado.Tipo = BD.PAC_Configuracion_CamposExtra.DaCadenaEnum(BD.PAC_Configuracion_CamposExtra.EnumTipoSistema.Texto);
					campoPersonalizado.Parametros = 512.ToString();
					break;
			}
			#endregion
			#region NombreCampo
			// A placeholder name is saved first, because the final name needs the database id. For
			// example, id 42 gives "Campo_42".
			campoPersonalizado.NombreCampo = "aux";
			_DC.PAC_Configuracion_CamposExtras.InsertOnSubmit(campoPersonalizado);
			_DC.SubmitChanges();
			campoPersonalizado.NombreCampo = "Campo_" + campoPersonalizado.ID;
			_DC.SubmitChanges();
			#endregion
			#region Crear campo en BBDD y modificar entidad de Linq
			// Generates and runs the script that adds the matching column to the worker
			// extra-fields table, then saves again.
			var sql = campoPersonalizado.GenerarScriptNuevaColumna(Tabla_TRA_Trabajador_CamposExtra);
			InterfazBD.GestionBD.EjecutarScript(_DC, sql);
			_DC.SubmitChanges();
			#endregion

			// Records the field id against its label as migrated, so the field can be found by
			// label in the migration table.
			_DC.MIG_Migracions.InsertOnSubmit(
				new BD.MIG_Migracion()
				{
					IDQualeto = campoPersonalizado.ID,
					Objeto = etiqueta,
					Tabla = NombreMigracionCamposPersonalizados,
					Migrado = true
				});
			_DC.SubmitChanges();
			return campoPersonalizado;
		}
		#endregion

		#region Puertas
		public partial class ObjetoMigrablePuerta : ObjetoMigrable
		{
			/// <summary>
			/// TESA door id. It is stored as the migration record's `Objeto` text when a door is
			/// created.
			/// </summary>
			public int IDPuertaTESA { get; set; }

			public override object IDObjetoAMigrar => ((BD.REC_Recurso)ObjetoAMigrar).ID;

			/// <summary>
			/// The instance and static names give the same string. The static one can be read
			/// without an instance.
			/// </summary>
			public override string TablaMigracion => $"{NombreMigracion}_Puerta";

			public static string NombreTablaMigracion => $"{NombreMigracion}_Puerta";

			/// <summary>
			/// Copies only the serial number and configuration onto the existing resource, marks
			/// its migration row as migrated, and saves. It returns the given id even when no
			/// resource with that id exists.
			/// </summary>
			public override int? ModificarObjetoEnDestino(int id)
			{
				var recurso = _DC.REC_Recursos.FirstOrDefault(r => r.ID == id);
				if (recurso != null)
				{
					var recursoOrigen = (BD.REC_Recurso)ObjetoAMigrar;
					recurso.NSerie = recursoOrigen.NSerie;
					recurso.Configuracion = recursoOrigen.Configuracion;
				}
				var migracion = _DC.MIG_Migracions.FirstOrDefault(m => m.Tabla == TablaMigracion && m.IDQualeto == id);
				if (migracion != null)
					migracion.Migrado = true;
				_DC.SubmitChanges();
				return id;
			}

			/// <summary>
			/// Builds the destination resource and inserts it. The first save assigns its id, which
			/// the migration record then needs, so a second save stores the record that links the
			/// new id to the TESA door id.
			/// </summary>
			public override int NuevoObjetoEnDestino()
			{
				GuardarComoObjetoDestino();
				var recursoDestino = (BD.REC_Recurso)ObjetoDestino;
				_DC.REC_Recursos.InsertOnSubmit(recursoDestino);
				_DC.SubmitChanges();
				_DC.MIG_Migracions.InsertOnSubmit(
					new BD.MIG_Migracion()
					{
						IDQualeto = recursoDestino.ID,
						Objeto = IDPuertaTESA.ToString(),
						Tabla = TablaMigracion,
						Migrado = true
					});
				_DC.SubmitChanges();
				return recursoDestino.ID;
			}
		}
		#endregion
	}
}
