/*
 * Holds password and login rule values for an entity; every member except the name strings is
 * nullable, so an implementation can leave any rule unset instead of defaulting it to zero or
 * false.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IParametrosAutenticacion
    {
        int? CodParametrosSeguridad { get; set; }
        string NombreParametros { get; set; }
        string ConsecutivoParametros { get; set; }
        int? CodEntidad { get; set; }
        int? NumPermitidoIntentosFallidos { get; set; }
        bool? IndPermitirNumerosEnClave { get; set; }
        bool? IndPermitirVocalesEnClave { get; set; }
        int? NumLongitudMaximaClave { get; set; }
        int? NumLongitudMinimaClave { get; set; }
        int? NumMaximoClavesEnHistorico { get; set; }
        int? NumDiasProximoCambioClave { get; set; }
        bool? IndRequiereOTP { get; set; }
    }
}
