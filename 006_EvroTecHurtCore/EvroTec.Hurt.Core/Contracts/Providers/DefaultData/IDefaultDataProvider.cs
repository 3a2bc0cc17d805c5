/*
 * Declares adding default data for a client; implementers must also provide IDisposable.Dispose.
 */
using EvroTec.Hurt.Model.Interfaces;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers.DefaultData
{
    public interface IDefaultDataProvider : IDisposable
    {
        void AddDefaultData(IKlient client);
    }
}
