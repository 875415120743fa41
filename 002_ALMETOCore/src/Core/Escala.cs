/*
 * Keeps an axis strictly increasing and within [Minimo, Maximo]. It listens to each axis object's
 * PropertyChanged, keeps a parallel list of last accepted values, and writes a rejected edit back
 * to the last accepted value. While the check is disabled, edits are still recorded as accepted.
 * EnableValueCheck re-reads every current value, so bulk changes belong between DisableValueCheck
 * and EnableValueCheck.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    public class Escala<T>
        where T : class, IOperable, INotifyPropertyChanged
    {
        private readonly List<T> _valores;
        /// <summary>
        /// _aceitos[i] is the last accepted value of _valores[i]. Both lists share indices and keep
        /// their length after construction.
        /// </summary>
        private readonly List<decimal> _aceitos;
        private bool _valueCheck = true;
        private bool _restaurando;

        public Escala(IEnumerable<T> valores, decimal minimo, decimal maximo)
        {
            _valores = valores.ToList();
            _aceitos = _valores.Select(n => n.Value).ToList();
            Minimo = minimo;
            Maximo = maximo;
            foreach (var valor in _valores)
            {
                valor.PropertyChanged += OnValorPropertyChanged;
            }
        }

        public decimal Minimo { get; private set; }

        public decimal Maximo { get; private set; }

        public void DisableValueCheck()
        {
            _valueCheck = false;
        }

        public void EnableValueCheck()
        {
            for (var i = 0; i < _valores.Count; i++)
            {
                _aceitos[i] = _valores[i].Value;
            }
            _valueCheck = true;
        }

        private void OnValorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_restaurando)
            {
                return;
            }
            // Every property change lands here. For example, RPM raises Rotacoes and then Value,
            // and the second call finds the value already accepted and returns.
            var indice = _valores.FindIndex(n => ReferenceEquals(n, sender));
            var valor = _valores[indice].Value;
            if (valor == _aceitos[indice])
            {
                return;
            }
            if (!_valueCheck || IsValido(indice, valor))
            {
                _aceitos[indice] = valor;
                return;
            }
            // Writing the old value back raises PropertyChanged again; this flag makes that nested
            // call return at once.
            _restaurando = true;
            try
            {
                _valores[indice].Value = _aceitos[indice];
            }
            finally
            {
                _restaurando = false;
            }
        }

        private bool IsValido(int indice, decimal valor)
        {
            if (valor < Minimo || valor > Maximo)
            {
                return false;
            }
            // Example: with 1000, 2000 and 3000 accepted, setting the middle value to 3000 fails
            // the next test (3000 < 3000 is false) and reverts to 2000, while 2500 passes.
            if (indice > 0 && valor <= _aceitos[indice - 1])
            {
                return false;
            }
            return indice == _aceitos.Count - 1 || valor < _aceitos[indice + 1];
        }
    }

    /// <summary>
    /// The bounds match RPM's ushort storage, 0 to 65535.
    /// </summary>
    public class EscalaRPM : Escala<RPM>
    {
        public EscalaRPM(IEnumerable<RPM> valores)
            : base(valores, ushort.MinValue, ushort.MaxValue)
        {
        }
    }

    /// <summary>
    /// MAP axis (bar relative to the atmosphere): not below -1 bar (absolute vacuum; the module adds 100 kPa to store
    /// it unsigned) and not above what the map scale stores in a short of hundredths (327.67 bar).
    /// </summary>
    public class EscalaMAP : Escala<MAP>
    {
        public EscalaMAP(IEnumerable<MAP> valores)
            : base(valores, -1m, short.MaxValue / 100m)
        {
        }
    }
}
