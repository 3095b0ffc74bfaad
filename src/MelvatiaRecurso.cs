using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Clase que representa el concepto de entidad de negocio para la entidad de recurso.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    public class MelvatiaRecurso : MelvatiaEntidad, IRecurso
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="MelvatiaRecurso" /> que
        /// es utilizados para asociarlos a los roles del sistema.
        /// </summary>
        public MelvatiaRecurso()
        {
            // Sets TipoRecurso for objects built with new or by XmlSerializer.
            // DataContractSerializer does not run this constructor, so on that path TipoRecurso
            // comes only from TipoRecursoSerializado.
            this.TipoRecurso = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
        }

        #region Miembros de IRecurso

        /// <summary>
        /// Obtiene o establece la "Identificador del tipo de un recurso".
        /// </summary>
        [DataMember]
        public int CodigoTipoRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "TipoRecursoSerializado".
        /// </summary>
        [DataMember]
        [XmlElement("TipoRecurso")]
        [DisplayName("Tipo:")]
        [Required(ErrorMessage = "El campo Tipo de recurso es requerido")]
        public string TipoRecursoSerializado
        {
            // TipoRecurso is not a data member and XmlSerializer ignores it, so this string is the
            // only form in which the catalog value is serialized. The Required check applies to
            // this string, not to the object.
            get
            {
                return MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlSerialize(TipoRecurso);
            }

            set
            {
                // Replaces the whole TipoRecurso reference; values set on the previous instance
                // are not carried over.
                TipoRecurso = MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "RecursoPadreSerializado".
        /// </summary>
        [DataMember]
        [XmlElement("RecursoPadre")]
        [DisplayName("Recurso Padre:")]
        [Required(ErrorMessage = "El campo Recurso Padre es requerido")]
        public string RecursoPadreSerializado
        {
            get
            {
                // RecursoPadre is serialized only as this nested XML string. CodigoRecursoPadre is
                // derived from it, so the parent code comes back only when this member does.
                return MelvatiaAsistenteSerializacion<IRecurso>.XmlSerialize(this.RecursoPadre);
            }

            set
            {
                RecursoPadre = MelvatiaAsistenteSerializacion<IRecurso>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "listaOrdenRecursosSerializado".
        /// </summary>
        [DataMember]
        [DisplayName("Recursos:")]
        public string listaOrdenRecursosSerializado
        {
            get
            {
                // listaOrdenRecursos is ignored by both serializers, so the child list is
                // serialized only through this string.
                return MelvatiaAsistenteSerializacion<IEnumerable<IRecurso>>.XmlSerialize(listaOrdenRecursos);
            }

            set
            {
                listaOrdenRecursos = MelvatiaAsistenteSerializacion<IEnumerable<IRecurso>>.XmlDeSerialize(value);
            }
        }     
     
        /// <summary>
        /// Obtiene o establece la "Tipo correspondiente a un recurso".
        /// </summary>
        [XmlIgnore]
        [DisplayName("Tipo:")]
        [Required(ErrorMessage = "El campo Tipo de recurso es requerido")]
        public IValorCatalogo TipoRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la "Identificador único de registro".
        /// </summary>
        [DataMember]
        [DisplayName("Código:")]
        public int? CodigoRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "CodigoRecursoPadre".
        /// </summary>
        public int? CodigoRecursoPadre
        {
            get
            {
                // Read-only and not a data member; change it by setting RecursoPadre. Null when
                // there is no parent or when the parent has no code.
                return RecursoPadre == null ? null : RecursoPadre.CodigoRecurso;
            }
        }

        /// <summary>
        /// Obtiene o establece la "Ruta".
        /// </summary>
        [DataMember]
        public string Ruta { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "OrdenTipoRecurso".
        /// </summary>
        [DataMember]
        public Int32 OrdenTipoRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la "Código principal de registro".
        /// </summary>
        [DataMember]
        public string ConsecutivoRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la "Ids de los recursos asociados al registro".
        /// </summary>
        [DataMember]
        public string ListaCodigos { get; set; }
        #endregion
        #region Propiedades Adicionales

        /// <summary>
        /// Obtiene o establece la "Sistema asociado al recurso".
        /// </summary>
        [XmlIgnore]
        [DisplayName("Sistema:")]
        [Required(ErrorMessage = "El campo Sistema es requerido")]
        public ISistema Sistema { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "NombreSistema".
        /// </summary>
        [DataMember]
        public string NombreSistema
        {
            get
            {
                // Sistema has no DataMember, so the system's name and code are serialized only
                // through NombreSistema and CodigoSistema. Returns "" instead of null when no
                // system is attached.
                return Sistema != null ? Sistema.NombreSistema : "";
            }

            set
            {
                if (Sistema != null)
                {
                    Sistema.NombreSistema = value;
                }
                else
                {
                    // Sistema is created on demand so these setters can run in any order during
                    // deserialization. CodigoSistema sorts first by name and creates the instance,
                    // and NombreSistema then writes into the same one. Setting "" still creates a
                    // system.
                    Sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
                    Sistema.NombreSistema = value;
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "CodigoSistema".
        /// </summary>
        [DataMember]
        public int? CodigoSistema
        {
            get
            {
                // Null when no system is attached, and also when the system has no code.
                return Sistema != null ? Sistema.CodigoSistema : null;
            }

            set
            {
                if (Sistema != null)
                {
                    Sistema.CodigoSistema = value;
                }
                else
                {
                    // Same on-demand creation as in NombreSistema: whichever setter runs first
                    // creates Sistema, and the second reuses it.
                    Sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
                    Sistema.CodigoSistema = value;
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la "Descripción de recurso".
        /// </summary>
        [DataMember]
        [DisplayName("Descripción:")]
        [Required(ErrorMessage = "El campo Descripción es requerido")]
        public string DescripcionRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la "Nombre del recurso".
        /// </summary>
        [DataMember]
        [DisplayName("Nombre:")]
        [Required(ErrorMessage = "El campo Nombre del recurso es requerido")]
        public string NombreRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la "Orden de substituir".
        /// </summary>
        [DataMember]
        [DisplayName("Orden:")]
        public int OrdenRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la "Recurso principal".
        /// </summary>
        [XmlIgnore]
        public IRecurso RecursoPadre { get; set; }

        /// <summary>
        /// Obtiene o establece la "Lista de recursos hijos".
        /// </summary>
        [XmlIgnore]
        public IEnumerable<IRecurso> listaOrdenRecursos { get; set; }   
     
        /// <summary>
        /// Obtiene o establece la "Estado del usuario asociado a ese identificador".
        /// </summary>
        [DataMember]
        [DisplayName("Estado:")]
        [UIHint("estado")]
        public bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Obtiene o establece la "El indicador que identifica si el recurso se usa para el proceso de seguridad".
        /// </summary>
        [DataMember]
        [XmlElement("IndicadorBitacora")]
        [DisplayName("Indicador Bitacora: ")]
        public bool IndicadorBitacora { get; set; }

        /// <summary>
        /// Obtiene o establece la "Título del recurso".
        /// </summary>
        [DataMember]
        [DisplayName("Título:")]
        [Required(ErrorMessage = "El campo Título es requerido")]
        public string TituloRecurso { get; set; }

        /// <summary>
        /// Obtiene o establece la "Lista de los recursos".
        /// </summary>
        [DataMember]
        [XmlElement("Recursos")]
        [DisplayName("Recursos:")]        
        public string RecursosSerializado
        {
            get
            {
                // Recursos is ignored by both serializers, so this string is its only serialized
                // form. Assigning it replaces the whole list.
                return MelvatiaAsistenteSerializacion<IList<IRecurso>>.XmlSerialize(Recursos);
            }

            set
            {
                Recursos = MelvatiaAsistenteSerializacion<IList<IRecurso>>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Obtiene o establece la "La lista de los recursos".
        /// </summary>
        [XmlIgnore]
        public IList<IRecurso> Recursos { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Orden".
        /// </summary>
        [DataMember]
        public string Orden { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "NombreRecursoPadre".
        /// </summary>
        [DataMember]
        public string NombreRecursoPadre { get; set; }        

        /// <summary>
        /// Obtiene o establece la propiedad "NombreTipo".
        /// </summary>
        [DataMember]
        public string NombreTipo { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "ID".
        /// </summary>
        [DataMember]
        public string ID { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Name".
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "ParentID".
        /// </summary>
        [DataMember]
        public string ParentID { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "ImagePath".
        /// </summary>
        [DataMember]
        public string ImagePath { get; set; }

        /// <summary>
        /// Sobreescribe el método ToString
        /// </summary>
        /// <returns>cadena con el código  y consecutivo del tipo de recurso</returns>
        public override string ToString()
        {
            // No separator, and a null CodigoRecurso formats as empty. Code 5 with consecutive
            // "R-01" gives "5R-01"; code null gives "R-01". Different pairs can give the same
            // text: 12 with "3" and 1 with "23" both give "123".
            return string.Format("{0}{1}", CodigoRecurso, this.ConsecutivoRecurso);
        }
        #endregion
        #region Propiedades extendidas

        /// <summary>
        /// Obtiene o establece la propiedad "SistemaOrigen".
        /// </summary>
        [DataMember]
        [DisplayName("Sistema Origen:")]
        public string SistemaOrigen { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "SistemaDestino".
        /// </summary>
        [DataMember]
        [DisplayName("Sistema Destino:")]
        public string SistemaDestino { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Perfil".
        /// </summary>
        [DataMember]
        public Int32? Perfil { get; set; }

        #endregion Propiedades extendidas
    }
}
