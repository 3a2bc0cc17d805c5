/*
 * Declares create, update and single read of ParsyOptionsDto, with the read keyed by ParsyType.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Contracts.DTOs.Parsy;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IParsyOptionsRepo
    {
        void Create(ParsyOptionsDto parsyOptions);
        void Update(ParsyOptionsDto parsyOptions);
        ParsyOptionsDto GetSingle(ParsyType parsyType);
    }
}
