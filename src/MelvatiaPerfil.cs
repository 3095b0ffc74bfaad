using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Clase que representa el concepto de entidad de negocio para la entidad de Perfil.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    [KnownType(typeof(MelvatiaRecurso))]
    public class MelvatiaPerfil : MelvatiaEntidad, IPerfil
    {
        #region Miembros de IPerfil
        /// <summary>
        /// Obtiene o establece la "Identificador único del registro".
        /// </summary>
        [DataMember]
        [DisplayName("Código:")]
        public int? CodigoPerfil { get; set; }

        /// <summary>
        /// Obtiene o establece la "Ids de los recursos asociados al perfil".
        /// </summary>
        [DataMember]
        public string ListaRecursos { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "SistemaSerializado".
        /// </summary>
        [DataMember]
        [DisplayName("Sistema:")]
        [Required(ErrorMessage = "El campo Sistema es requerido")]
        public string SistemaSerializado
        {
            get
            {
                // Computed on every read from Sistema; no string is stored, so Sistema holds the
                // only state. Because Sistema carries XmlIgnore and no DataMember, this string is
                // the only form in which the system leaves the object under either serializer.
                return MelvatiaAsistenteSerializacion<ISistema>.XmlSerialize(Sistema);
            }

            set
            {
                // Assigning replaces whatever Sistema held with the newly deserialized instance.
                Sistema = MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "RecursosSerializado".
        /// </summary>
        [DataMember]
        [DisplayName("Recursos:")]
        public string RecursosSerializado
        {
            get
            {
                // Same pattern as SistemaSerializado. Recursos is XmlIgnore and not a data member,
                // so the resource list travels only as this XML string, rebuilt on each read.
                return MelvatiaAsistenteSerializacion<List<MelvatiaRecurso>>.XmlSerialize(Recursos);
            }

            set
            {
                // Setting replaces the whole Recursos list; nothing is merged with entries already
                // held.
                Recursos = MelvatiaAsistenteSerializacion<List<MelvatiaRecurso>>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "ListaCodigos".
        /// </summary>
        [DataMember]
        public string ListaCodigos { get; set; }
        #endregion
        #region Propiedades no utilitarias

        /// <summary>
        /// Obtiene o establece la "Descripción".
        /// </summary>
        [DataMember]
        [DisplayName("Descripción:")]
        [Required(ErrorMessage = "El campo Descripción es requerido")]
        public string DescripcionPerfil { get; set; }

        /// <summary>
        /// Obtiene o establece la "Estado".
        /// </summary>
        [DataMember]
        [DisplayName("Estado:")]
        [UIHint("estado")]
        public bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Obtiene o establece la "Nombre".
        /// </summary>
        [DataMember]
        [DisplayName("Nombre:")]
        [Required(ErrorMessage = "El campo Nombre del Perfil es requerido")]
        public virtual string NombrePerfil { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Sistema".
        /// </summary>
        [XmlIgnore]
        [DisplayName("Sistema:")]
        [Required(ErrorMessage = "El campo Sistema es requerido")]
        public ISistema Sistema { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "CodigoSistema".
        /// </summary>
        [DataMember]
        public int? CodigoSistema { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Recursos".
        /// </summary>
        [XmlIgnore]
        public List<MelvatiaRecurso> Recursos { get; set; }

        /// <summary>
        /// Obtiene o establece la "Código principal".
        /// </summary>
        [DataMember]
        [DisplayName("Consecutivo:")]
        public string ConsecutivoPerfil { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "TipoRecurso".
        /// </summary>
        [DataMember]
        public MelvatiaValorCatalogo TipoRecurso { get; set; }
        #endregion
    }
}
