namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public enum TiposAutenticacion
    {
        /// <summary>
        /// Autenticación Activas Directory
        /// </summary>
        ActiveDirectory = 51,


        /// <summary>
        /// Autenticación por Formas (Web DataBase Authentication)
        /// </summary>
        Forms = 50, // Autenticación por Forms
        /// <summary>
        /// Values are explicit and not in declaration order, and 52 is unassigned.
        /// </summary>
        FirmaDigital = 53
    }
}
