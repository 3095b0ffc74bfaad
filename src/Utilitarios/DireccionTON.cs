namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    /// <summary>
    /// Type of Number codes used in SMS addressing; the numeric values follow that standard, so
    /// members must not be renumbered.
    /// </summary>
    public enum DireccionTON : int
    {

        /// <summary>
        /// Unknown
        /// </summary>
        Desconocido = 0,
        /// <summary>
        /// International number
        /// </summary>
        Internacional = 1,
        /// <summary>
        /// National number
        /// </summary>
        Nacional = 2,
        /// <summary>
        /// Network specific number
        /// </summary>
        EspecificoRed = 3,
        /// <summary>
        /// Subscriber number
        /// </summary>
        NumeroSuscriptor = 4,
        /// <summary>
        /// Alphanumeric, (GSM / SMPP default)
        /// </summary>
        Alfanumerico = 5,
        /// <summary>
        /// Abbreviated number
        /// </summary>
        Abreviado = 6

    } 
}
