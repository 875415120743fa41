/*
 * Identifies a cylinder by its number, which ToString returns as text. Unlike the other models
 * here, it raises no change notifications.
 */
using System;

namespace ALMETO.Core
{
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
