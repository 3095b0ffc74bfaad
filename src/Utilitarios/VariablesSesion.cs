/*
 * Holds string key names as public static fields, so the empty constructor is not needed to read
 * them.
 */
namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public class VariablesSesion
    {
        public VariablesSesion()
        {
        }


        /// <summary>
        /// These fields are not const or readonly, so reassigning one changes that key for every
        /// reader.
        /// </summary>
        public static string LISTADO_MENU = "ListadoMenu";
        public static string LISTADO_CONTROL = "ListadoControl";
        public static string IND_SELECCIONAR_TODOS = "IndSeleccionarTodos";
        public static string MELVATIA_USUARIO = "MelvatiaUsuarioAutenticacion";
        public static string CLAVE_GRUPO_AUTENTICACION = "ClaveGrupoAutenticacion";
        public static string COD_APLICACION_SELECCIOANDA = "AplicacionSeleccionada";
    }
}
