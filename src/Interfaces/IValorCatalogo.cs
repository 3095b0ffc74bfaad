/*
 * Describes one catalog value that can form a hierarchy: it points to a parent through ValorPadre
 * and CodigoValorPadre, lists its own child values, and has a validity window between two nullable
 * dates.
 */
using System.Collections.Generic;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IValorCatalogo
    {
        int? CodigoValor { get; set; }
        bool? IndicadorActivo { get; set; }
        string NombreCatalogo { get; set; }
        string NombreItemCatalogo { get; set; }
        string Valor { get; set; }
        string NombrePadre { get; set; }

        string NombreTipoParametro { get; set; }

        IValorCatalogo ValorPadre { get; set; }
        IValorCatalogo TipoParametro { get; set; }

        IEnumerable<IValorCatalogo> ValoresCatalogo { get; set; }
        System.DateTime? FechaValidezFinal { get; set; }
        System.DateTime? FechaValidezInicial { get; set; }
        int? CodigoValorPadre { get; set; }
    }
}
