using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Collections.Generic;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
	///  Entidad que contiene la información de un parámetro
	/// </summary>
    [Serializable, DataContract]
    public class MelvatiaValorCatalogo : MelvatiaEntidad, IValorCatalogo
    {
        #region Enum

        /// <summary>
        /// Enumerador que relaciona los tipos de valor de código con los CodigoCatalogo
        /// en los parámetros almancenados en en BDD.
        /// </summary>
        public enum MelvatiaCatalogos
        {
            /// <summary>
            /// Consecutivo del Sistema
            /// </summary>
            CONSECUTIVOS = 5,
            /// <summary>
            /// Tipos_Sistema del Sistema
            /// </summary>
            TIPOS_SISTEMA = 13,
            /// <summary>
            /// Tipos_Recurso del Sistema
            /// </summary>
            TIPOS_RECURSO = 16,
            /// <summary>
            /// Tipos_Usuario del Sistema
            /// </summary>
            TIPOS_USUARIO = 21,
            /// <summary>
            /// Menu del Sistema
            /// </summary>
            MENU = 17,
            /// <summary>
            /// Acción del Sistema
            /// </summary>
            ACCION = 19
        }

        /// <summary>
        /// Enumerador que relaciona los tipos de valor de código con los CodigoCatalogo
        /// en los parámetros almancenados en la BDD Seguridad.
        /// </summary>
        public enum MelvatiaTiposConsecutivo
        {   /// <summary>
            /// El enumerado Error.
            /// </summary>
            ERROR = 6,
            /// <summary>
            /// El enumerado Transacciones.
            /// </summary>
            TRANSACCION = 7,
            /// <summary>
            /// El enumerado MensajeriaServicio.
            /// </summary>
            SERVICIOMENSAJERIA = 8,
            /// <summary>
            /// El enumerado Alertas.
            /// </summary>
            ALERTA = 9,
            /// <summary>
            /// El enumerado Sistemas.
            /// </summary>
            SISTEMA = 10,
            /// <summary>
            /// El enumerado Perfiles.
            /// </summary>
            PERFIL = 11,
            /// <summary>
            /// El enumerado Rol.
            /// </summary>
            ROL = 12,
            /// <summary>
            /// El enumerado Usuario
            /// </summary>
            USUARIO = 13,
            /// <summary>
            /// El enumerado Recurso
            /// </summary>
            RECURSO = 14,
            /// <summary>
            /// El enumerado ParametroSeguridad.
            /// </summary>
            PARAMETROSAUTENTICACION = 15,
            /// <summary>
            /// El enumerado GrupoSeguridad.
            /// </summary>
            GRUPOAUTENTICACION = 16
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public MelvatiaValorCatalogo()
        {
            // Fills ValorPadre with an instance from the type container, so ValorPadreSerializado
            // has an object to write. TipoParametro and ValoresCatalogo are not set here and stay
            // null, so their serialized properties return null. XmlSerializer creates objects
            // through this public parameterless constructor, so a deserialized item starts with
            // this instance. It is replaced only when a ValorPadre element is read, and then it
            // becomes null if that element cannot be turned back into an IValorCatalogo. The data
            // contract serializer runs no constructor, so with it ValorPadre comes only from
            // ValorPadreSerializado. IndInicializarJerarquia stays false with this constructor.
            ValorPadre = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indInicializarJerarquia">Indica si es necesario inicializar la jerarquía</param>
        public MelvatiaValorCatalogo(Boolean indInicializarJerarquia)
        {
            // This constructor does not use the container, so ValorPadre stays null and
            // ValorPadreSerializado returns null until a parent is assigned.
            // IndInicializarJerarquia has only a getter, so a constructor is the only place it can
            // be set. It has no DataMember, and XmlSerializer writes only read-write properties,
            // so neither serializer carries the flag. A copy rebuilt from XML or from a data
            // contract always reads false. Callers that need the hierarchy flag must build the
            // object with this constructor in the same process.
            IndInicializarJerarquia = indInicializarJerarquia;
        }

        #region Propiedades.

        /// <summary>
        /// Obtiene o establece el código almacenado en la hilera IdentificadorJerarquia donde se esta referenciando el código del padre.
        /// </summary>
        [DataMember]
        public virtual Int32? CodigoValorPadre { get; set; }

        /// <summary>
        /// Obtiene o establece la fecha validez inicial del valor de catalogo a partir de la que es válido o vigente.        
        /// </summary>
        [DataMember, ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$", ErrorMessage = "El campo Fecha de Vigencia no tiene el formato correcto.")]
        public virtual DateTime? FechaValidezInicial { get; set; }

        /// <summary>
        /// Obtiene o establece la fecha de validez final del valor de catálogo, a partir de la que el parametro ya no es valido o vigente.
        /// </summary>
        [DataMember, ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$", ErrorMessage = "El campo Fecha de Vigencia Final no tiene el formato correcto.")]
        public virtual DateTime? FechaValidezFinal { get; set; }

        /// <summary>
        /// Obtiene y establece la propiedad serializada que contiene 
        /// los valores de ValorCatálogo relacionados con el tipo
        /// </summary>
        [DataMember, XmlElement("TipoParametro")]
        public String TipoParametroSerializado { get { return MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlSerialize(TipoParametro); } set { TipoParametro = MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlDeSerialize(value); } }

        /// <summary>
        /// Obtiene y establece la propiedad serializada que contiene
        /// los valores de ValorCatálogo relacionados con el tipo
        /// </summary>
        [DataMember, XmlElement("ValorPadre")]
        public String ValorPadreSerializado { get { return MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlSerialize(ValorPadre); } set { ValorPadre = MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlDeSerialize(value); } }

        /// <summary>
        /// Obtiene y establece el Nombre padre del valor catalogo sólo para búsquedas.
        /// </summary>
        internal String NombreValorPadre { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre del valor de catálogo sólo para búsquedas.
        /// </summary>
        internal String NombreValorCatalogo { get; set; }

        /// <summary>
        /// Obtiene y establece la propiedad serializada que contiene
        /// los valores de ValorCatálogo relacionados con el tipo
        /// </summary>
        [DataMember, XmlElement("ValoresCatalogo")]
        public String ValoresCatalogoSerializado { get { return MelvatiaAsistenteSerializacion<IEnumerable<IValorCatalogo>>.XmlSerialize(ValoresCatalogo); } set { ValoresCatalogo = MelvatiaAsistenteSerializacion<IEnumerable<IValorCatalogo>>.XmlDeSerialize(value); } }

        /// <summary>
        /// Obtiene y establece el codigo de valor de catalogo a partir de la jerarquia de codigos.
        /// </summary>
        [DataMember]
        public virtual Int32? CodigoValor { get; set; }
        
        /// <summary>
        /// Obtiene y establece si el valor de catálogo esta activo o inactivo.
        /// </summary>
        [DataMember]
        public virtual Boolean? IndicadorActivo { get; set; }        

        /// <summary>
        /// Obtiene o establece el nombre del valor de catalogo.
        /// </summary>        
        [DataMember, Required(ErrorMessage = " El Nombre es requerido"), DisplayName("Nombre:")]
        public string NombreCatalogo { get; set; }

        /// <summary>
        /// Obtiene o establece el valor de la descripción del valor de catálogo.
        /// </summary>
        [DataMember]
        public virtual String Valor { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo del valor de catálogo.
        /// </summary>
        [XmlIgnore]
        public virtual IValorCatalogo TipoParametro { get; set; }

        /// <summary>
        /// Obtiene y establece el Valor de catálogo del valor de código padre del valor del código.
        /// </summary>
        [XmlIgnore]
        public IValorCatalogo ValorPadre { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre del valor de catálogo padre.
        /// </summary>
        [DataMember]
        public string NombrePadre { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre del tipo de valor de catálogo al que
        /// pertenece el valor del catálogo.
        /// </summary>
        [DataMember]
        public string NombreTipoParametro { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre de la jerarquia para recorrer el árbol del Catalogo
        /// </summary>
        /// <value>
        /// The nombre jerarquia.
        /// </value>
        public String NombreItemCatalogo { get; set; }

        /// <summary>
        /// Obtiene y establece la colección de valores de códigos relacionados con un mismo tipo, es decir, una lista.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<IValorCatalogo> ValoresCatalogo { get; set; }

        /// <summary>
        /// Campo para el método de Referenciar en el valor de catálogo, indica si es necesario inicializar la jerarquía o no.
        /// </summary>
        public Boolean IndInicializarJerarquia { get; }
        
        #endregion
    }
}
