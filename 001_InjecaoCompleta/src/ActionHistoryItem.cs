using System;

namespace InjecaoCompleta
{
    /// <summary>An action done on the map (e.g. its conversion to another module version), kept for a while in the action history.</summary>
    public class ActionHistoryItem
    {
        public ActionHistoryItem(string descricao)
        {
            Descricao = descricao;
            Instante = DateTime.Now;
        }

        public string Descricao { get; private set; }

        public DateTime Instante { get; private set; }
    }
}
