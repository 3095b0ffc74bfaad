using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.Seguridad.Entidades
{
	/// <summary>
	/// Entidad que contiene la información de un sistema.
    /// Implementa la Interface IEntidad
	/// </summary>
    [Serializable]
    [DataContract, KnownType(typeof(MelvatiaValorCatalogo)), KnownType(typeof(MelvatiaServicioMensajeria))]
    public class MelvatiaSistema : MelvatiaEntidad, ISistema
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public MelvatiaSistema()
		{
			// DataContractSerializer does not run this constructor. On that path TipoSistema and
			// Entidad come only from TipoSistemaSerializado and EntidadSerializado. Data members
			// are read sorted by name: EntidadSerializado comes before NombreEntidad, but
			// NombreTipo comes before TipoSistemaSerializado. The NombreTipo setter stores nothing
			// while TipoSistema is null.
			TipoSistema = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
            // Entidad must exist before NombreEntidad is set. That setter never creates an Entidad
            // and discards the value when Entidad is null.
            Entidad = ContenedorTipos.ObtenerInstancia<IEntidades>();
		}
		
		#region Propiedades
		#region Propiedades Generales
		
		/// <summary>
		/// Obtiene y establece el código de sistema
		/// </summary>
		[DataMember]
		public Int32? CodigoSistema { get; set; }

        /// <summary>
        /// Obtiene y establece el consecutivo del sistema
        /// </summary>
        [DataMember]
        public String ConsecutivoSistema { get; set; }

        /// <summary>
        /// Obtiene y establece el Nombre del sistema
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Nombre Sistema es requerido.")]
        public String NombreSistema { get; set; }

	    /// <summary>
		/// Obtiene y establece el Nombre de la entidad
		/// </summary>
		[DataMember]
        public String NombreEntidad { get { return Entidad != null ? Entidad.Nombre : ""; } set { if (Entidad != null) Entidad.Nombre = value; } }

        /// <summary>
        /// Obtiene y establece el Encargado del sistema
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Encargado es requerido.")]
        public String Encargado { get; set; }

        /// <summary>
        /// Obtiene y establece la Ip del servidor smtp
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Servidor SMTP es requerido.")]
        public String Ip_Smtp { get; set; }

	    /// <summary>
		/// Obtiene y establece el correo del sistema
		/// </summary>
		[DataMember, Required(ErrorMessage = "El campo Correo del Sistema es requerido."), RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$", ErrorMessage = "El formato del Correo Sistema no es válido.")]
        public String Correo_Sistema { get; set; }

        /// <summary>
		/// Obtiene y establece el de usuario del servidor smtp
		/// </summary>
		[DataMember, Required(ErrorMessage = "El campo Usuario del SMTP es requerido.")]
        public String Usuario_Servidor { get; set; }

        /// <summary>
        /// Obtiene y establece la contraseña del servidor smtp
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Contraseña del SMTP es requerido.")]
        public String Pass_Servidor { get; set; }

        /// <summary>
        /// Obtiene y establece RepetirPassword Servidor
        /// </summary>
        [Required(ErrorMessage = "El campo Confirmar Contraseña es requerido."), System.ComponentModel.DataAnnotations.Compare("Pass_Servidor", ErrorMessage = "Las contraseñas no coinciden.")]
        public String RepetirPassword { get; set; }

        /// <summary>
        /// Obtiene y establece el correo del encargado
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Correo del Encargado es requerido."), RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$", ErrorMessage = "El formato del Correo Encargado no es válido.")]
        public String Correo_Encargado { get; set; }

        /// <summary>
        /// Obtiene y establece el Teléfono del encargado
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Teléfono Encargado es requerido.")]
        public String Telefono_Encargado { get; set; }

		/// <summary>
		/// Obtiene y establece el ValorCatálogo correspondiente al tipo del sistema
		/// </summary>
		[XmlIgnore]
        public IValorCatalogo TipoSistema { get; set; }

        /// <summary>
        /// Obtiene el Nombre del tipo de sistema
        /// </summary>
        [DataMember]
        public String NombreTipo { get { return TipoSistema != null ? TipoSistema.NombreCatalogo : ""; } set { if (TipoSistema != null) TipoSistema.NombreCatalogo = value; } }

        /// <summary>
        /// Obtiene y establece la Descripción del sistema
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo Descripción es requerido.")]
        public String Descripcion{ get; set; }

        /// <summary>
        /// Obtiene y establece la URL de ingreso al sistema
        /// </summary>
        [DataMember, Required(ErrorMessage = "El campo URL Sistema es requerido.")]
        public String UrlSistema { get; set; }

        /// <summary>
        /// Indica si el sistema está activo o está inhabilitado
        /// </summary>
        [DataMember]
        public Boolean? IndicadorActivo { get; set; }

        /// <summary>
        /// Obtiene y establece la fecha de implementación del sistema
        /// </summary>
        [DataMember]
        public DateTime? FechaImplementacion { get; set; }	

        /// <summary>
        /// Obtiene o establece los perfiles de seguridad que contiene este sistema
        /// </summary>        
        [XmlIgnore]
        public IEnumerable<IPerfil> Perfiles { get; set; }

        /// <summary>
        /// Obtiene y establece la entidad
        /// </summary>
        [XmlIgnore]
        public IEntidades Entidad { get; set; }
        /// <summary>
        /// Obtiene y establece la lista de recursos
        /// </summary>
        [XmlIgnore]
        public IList<IRecurso> Recursos { get; set; }

        /// <summary>
        /// Obtiene y establece la imagen del sistema
        /// </summary>
        [DataMember]
        public byte[] ImagenSistema { get; set; }

        /// <summary>
        /// Obtiene y establece la URL de la imagen del sistema
        /// </summary>
        [DataMember]
        public string UrlImagenSistema { get; set; }
		#endregion

		#region Propiedades Serializadas

		/// <summary>
		/// Obtiene y establece la propiedad serializada que contiene los valores de ValorCatálogo relacionado con el tipo
		/// </summary>
		[DataMember, XmlElement("TipoSistema")]
        public String TipoSistemaSerializado { get { return MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlSerialize(TipoSistema); } set { TipoSistema = MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlDeSerialize(value); } }

        /// <summary>
        /// Obtiene y establece la propiedad serializada que contiene el objeto de Entidad
        /// </summary>
        [DataMember, XmlElement("Entidad")]
        public String EntidadSerializado { get { return MelvatiaAsistenteSerializacion<IEntidades>.XmlSerialize(Entidad); } set { Entidad = MelvatiaAsistenteSerializacion<IEntidades>.XmlDeSerialize(value); } }

        /// <summary>
        /// Obtiene y establece la lista de servidores de mensajería del sistema
        /// </summary>
        [XmlIgnore]
        public List<MelvatiaServicioMensajeria> ServiciosMensajeria { get; set; }

        /// <summary>
        /// Propiedad serializada de la lista de servidores de mensajería del sistema
        /// </summary>
        [DataMember]
        public string ServiciosMensajeriaSerializado
        {
            // The list is typed to the concrete MelvatiaServicioMensajeria, the same type listed
            // in KnownType on the class, so the helper works with a concrete element type rather
            // than an interface.
            get { return MelvatiaAsistenteSerializacion<List<MelvatiaServicioMensajeria>>.XmlSerialize(ServiciosMensajeria); }
            // Replaces the entire list; changes made to the previous list object are not carried
            // over.
            set { ServiciosMensajeria = MelvatiaAsistenteSerializacion<List<MelvatiaServicioMensajeria>>.XmlDeSerialize(value); }
        }        
		#endregion
        #region Propiedades del Servidor

        /// <summary>
        /// Propiedad que determina si el servidor usa SSL
        /// </summary>
        [DataMember]
        public bool IndicadorSSL { get; set; }

        /// <summary>
        /// Obtiene y establece el puerto del servidor smtp
        /// </summary>
        [DataMember]
        public int? PuertoSmtp { get; set; }

        /// <summary>
        /// Tipo de la imagen del sistema
        /// </summary>
        /// <para>
        /// 1: byte[], 2: url, 3:imagen base 64
        /// </para>
        [DataMember]
        public byte TipoImagen { get; set; }

        /// <summary>
        /// ImagenBase64
        /// </summary>
        [DataMember]
        public string ImagenBase64 { get; set; }

        #endregion
        #endregion
    }
}
