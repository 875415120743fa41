using System;

namespace ALMETO.Core
{
    /// <summary>Cylinder number (from 1), as a firing order lists it.</summary>
    [Serializable]
    public class Cilindro
    {
        public Cilindro()
        {
        }

        public Cilindro(int numero)
        {
            Numero = numero;
        }

        public int Numero { get; set; }

        public override string ToString()
        {
            return Numero.ToString();
        }
    }
}
