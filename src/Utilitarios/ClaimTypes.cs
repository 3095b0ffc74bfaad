/*
 * Defines claim type URIs for entity code, full user name, company name and user code under the
 * xmlsoap identity claims namespace.
 */
namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public class ClaimTypes
    {
        public ClaimTypes()
        {
        }

        /// <summary>
        /// These are static fields, not const or readonly, so any code can reassign them and every
        /// reader then sees the new value.
        /// </summary>
        public static string COD_ENTIDAD = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/codEntidad";
        public static string NOM_COMPLETO_USUARIO = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nomCompletoUsuario";
        public static string NOM_EMPRESA = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nomEmpresa";
        public static string COD_USUARIO = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/codUsuario";
    }
}
