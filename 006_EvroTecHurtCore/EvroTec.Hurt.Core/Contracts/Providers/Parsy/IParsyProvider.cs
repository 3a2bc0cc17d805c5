/*
 * Declares Parsy operations: parameterless creation, two update overloads keyed either by int id
 * or by ParsyType plus field name, single reads by id and language, and a nested lookup of all
 * entries.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Contracts.DTOs.Parsy;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Parsy
{
    public interface IParsyProvider
    {
        void Create();

        void Update(int id, string[] erpFieldNames, string defaultFieldValue, int languageId);

        void Update(ParsyType parsyType, string fieldName, string[] erpFieldNames, int languageId);

        ParsyDto GetSingle(int id, int languageId);

        Dictionary<int, Dictionary<ParsyType, ParsyDto[]>> GetParsy();
    }
}
