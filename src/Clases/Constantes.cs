namespace SelbeFen.Clases
{
    /// <summary>
    /// Posiciones de los parámetros en los arreglos que se envían a los procedimientos almacenados.
    /// </summary>
    public class Constantes
    {
        public const int Operacion = 0;
        public const int CriterioBusqueda = 1;
        public const int Criterio = 2;
        public const int AccionStoredProcedure = 3;
        public const int Parametros = 3;
        public const int Parametros2 = 4;
        public const int Parametros3 = 5;
        public const int Parametros4 = 6;
        public const int Parametros5 = 7;
    }
}
