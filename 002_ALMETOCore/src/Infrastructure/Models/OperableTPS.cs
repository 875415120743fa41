/*
 * A serializable subclass of TPS that adds no members; it only passes the porcentagem constructor
 * through to TPS.
 */
using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    [Serializable]
    public class OperableTPS : TPS
    {
        public OperableTPS()
        {
        }

        public OperableTPS(decimal porcentagem)
            : base(porcentagem)
        {
        }
    }
}
