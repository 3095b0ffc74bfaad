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
    ///  Clase que representa el concepto de entidad de negocio para la entidad de Rol.
    /// </summary>
    [DataContract]
    public class MelvatiaRol : MelvatiaEntidad, IRol
    {
        #region Miembros de IRol

        /// <summary>
        /// Obtiene o establece la "Identificador único del registro".
        /// </summary>
        [DataMember]
        [DisplayName("Código:")]
        [Required(ErrorMessage = "El campo Código es requerido")]
        public int? CodigoRol { get; set; }

        /// <summary>
        /// Obtiene o establece la "Código principal del registro".
        /// </summary>
        [DataMember]
        public string ConsecutivoRol { get; set; }

        /// <summary>
        /// Obtiene o establece la "Ids de los perfiles asociados al rol".
        /// </summary>
        [DataMember]
        public string ListaPerfiles { get; set; }

        /// <summary>
        /// Obtiene o establece la "Ids de los usuarios e IdentificacionUsuario asociados al perfil".
        /// </summary>
        [DataMember]
        public string ListaCodigos { get; set; }

        /// <summary>
        /// Obtiene o establece la "Lista correspondientes a los usuarios de rol".
        /// </summary>
        [DataMember]
        [XmlElement("Usuarios")]
        public string UsuariosSerializado
        {
            get
            {
                // XmlElement names this string "Usuarios" in XML. It does not clash with the
                // Usuarios property because that one is XmlIgnore.
                return MelvatiaAsistenteSerializacion<IEnumerable<IUsuario>>.XmlSerialize(Usuarios);
            }

            set
            {
                Usuarios = MelvatiaAsistenteSerializacion<IEnumerable<IUsuario>>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Obtiene o establece la "Lista correspondientes a los perfiles de rol".
        /// </summary>
        [DataMember]
        [XmlElement("Perfiles")]
        public string PerfilesSerializado
        {
            get
            {
                // Each MelvatiaPerfil in the list has XmlIgnore on Sistema and Recursos. In this
                // XML they therefore appear only through each perfil's own SistemaSerializado and
                // RecursosSerializado strings, nested inside this one.
                return MelvatiaAsistenteSerializacion<List<MelvatiaPerfil>>.XmlSerialize(Perfiles);
            }

            set
            {
                // Setting replaces the whole Perfiles list; nothing is merged with perfiles
                // already held.
                Perfiles = MelvatiaAsistenteSerializacion<List<MelvatiaPerfil>>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Obtiene o establece la "Descripción del rol".
        /// </summary>
        [DataMember]
        [DisplayName("Descripción:")]
        [Required(ErrorMessage = "El campo Descripción es requerida")]
        public virtual string DescripcionRol { get; set; }

        /// <summary>
        /// Obtiene o establece el "Estado del rol".
        /// </summary>
        [DataMember]
        [DisplayName("Activo:")]
        [UIHint("estado")]
        public virtual bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Obtiene o establece el "Nombre del rol".
        /// </summary>
        [DataMember]
        [DisplayName("Nombre:")]
        [Required(ErrorMessage = "El campo Nombre es requerido")]
        public virtual string NombreRol { get; set; }

        /// <summary>
        /// Obtiene o establece el "Identificador del sistema asociado al rol".
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Sistema es requerido")]
        public virtual int? CodigoSistema { get; set; }

        /// <summary>
        /// Obtiene o establece el "Nombre del sistema asociado al rol".
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Sistema es requerido")]
        public string NombreSistema { get; set; }

        #endregion
        #region Propiedades Adicionales

        /// <summary>
        /// Obtiene o establece la propiedad "Usuarios".
        /// </summary>
        [XmlIgnore]
        public IEnumerable<IUsuario> Usuarios { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Perfiles".
        /// </summary>
        [XmlIgnore]
        public List<MelvatiaPerfil> Perfiles { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "CodigoSistemaRol".
        /// </summary>
        [DataMember]
        public string CodigoSistemaRol
        {
            get
            {
                // Built on each read from the two codes with a pipe between them. For example,
                // system 3 and role 12 give "3|12". A null code contributes an empty string, so a
                // null role gives "3|".
                return this.CodigoSistema + "|" + this.CodigoRol;
            }

            // The setter exists so the member can be written during deserialization. Incoming
            // values are discarded because the key is always derived from CodigoSistema and
            // CodigoRol.
            set
            {
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "CodigoPrimerPerfil".
        /// </summary>
        [DataMember]
        public int? CodigoPrimerPerfil { get; set; }

        /// <summary>
        /// Sobreescribe el método ToString
        /// </summary>
        /// <returns>cadena con el código del sistema, consecutivo y el código del rol </returns>
        public override string ToString()
        {
            // The parts are joined with no separator. For example, system 1, consecutive "A" and
            // role 23 give "1A23". Null values render as empty.
            return String.Format("{0}{1}{2}", CodigoSistema, this.ConsecutivoRol, this.CodigoRol);
        }
        #endregion
    }
}
