/*
 * Declares get, create and update of the options record for one ParsyType.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Contracts.DTOs.Parsy;

namespace EvroTec.Hurt.Core.Contracts.Providers.Parsy
{
    public interface IParsyOptionsProvider
    {
        ParsyOptionsDto GetSingle(ParsyType parsyType);

        void Create(ParsyOptionsDto parsyOptions);

        void Update(ParsyOptionsDto parsyOptions);
    }
}
