/*
 * Fluent filter contract for parsy records: by ids or ParsyType values, and by field, default
 * field value or ERP field name text.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterParsyDb
    {
        IFilterParsyDb FilterByIds(params int[] ids);
        IFilterParsyDb FilterByParsyTypes(params ParsyType[] parsyTypes);
        IFilterParsyDb FilterByField(string field);
        IFilterParsyDb FilterByDefaultFieldValue(string defaultFieldValue);
        IFilterParsyDb FilterByErpFieldNames(string erpFieldName);
    }
}
