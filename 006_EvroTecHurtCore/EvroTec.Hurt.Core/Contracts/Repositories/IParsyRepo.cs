/*
 * Declares ParsyDto storage: update per language, an admin table, reads by id, by type, by type
 * and field, or all, and single or range create and delete.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AdminBeta.Parsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Parsy;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IParsyRepo
    {
        void Update(ParsyDto parsy, int languageId);
        AdminBetaParsyTableModel[] GetFilteredAndOrderedAdminTable(AdminBetaObjectTable<AdminBetaParsyTableModel> tableModel, AdminBetaParsyTableFilter tableFilterModel, int languageId, out int allRowsCount);
        ParsyDto GetSingle(int id, int languageId);
        ParsyDto[] GetByParsyType(ParsyType parsyType, int languageId);
        void Create(ParsyDto parsy);
        ParsyDto[] GetAll(int languageId);
        /// <summary>
        /// params allows one id, several, or an array; with no arguments the array is empty.
        /// </summary>
        void DeleteRange(params int[] ids);
        void CreateRange(ParsyDto[] parsyDto);
        ParsyDto GetSingle(ParsyType parsyType, string field, int languageId);
    }
}
