using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripción: Entidad para las entidades</para>
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaEntidades : MelvatiaEntidad, IEntidades
    {
        #region " DataMember "

        /// <summary>
        /// Padre travels as XML under the element name PadreEntidades. Reads serialize the current
        /// Padre, and writes replace it with a new object.
        /// </summary>
        [DataMember]
        [XmlElement("PadreEntidades")]
        public string PadreEntidadesSerializado
        {
            get
            {
                return MelvatiaAsistenteSerializacion<IEntidades>.XmlSerialize(this.Padre);
            }
            set
            {
                this.Padre = MelvatiaAsistenteSerializacion<IEntidades>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// The element name is lower-case "tipoEntidades". Changing it changes the XML this entity
        /// produces and accepts.
        /// </summary>
        [DataMember]
        [XmlElement("tipoEntidades")]
        public string tipoEntidadesSerializado
        {
            get
            {
                return MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlSerialize(this.TipoEntidad);
            }
            set
            {
                this.TipoEntidad = MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// <para>Descripción: Indica el identificador de la entidad</para>
        /// </summary>
        [DataMember]
        public int? CodigoEntidad { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre de la entidad</para>
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Nombre es requerido.")]
        public string Nombre { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre de la entidad padre</para>
        /// </summary>
        [DataMember]
        public string NombrePadre
        {
            // Without a Padre this reads as "" rather than null, and a write is dropped.
            get
            {
                if (this.Padre != null)
                {
                    return this.Padre.Nombre;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // With default alphabetical member order, NombrePadre is deserialized before
                // PadreEntidadesSerializado. Its value therefore lands on nothing, or on a Padre
                // that is then replaced.
                if (this.Padre != null)
                {
                    // Writing renames the shared Padre object itself, so every holder of that
                    // reference sees the new Nombre.
                    this.Padre.Nombre = value;
                }
            }
        }

        /// <summary>
        /// <para>Descripción: Indica el nombre del tipo de la entidad</para>
        /// </summary>
        [DataMember]
        public string NombreTipo
        {
            // This follows the same rules against TipoEntidad: it reads "" when TipoEntidad is
            // absent, writes are dropped, and a write changes TipoEntidad.NombreCatalogo in place.
            get
            {
                if (this.TipoEntidad != null)
                {
                    return this.TipoEntidad.NombreCatalogo;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (this.TipoEntidad != null)
                {
                    this.TipoEntidad.NombreCatalogo = value;
                }
            }
        }

        /// <summary>
        /// <para>Descripción: Indica la descripción de la entidad</para>
        /// </summary>
        [DataMember]
        public string Descripcion { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la Dirección</para>
        /// </summary>
        [DataMember]
        public string Direccion { get; set; }
        
        /// <summary>
        /// <para>Descripción: Indica el dominio de la entidad</para>
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Dominio es requerido.")]
        public string Dominio { get; set; }

        /// <summary>
        /// <para>Descripción: Indica  padre de la entidad </para>
        /// </summary>
        [XmlIgnore]
        public IEntidades Padre { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el tipo de la entidad</para>
        /// </summary>
        [Required(ErrorMessage = "El campo Tipo Entidad es requerido.")]
        [XmlIgnore]
        public IValorCatalogo TipoEntidad { get; set; }
        
        /// <summary>
        /// <para>Descripción: Indica el sitio web de la entidad</para>
        /// </summary>
        [DataMember]
        public string SitioWeb { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre del contacto de la entidad</para>
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Encargado es requerido.")]
        public string Encargado { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el correo del contacto de la entidad</para>
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Correo Encargado es requerido.")]
        [RegularExpression(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$", ErrorMessage = "El formato del campo Correo es incorrecto.")]
        public string CorreoEncargado { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el teléfono del contacto de la entidad</para>
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Teléfono Encargado es requerido.")]
        public string TelefonoEncargado { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el estado de la entidad single sign-on</para>
        /// </summary>
        [DataMember]
        public bool? Estado { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el listado de sistemas de la entidad </para>
        /// </summary>
        [DataMember]
        public List<MelvatiaSistema> ListaSistemas { get; set; }

        /// <summary>
        /// Serializar leaves byte arrays empty, so Logo is not in that XML. Data-contract
        /// serialization still carries it.
        /// </summary>
        [DataMember]
        public byte[] Logo { get; set; }

        [DataMember]

        public string UrlLogo { get; set; }

        /// <summary>
        /// TipoImagen is a DataMember here, while AbsSistema.TipoImagen has no DataMember
        /// attribute.
        /// </summary>
        [DataMember]
        public byte TipoImagen { get; set; }

        #endregion
    }
}
