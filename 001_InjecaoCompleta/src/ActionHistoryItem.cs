/*
 * Holds one action history entry: a description plus the local clock time at which the entry was
 * created.
 */
using System;

namespace InjecaoCompleta
{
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
