/*
 * Describes an organisation entity record with its identity, contact details, logo and the systems
 * it owns. Padre is itself an IEntidades, so entities can form a parent chain, and TipoEntidad
 * comes from a catalogue value.
 */
using System;
using System.Collections.Generic;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IEntidades
    {
        int? CodigoEntidad 
        {
            get; 
            set;
        }
        string Nombre 
        {
            get; 
            set;
        }
        string Descripcion 
        {
            get; 
            set;
        }
        string Dominio 
        {
            get; 
            set;
        }
        IEntidades Padre 
        {
            get; 
            set;
        }
        IValorCatalogo TipoEntidad 
        {
            get; 
            set;
        }
        string SitioWeb 
        {
            get; 
            set;
        }
        string Encargado 
        {
            get; 
            set;
        }
        string CorreoEncargado 
        {
            get; 
            set;
        }
        string TelefonoEncargado 
        {
            get; 
            set;
        }
        /// <summary>
        /// Estado is nullable, so it can be true, false or unset.
        /// </summary>
        bool? Estado 
        {
            get; 
            set;
        }
        List<MelvatiaSistema> ListaSistemas 
        {
            get; 
            set;
        }
        /// <summary>
        /// NombrePadre and NombreTipo have only getters, so implementers supply them and callers
        /// cannot set them through this interface.
        /// </summary>
        string NombrePadre 
        {
            get;
        }
        string NombreTipo 
        {
            get;
        }
        string Direccion
        {
            get;
            set;
        }
        /// <summary>
        /// Logo, UrlLogo and TipoImagen are separate properties, and nothing here ties them
        /// together.
        /// </summary>
        byte[] Logo
        {
            get;
            set;
        }
        string UrlLogo
        {
            get;
            set;
        }
        Byte TipoImagen
        {
            get;
            set;
        }

    }
}
