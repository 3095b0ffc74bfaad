/*
 * Holds one public static, reassignable string holding an SMTP host address.
 */
namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public class Variables
    {
        public static string smtpIp = "192.168.0.58";
    }
}
