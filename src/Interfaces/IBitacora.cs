using System;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IBitacora
    {
        string Aplicacion
        {
            get;
            set;
        }
        
        string Modulo
        {
            get;
            set;
        }

        Nullable<int> Usuario
        {
            get;
            set;
        }

        string Maquina
        {
            get;
            set;
        }

        int Entidad
        {
            get;
            set;
        }
    }
}
