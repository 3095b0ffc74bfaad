using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.Seguridad.Entidades
{
	/// <summary>
	/// Entidad que contiene la información de un usuario.
    /// Implementa la Interface IEntidad
	/// </summary>
    [Serializable]
    [DataContract, KnownType(typeof(MelvatiaValorCatalogo)), KnownType(typeof(MelvatiaRol))]
    public class MelvatiaUsuario : MelvatiaEntidad, IUsuario
	{
	    /// <summary>
        /// Obtiene el código hash a partir de la identificación del usuario
        /// </summary>
        /// <returns>Un valor numérico</returns>
        public override int GetHashCode()
        {
            // Uses the same field as Equals, so equal users always get the same hash. A null
            // identification hashes to 0. Changing IdentificacionUsuario while the object is in a
            // hash set or used as a dictionary key makes it impossible to find.
            return (IdentificacionUsuario == null) ? 0 : IdentificacionUsuario.GetHashCode();
        }

        /// <summary>
        /// Compara dos usuarios por su identificación
        /// </summary>
        /// <param name="obj">Un objeto</param>
        /// <returns>Un valor booleano</returns>
        public override bool Equals(object obj)
        {
            // Accepts MelvatiaUsuario and derived instances. Other IUsuario implementations are
            // never equal to this one.
            MelvatiaUsuario usuario = obj as MelvatiaUsuario;
            // Case-sensitive ordinal string comparison, and no other field is compared. Two users
            // whose identification is null count as equal.
            return usuario != null && usuario.IdentificacionUsuario == IdentificacionUsuario;
        }

        /// <summary>
        /// Muestra los 3 campos identificadores
        /// </summary>
        /// <returns>Una cadena</returns>
        public override string ToString()
        {
            // No separators, and null parts become empty. Consecutive "U7", code 12 and
            // identification "X9" give "U712X9".
            return $"{ConsecutivoUsuario}{CodigoUsuario}{IdentificacionUsuario}";
        }
		/// <summary>
		/// Constructor
		/// </summary>
		public MelvatiaUsuario()
		{
			// TipoUsuario is typed to the concrete MelvatiaValorCatalogo, so that type is
			// requested here. TipoUsuario is not a data member, and DataContractSerializer skips
			// this constructor, so on that path it comes only from TipoUsuarioSerializado.
			TipoUsuario = ContenedorTipos.ObtenerInstancia<MelvatiaValorCatalogo>();
		}
	    /// <summary>
	    /// Descomposición del UserName para actualización
	    /// </summary>
	    /// <param name="UserName">Propiedad de UserName del sistema</param>
	    public void UsuarioUserName(string UserName)
	    {
	        // UserName must not be null, because IndexOf is called on it directly. An ampersand
	        // takes precedence over any backslash.
	        if (UserName.IndexOf('&') != -1)
	        {
	            string[] arrayPar = UserName.Split('&');
	            // Only exactly three ampersand-separated parts keep the first part, and empty
	            // parts still count: "ab&cd&ef" and "ab&&" both give "ab". "ab&cd" and "a&b&c&d"
	            // keep the whole string, ampersands included.
	            if (arrayPar.Length == 3)
	            {
	                IdentificacionUsuario = arrayPar[0];
	                return;
	            }
	            IdentificacionUsuario = UserName;
	            return;
	        }
	        // With no ampersand, exactly two backslash-separated parts keep the part before the
	        // backslash: "ab\cd" gives "ab". No backslash, or two or more, keeps the whole input.
	        string[] arrayNom = UserName.Split('\\');
	        if (arrayNom.Length == 2)
	        {
	            IdentificacionUsuario = arrayNom[0];
	            return;
	        }
	        // Fallback: the input is stored unchanged, even when it is empty.
	        IdentificacionUsuario = UserName;
	    }

	    #region Propiedades

        #region Colección de Propiedades Generales
	    /// <summary>
        /// Obtiene y establece el código del usuario
        /// </summary>
        [DataMember, DisplayName("Código:")]
        public Int32? CodigoUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el consecutivo del usuario
        /// </summary>
        [DataMember]
        public String ConsecutivoUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el valor alfanumérico del usuario.
        /// </summary>
        /// <value>Identificacion</value>
        [DataMember]
        public String Identificacion { get; set; }

        /// <summary>
        /// Obtiene y establece la fecha de nacimiento del usuario
        /// </summary>
        /// <value>FechaNacimiento</value>
        [DataMember, Required(ErrorMessage = "El campo Fecha de Nacimiento es requerido"), RegularExpression(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$", ErrorMessage = "El formato del campo fecha de nacimiento no es correcto (dd/MM/yyyy).")]
        public String FechaNacimiento { get; set; }

        /// <summary>
        /// Obtiene y establece la identificación del usuario
        /// </summary>
        /// <value>IdentificacionUsuario</value>
        [DataMember, Required(ErrorMessage = "El campo Identificación Usuario es requerido"), RegularExpression(@"^\d{4}-\d{6}-\d{6}|0\d{1}-\d{4}-\d{4}|[\S\s]{5,30}", ErrorMessage = "El formato de cédula no es válido.")]
        public String IdentificacionUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el correo externo del usuario
        /// </summary>
        /// <value>CorreoExternoUsuario</value>
        [DataMember, Required(ErrorMessage = "El campo Correo es requerido"), DisplayName("Correo Externo:"), RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$", ErrorMessage = "El formato del correo no es válido.")]
        public String CorreoExternoUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre del usuario
        /// </summary>
        /// <value>Nombre</value>
        [DataMember, Required(ErrorMessage = "El campo Nombre es requerido")]
        public String NombreUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el apellido del usuario
        /// </summary>
        /// <value>Apellidos</value>
        [DataMember, Required(ErrorMessage = "El campo Apellidos es requerido")]
        public String ApellidosUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre completo del usuario
        /// </summary>
        /// <value>NombreCompleto</value>
        [DataMember, Required(ErrorMessage = "El campo Nombre es requerido")]
        public String NombreCompletoUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el teléfono del usuario
        /// </summary>
        /// <value>Teléfono</value>
        [DataMember, DisplayName("Teléfono:")]
        public String TelefonoUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el número de celular del usuario
        /// </summary>
        /// <value>TelefonoCelular</value>
        [DataMember, Required(ErrorMessage = "El campo Móvil de Usuario es requerido"), DisplayName("Móvil:")]
        public String TelefonoCelularUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el operador celular del usuario
        /// </summary>
        /// <value>OperadorCelular</value>
        [DataMember, Required(ErrorMessage = "El campo Operador es requerido"), DisplayName("Operador:")]
        public MelvatiaValorCatalogo OperadorCelularUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el tipo del usuario
        /// </summary>
        /// <value>TipoUsuario</value>
        [XmlIgnore, Required(ErrorMessage = "El campo Tipo de Usuario es requerido"), DisplayName("Tipo:")]
        public MelvatiaValorCatalogo TipoUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece el género del usuario.
        /// </summary>
        /// <value>Género</value>
        [DataMember, Required(ErrorMessage = "El campo Género del usuario es requerido"), DisplayName("Género:")]
        public MelvatiaValorCatalogo GeneroUsuario { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de identificacion
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Tipo Identificación es requerido"), DisplayName("Tipo Identificacion:")]
        public MelvatiaValorCatalogo TipoIdentificacion { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre del tipo de identificacion
        /// </summary>
        [DataMember]
        public String NombreTipoIde { get { return TipoIdentificacion != null ? TipoIdentificacion.NombreCatalogo : ""; } set { if (TipoIdentificacion != null) TipoIdentificacion.NombreCatalogo = value; else { TipoIdentificacion = new MelvatiaValorCatalogo(); TipoIdentificacion.NombreCatalogo = value; } } }
        #endregion

        #region Colección de Propiedades Serialziadas

        /// <summary>
        /// Propiedad serializada del TipoUsuario que corresponde al objeto TipoUsuario
        /// </summary>
        [DataMember, XmlElement("TipoUsuario")]
        public String TipoUsuarioSerializado { get { return MelvatiaAsistenteSerializacion<MelvatiaValorCatalogo>.XmlSerialize(TipoUsuario); } set { TipoUsuario = MelvatiaAsistenteSerializacion<MelvatiaValorCatalogo>.XmlDeSerialize(value); } }
        #endregion

        #region Coleccion de Propiedades de Seguridad

        /// <summary>
        /// Indica si el usuario está activo o está inhabilitado.
        /// </summary>
        /// <value>IndicadorActivo</value>
        [DataMember(EmitDefaultValue = false)]
        public Boolean? IndicadorActivo { get; set; }
        /// <summary>
        /// Obtiene y establece el correo del usuario
        /// </summary>
        /// <value>Correo</value>
        [DataMember, DisplayName("Correo:"), Required(ErrorMessage = "El campo Correo es requerido"), RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$", ErrorMessage = "El formato del Correo no es válido.")]
        public String CorreoUsuario { get; set; }

        /// <summary>
        /// Objeto que contiene la lista de todos los roles
        /// </summary>
        [XmlIgnore, Required(ErrorMessage = "El campo Roles es requerido")]
        public List<MelvatiaRol> Roles { get; set; }

        /// <summary>
        /// Objeto serializado que contiene la lista de todos los roles
        /// </summary>
        [DataMember]
        public String RolesSerializado { get { return MelvatiaAsistenteSerializacion<List<MelvatiaRol>>.XmlSerialize(Roles); } set { Roles = MelvatiaAsistenteSerializacion<List<MelvatiaRol>>.XmlDeSerialize(value); } }
        /// <summary>
        /// Objeto serializado que contiene la lista de todos los sistemas
        /// </summary>
        [DataMember]
        public String SistemasSerializado { get { return MelvatiaAsistenteSerializacion<List<MelvatiaSistema>>.XmlSerialize(Sistemas); } set { Sistemas = MelvatiaAsistenteSerializacion<List<MelvatiaSistema>>.XmlDeSerialize(value); } }

        /// <summary>
        /// Lista formada de todos los roles (RolesSerializado) separados por ";"
        /// </summary>
        [DataMember]
        public String ListaRoles { get; set; }

        /// <summary>
        /// Lista separada por ; de los identificaciones de usuario (como mínimo hasta el momento sería de un solo usuario)
        /// </summary>
        [DataMember]
        public String ListaUsuarios { get; set; }        

        /// <summary>
        /// Obtiene y establece la clave del usuario
        /// </summary>
        /// <value>Clave</value>
        [DataMember]
        public String Clave { get; set; }
                  
        /// <summary>
        /// Obtiene y establece el nombre del grupo de autenticación del usuario.
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Grupo Autenticación es requerido")]
        public String NomGrupoAutenticacion { get; set; }
        /// <summary>
        /// Obtiene y establece la identificación del usuario en el dominio, además se usa para la búsqueda por el atributo general
        /// de Identificación del usuario en otros repositorios del usuario
        /// </summary>
	    [DataMember]
        public String IdentificacionUsuarioAD { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre de la entidad
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Entidad es requerido")]
        public String NomEntidad { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre del tipo de identificación del usuario.
        /// </summary>
        [DataMember]
        public String NombreTipoIdentificacion { get; set; }

        /// <summary>
        /// Obtiene y establece el objeto que contiene los parámetros de autenticación.
        /// </summary>
        [DataMember, XmlIgnore]
        public IParametrosAutenticacion ParametrosSeguridad { get; set; }

        /// <summary>
        /// Obtiene y establece la fecha y hora de la última actividad realizada por el usuario.
        /// </summary>
        [DataMember]
        public DateTime? FechaUltimaActividad { get; set; }

        /// <summary>
        /// Obtiene y establece la fecha y hora del último inicio de sesión del usuario.
        /// </summary>
        [DataMember]
        public DateTime? FechaUltimoInicioSesion { get; set; }

        /// <summary>
        /// Obtiene y establece la fecha y hora del último cambio de clave del usuario.
        /// </summary>
        [DataMember]
        public DateTime? FechaCambioClave { get; set; }

        /// <summary>
        /// Obtiene y establece la fecha y hora del registro del usuario.
        /// </summary>
        [DataMember]
        public DateTime? FechaRegistro { get; set; }

        /// <summary>
        /// Indica si el usuario está bloqueado o no.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean? IndBloqueado { get; set; }

        /// <summary>
        /// Obtiene y establece el número de intentos fallidos de clave.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int NumIntentosFallidosClave { get; set; }

        /// <summary>
        /// Indica si la clave ha sido bloqueada para este usuario.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IndClaveBloqueada { get; set; }
        /// <summary>
        /// Obtiene y establece el código secreto de la clave OTP.
        /// </summary>
        [DataMember]
        public string CodSecretoOTP { get; set; }

        /// <summary>
        /// Obtiene y establece el contador para la clave OTP.
        /// </summary>
        [DataMember]
        public int ContOTP { get; set; }

        /// <summary>
        /// Obtiene y establece si se repone la clave OTP en la próxima autenticación del usuario. 
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IndReponerOTP { get; set; }

        /// <summary>
        /// Obtiene o establece el número máximo de claves en el histórico.
        /// </summary>
        [DataMember]
        public int NumMaximoClavesEnHistorico { get; set; }

        /// <summary>
        /// Indica si el usuario está en línea o no en el núcleo de seguridad
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
	    public bool IndEnLinea { get; set; }

        /// <summary>
        /// Obtiene o establece la fecha y hora del último bloque en que un mantenimiento de usuario intentó cambiar el estado del mismo, si éste tuvo
        /// inconvenientes por estar en línea, etc.
        /// </summary>
        [DataMember]
	    public DateTime? FecUltimoBloqueo { get; set; }

        /// <summary>
        /// Obtiene o establece la última vez que el usuario falló en la clave.
        /// </summary>
        [DataMember]
        public DateTime? FechaClaveFallida { get; set; }

        /// <summary>
        /// Obtiene o setea el código de la entidad a la que está asociado el usuario
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Entidad es requerido")]
	    public int? EntidadUsuario { get; set; }

        /// <summary>
        /// Obtiene o establece la lista de códigos de entidades que administra el usuario.
        /// </summary>
        [DataMember]
        public String EntidadesAsociadas { get; set; }

        /// <summary>
        /// Indica si la clave del usuario está codificada.
        /// </summary>
        [DataMember]
        public bool IndClaveCodificada { get; set; }

        /// <summary>
        /// Indica si la clave actual del usuario está codificada.
        /// </summary>
        [DataMember]
        public bool IndClaveActualCodificada { get; set; }

        /// <summary>
        /// Obtiene y establece la clave actual del usuario, hasta que se actualice la clave.
        /// </summary>
        [DataMember]
        public string ClaveActual { get; set; }

        /// <summary>
        /// Obtiene y establece la lógica para la autenticación del usuario.
        /// </summary>
        [DataMember, XmlIgnore, Required(ErrorMessage = "El campo Grupo Autorización es requerido")]
        public IGrupoAutenticacion GrupoAutenticacion { get; set; }
        /// <summary>
        /// Obtiene y establece la foto del usuario
        /// </summary>
        [DataMember]
        public byte[] FotoUsuario { get; set; }

        /// <summary>
        /// Obtiene y establece la Url de la imagen del usuario
        /// </summary>
        [DataMember]
        public string UrlFotoUsuario { get; set; }

        /// <summary>
        /// Objeto que contiene la lista de todos los Sistemas
        /// </summary>
        [XmlIgnore, Required(ErrorMessage = "El campo Sistema es requerido")]
        public List<MelvatiaSistema> Sistemas { get; set; }

        /// <summary>
        /// Propiedad serializada del CodigoSistema
        /// </summary>
        [DataMember]
        public string CodigoSistema { get; set; }
        /// <summary>
        /// Tipo de la imagen del usuario
        /// </summary>
        /// <para>
        /// 1: byte[], 2: url, 3:imagen base 64
        /// </para>
        [DataMember]
        public byte TipoImagen { get; set; }
        #endregion
        #endregion
    }
}
