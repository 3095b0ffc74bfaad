namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IGrupoAutenticacion
    {
        //Codigo de entidad
        int? CodEntidad
        {
            // Every code here is int?, so null must be handled before a code is used as a key.
            get;
            set;
        }

         //Codigo del grupo de autenticacion           
        int? CodGrupoAutenticacion
        {
            get;
            set;
        }

        //Consecutivo del grupo de autenticacion           
        string ConsecutivoGrupoAutenticacion
        {
            // Consecutivo is text, unlike the nullable integer codes around it.
            get;
            set;
        }

        //Nombre del grupo de autenticacion                 
        string NomGrupoAutenticacion
        {
            get;
            set;
        }

        //Codigo del tipo de autenticacion                          
        int? CodTipoAutenticacion
        {
            get;
            set;
        }

        //Nombre del tipo de autenticacion
        string NomTipoAutenticacion
        {
            get;
            set;
        }

        /// <summary>
        /// Parametros holds the parameter object, while NomParametrosAutenticacion keeps only a
        /// name as text.
        /// </summary>
        IParametrosAutenticacion Parametros
        {
            get;
            set;
        }

        //Nombre de parametros de autenticacion                 
        string NomParametrosAutenticacion
        {
            get;
            set;
        }
        //Codigo de parametros de seguridad                          
        int? CodParametrosSeguridad
        {
            get;
            set;
        }


        //Nombre del directorio activo                
        string NombreDirectorioActivo
        {
            // These directory fields match the attribute names read from the directorioActivo
            // configuration element.
            get;
            set;
        }

        //Conexion del directorio activo                
        string ConexionDirectorioActivo
        {
            get;
            set;
        }

        //Mapeo de la identificación en directorio activo                 
        string MapeoIdentificacion
        {
            get;
            set;
        }
        
        //Mapeo del nombre completo en directorio activo               
        string MapeoNombreCompleto
        {
            get;
            set;
        }

        //Mapeo del correo en directorio activo               
        string MapeoCorreo
        {
            get;
            set;
        }

        //Usuario del directorio activo                
        string UsuarioDirectorioActivo
        {
            get;
            set;
        }
        //Clave del directorio activo                
        string ClaveDirectorioActivo
        {
            get;
            set;
        }

        //Filtro del directorio activo               
        string FiltroDirectorioActivo
        {
            get;
            set;
        }
    }
}
