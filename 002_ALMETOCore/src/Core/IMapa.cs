using System;
using System.Collections.Generic;

namespace ALMETO.Core
{
    public interface IMapa<TData, TCarga, TLinha> : IEnumerable<IMapaLinhaItem<TData, TCarga, TLinha>>
    {
        /// <summary>The cell's data at the row of linha and the column of carga; setting adds the row or the cell when missing.</summary>
        TData this[TLinha linha, TCarga carga] { get; set; }

        IEnumerable<IMapaLinhaItem<TData, TCarga, TLinha>> AsGenericEnumerable();

        void ForEach(Action<IMapaLinhaItem<TData, TCarga, TLinha>> action);

        void ForEach(Action<TLinha> action);
    }

    public interface IMapaLinhaItem<TData, TCarga, TLinha> : IEnumerable<IMapaItem<TData, TCarga, TLinha>>
    {
        TLinha Linha { get; }

        IEnumerable<IMapaItem<TData, TCarga, TLinha>> AsGenericEnumerable();

        void ForEach(Action<TData> action);
    }

    public interface IMapaItem<TData, TCarga, TLinha>
    {
        TLinha Linha { get; }

        TCarga Carga { get; }

        TData Data { get; set; }
    }
}
