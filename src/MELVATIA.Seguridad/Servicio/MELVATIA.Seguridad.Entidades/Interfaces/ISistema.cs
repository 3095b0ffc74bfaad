using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface ISistema
    {
        [XmlElement("CodSistema")]
        int? CodigoSistema
        {
            get;
            set;
        }

        [XmlElement("ConsecutivoSistema")]
        string ConsecutivoSistema
        {
            get;
            set;
        }

        [XmlElement("NombreSistema")]
        string NombreSistema
        {
            get;
            set;
        }

        [XmlIgnore]
        string NombreEntidad
        {
            get;
            set;
        }

        [XmlIgnore]
        IValorCatalogo TipoSistema
        {
            get;
            set;
        }

        [XmlElement("Encargado")]
        string Encargado
        {
            get;
            set;
        }

        [XmlElement("cEncargado")]
        string Correo_Encargado
        {
            get;
            set;
        }

        [XmlElement("tEncargado")]
        string Telefono_Encargado
        {
            get;
            set;
        }

        [XmlIgnore]
        IEnumerable<IPerfil> Perfiles
        {
            get;
            set;
        }

        [XmlIgnore]
        string NombreTipo
        {
            get;
            set;
        }

        [XmlIgnore]
        IEntidades Entidad
        {
            get;
            set;
        }

        [XmlElement("Descripcion")]
        string Descripcion
        {
            get;
            set;
        }

        [XmlElement("UrlSistema")]
        string UrlSistema
        {
            get;
            set;
        }

        [XmlElement("Activo")]
        bool? IndicadorActivo
        {
            get;
            set;
        }

        [XmlIgnore]
        IList<IRecurso> Recursos
        {
            get;
            set;
        }

        [XmlElement("Fecha")]
        DateTime? FechaImplementacion
        {
            get;
            set;
        }

        [XmlElement("UrlImagenSistema")]
        string UrlImagenSistema
        {
            get;
            set;
        }

        [XmlElement("Ip_Smtp")]
        string Ip_Smtp
        {
            get;
            set;
        }

        [XmlElement("Correo_Sistema")]
        string Correo_Sistema
        {
            get;
            set;
        }

        [XmlElement("Usuario_Smtp")]
        string Usuario_Servidor
        {
            get;
            set;
        }

        [XmlElement("Pass_Smtp")]
        string Pass_Servidor
        {
            get;
            set;
        }

        [XmlElement("ServiciosMensajeria")]
        System.Collections.Generic.List<MelvatiaServicioMensajeria> ServiciosMensajeria
        {
            get;
            set;
        }
    }
}
