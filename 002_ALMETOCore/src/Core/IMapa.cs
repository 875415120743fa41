using System;
using System.Collections.Generic;

namespace ALMETO.Core
{
    /// <summary>
    /// A map of the module: rows by TLinha (usually RPM), each with one cell per TCarga (load: TPS, MAP, temperature...)
    /// holding a TData. Enumerates its rows in order.
    /// </summary>
    public interface IMapa<TData, TCarga, TLinha> : IEnumerable<IMapaLinhaItem<TData, TCarga, TLinha>>
    {
        /// <summary>The cell's data at the row of linha and the column of carga; setting adds the row or the cell when missing.</summary>
        TData this[TLinha linha, TCarga carga] { get; set; }

        IEnumerable<IMapaLinhaItem<TData, TCarga, TLinha>> AsGenericEnumerable();

        /// <summary>Runs action for each row.</summary>
        void ForEach(Action<IMapaLinhaItem<TData, TCarga, TLinha>> action);

        /// <summary>Runs action for each row's Linha (the row axis).</summary>
        void ForEach(Action<TLinha> action);
    }

    /// <summary>A row of a map: its Linha and its cells in column order.</summary>
    public interface IMapaLinhaItem<TData, TCarga, TLinha> : IEnumerable<IMapaItem<TData, TCarga, TLinha>>
    {
        TLinha Linha { get; }

        IEnumerable<IMapaItem<TData, TCarga, TLinha>> AsGenericEnumerable();

        /// <summary>Runs action for each cell's Data.</summary>
        void ForEach(Action<TData> action);
    }

    /// <summary>A cell of a map.</summary>
    public interface IMapaItem<TData, TCarga, TLinha>
    {
        TLinha Linha { get; }

        TCarga Carga { get; }

        TData Data { get; set; }
    }
}
