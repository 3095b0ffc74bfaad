/*
 * Holds the data of one system record as a mutable class implementing ISistema. The
 * interface-typed TipoSistema and Entidad are marked XmlIgnore and reach XML through the string
 * properties TipoSistemaSerializado and EntidadSerializado instead, which round-trip them through
 * MelvatiaAsistenteSerializacion. Perfiles, Recursos and ServiciosMensajeria are also ignored but
 * have no string counterpart, so XmlSerializer output drops them. The remaining values are plain
 * public auto-properties with no checks.
 */
using System;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades.Interfaces;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Abstractas
{
    public class AbsSistema : ISistema
    {
        [DataMember]
        [XmlElement("TipoSistema")]
        public string TipoSistemaSerializado
        {
            // Returns null when TipoSistema is null; otherwise the XML carries an xmlns:type
            // declaration naming the runtime class, so the setter can rebuild that same class.
            get { return MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlSerialize(TipoSistema); }
            // TipoSistema becomes null when the string is empty, cannot be parsed, names an
            // unresolvable type, or names a type not assignable to IValorCatalogo.
            set { TipoSistema = MelvatiaAsistenteSerializacion<IValorCatalogo>.XmlDeSerialize(value); } 
        }

        [DataMember]
        [XmlElement("Entidad")]
        public string EntidadSerializado
        {
            get { return MelvatiaAsistenteSerializacion<IEntidades>.XmlSerialize(Entidad); }
            // Makes the same round trip as TipoSistemaSerializado, for Entidad typed as
            // IEntidades.
            set { Entidad = MelvatiaAsistenteSerializacion<IEntidades>.XmlDeSerialize(value); } 
        }

        [DataMember]
        public int? CodigoSistema { get; set; }

        [DataMember]
        public string ConsecutivoSistema { get; set; }

        [DataMember]
        public string NombreSistema { get; set; }

        [DataMember]
        public string NombreEntidad { get; set; }

        [DataMember]
        public string Encargado { get; set; }

        [DataMember]
        public string Correo_Encargado { get; set; }

        [DataMember]
        public string Telefono_Encargado { get; set; }

        [DataMember]
        public string NombreTipo { get; set; }

        [DataMember]
        public string Descripcion { get; set; }

        [DataMember]
        public string UrlSistema { get; set; }

        [DataMember]
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public DateTime? FechaImplementacion { get; set; }

        [XmlIgnore]
        public IValorCatalogo TipoSistema { get; set; }

        [XmlIgnore]
        public IEnumerable<IPerfil> Perfiles { get; set; }

        [XmlIgnore]
        public IEntidades Entidad { get; set; }

        [XmlIgnore]
        public IList<IRecurso> Recursos { get; set; }

        [DataMember]
        public byte[] ImagenSistema { get; set; }

        [DataMember]
        public string UrlImagenSistema { get; set; }

        [DataMember]
        public string Ip_Smtp { get; set; }

        [DataMember]
        public string Correo_Sistema { get; set; }

        [DataMember]
        public string Usuario_Servidor { get; set; }


        [DataMember]
        public string Pass_Servidor { get; set; }


        [XmlIgnore]
        public List<MelvatiaServicioMensajeria> ServiciosMensajeria { get; set; }

        [DataMember]
        public bool IndicadorSSL { get; set; }

        [DataMember]
        public int? PuertoSmtp { get; set; }

        /// <summary>
        /// TipoImagen carries neither DataMember nor XmlIgnore, so XmlSerializer still writes it as
        /// a byte element.
        /// </summary>
        public byte TipoImagen { get; set; }

        /// <summary>
        /// ImagenBase64 and ImagenSistema are independent properties, and nothing here keeps them
        /// in step.
        /// </summary>
        [DataMember]
        public string ImagenBase64 { get; set; }

    }
}
