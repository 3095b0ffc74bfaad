namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    /// <summary>
    /// Specifies Number Plan Indicator (NPI) codes.
    /// </summary>
    public enum DireccionNPI : int
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Desconocido = 0,
        /// <summary>
        /// Integrated Services Digital Network (ISDN) (E.163/E.164).
        /// </summary>
        ISDN = 1,
        /// <summary>
        /// Data (X.121).
        /// </summary>
        Datos = 3,
        /// <summary>
        /// Telex (F.69).
        /// </summary>
        Telex = 4,
        /// <summary>
        /// Land Mobile (E.212 – from HLR).
        /// </summary>
        LandMobile = 6,
        /// <summary>
        /// National.
        /// </summary>
        Nacional = 8,
        /// <summary>
        /// Private.
        /// </summary>
        Privado = 9,
        /// <summary>
        /// ERMES (ETSI DE/PS 3 01-3).
        /// </summary>
        ERMES = 10,
        /// <summary>
        /// Internet (IP) (RFC 1166).
        /// </summary>
        Internet = 14,
        /// <summary>
        /// WAP Client Id (to be defined by WAP Forum).
        /// </summary>
        WAPIdCliente = 18
    };
}
