using System.Linq;
using ALMETO.Core;
using InjecaoCompleta.Settings;

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// The standard conversion tables of the temperature sensors (voltage at the module's input → temperature in the
    /// user's unit), 11 points each: the GM and the Fiat NTC sensors on the module's 2.49 kΩ pull-up to 5 V.
    /// </summary>
    public static class ConvertionTables
    {
        private static readonly decimal[] Temperaturas = { 180, 130, 100, 90, 80, 70, 60, 40, 20, 0, -20 };
        private static readonly decimal[] TensoesGM = { 0.06M, 0.16M, 0.33M, 0.44M, 0.59M, 0.79M, 1.06M, 1.85M, 2.93M, 3.95M, 4.60M };
        private static readonly decimal[] TensoesFiat = { 0.07M, 0.17M, 0.34M, 0.44M, 0.56M, 0.73M, 0.95M, 1.58M, 2.51M, 3.51M, 4.33M };

        public static ConvertionTable GM
        {
            get { return Criar(TensoesGM); }
        }

        public static ConvertionTable Fiat
        {
            get { return Criar(TensoesFiat); }
        }

        public static bool Equals(ConvertionTable a, ConvertionTable b)
        {
            return a != null && b != null && a.Count == b.Count
                && a.Zip(b, (m, n) => m.Valor1 == n.Valor1 && m.Valor2 == n.Valor2).All(n => n);
        }

        private static ConvertionTable Criar(decimal[] tensoes)
        {
            var tabela = new ConvertionTable();
            for (var i = 0; i < tensoes.Length; i++)
            {
                tabela.Add(new ConvertionTableItem
                {
                    Valor1 = tensoes[i],
                    Valor2 = InjecaoCompletaSettings.Default.GetTemperature(Temperaturas[i])
                });
            }
            return tabela;
        }
    }
}
