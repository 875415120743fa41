/*
 * Pairs a mode and an activation choice, both byte-backed enums with change-guarded setters, with
 * an Estagios collection of EstagioControleVelocidade items that the constructor creates empty.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ControleVelocidade : ModelBase
    {
        /// <summary>
        /// Starts as the enum's zero value, Tempo, which is its only member.
        /// </summary>
        private ControleVelocidadeModo _modo;
        /// <summary>
        /// Starts as TempoTodo, the zero member of ControleVelocidadeAtivacao.
        /// </summary>
        private ControleVelocidadeAtivacao _ativacao;

        public ControleVelocidade()
        {
            Estagios = new ObservableCollection<EstagioControleVelocidade>();
        }

        public ControleVelocidadeModo Modo
        {
            get { return _modo; }
            set
            {
                if (_modo == value)
                    return;

                _modo = value;
                RaisePropertyChanged(() => Modo);
            }
        }

        public ControleVelocidadeAtivacao Ativacao
        {
            get { return _ativacao; }
            set
            {
                if (_ativacao == value)
                    return;

                _ativacao = value;
                RaisePropertyChanged(() => Ativacao);
            }
        }

        /// <summary>
        /// Never null after construction; only its contents change.
        /// </summary>
        public ObservableCollection<EstagioControleVelocidade> Estagios { get; private set; }
    }
}
