/*
 * One conversion row: Valor1 and Valor2, plus MinValor1 and MaxValor1. No setter compares Valor1
 * with those bounds, so any value is stored without an error. Each setter stores the value and
 * announces it only when it differs from the current one.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class ConvertionTableItem : ModelBase
    {
        private decimal _valor1;
        private decimal _valor2;
        private decimal _minValor1;
        private decimal _maxValor1;

        public decimal Valor1
        {
            get { return _valor1; }
            set
            {
                // Decimal equality ignores scale, so assigning 1.00 after 1.0 counts as unchanged.
                // The stored 1.0 and its text stay as they were, and nothing is raised.
                if (_valor1 == value)
                {
                    return;
                }
                _valor1 = value;
                RaisePropertyChanged(() => Valor1);
            }
        }

        public decimal Valor2
        {
            get { return _valor2; }
            set
            {
                if (_valor2 == value)
                {
                    return;
                }
                _valor2 = value;
                RaisePropertyChanged(() => Valor2);
            }
        }

        public decimal MinValor1
        {
            get { return _minValor1; }
            set
            {
                if (_minValor1 == value)
                {
                    return;
                }
                _minValor1 = value;
                RaisePropertyChanged(() => MinValor1);
            }
        }

        public decimal MaxValor1
        {
            get { return _maxValor1; }
            set
            {
                if (_maxValor1 == value)
                {
                    return;
                }
                _maxValor1 = value;
                RaisePropertyChanged(() => MaxValor1);
            }
        }
    }
}
