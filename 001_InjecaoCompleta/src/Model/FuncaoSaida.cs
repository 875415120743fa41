/*
 * Model of one output pin: a fixed pin number, position and colour-group data set from outside,
 * and a function choice limited to its own Options list unless ForceChoiceSet is used.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class FuncaoSaida : ModelBase
    {
        private FuncaoSaidaOption _choice;

        public FuncaoSaida(int pino, FuncaoSaidaOption choice, FuncaoSaidaOption[] options)
        {
            Pino = pino;
            // Options are filled before Choice so the membership check can pass; a choice missing
            // from options leaves Choice at the enum's default.
            Options = new ObservableCollection<FuncaoSaidaOption>(options);
            Choice = choice;
        }

        public int Pino { get; private set; }

        public int Index { get; set; }

        public OutputColorOption Color { get; set; }

        public int IndexInColorGroup { get; set; }

        public ObservableCollection<FuncaoSaidaOption> Options { get; private set; }

        public FuncaoSaidaOption Choice
        {
            get { return _choice; }
            set
            {
                // Values outside Options are ignored silently.
                if (Options.Contains(value))
                {
                    ForceChoiceSet(value);
                }
            }
        }

        /// <summary>Escolhe a função mesmo que não esteja entre as Options (cópia de um mapa feito para outro módulo).</summary>
        public void ForceChoiceSet(FuncaoSaidaOption choice)
        {
            if (_choice == choice)
                return;
            _choice = choice;
            RaisePropertyChanged(() => Choice);
        }
    }
}
