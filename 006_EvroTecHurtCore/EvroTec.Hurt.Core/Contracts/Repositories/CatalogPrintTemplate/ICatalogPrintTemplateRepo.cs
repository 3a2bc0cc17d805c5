/*
 * Lets callers create, update and delete catalog print templates and read them all back, either as
 * plain DTOs or as admin table rows.
 */
using EvroTec.Hurt.Model.AdminBeta.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;

namespace EvroTec.Hurt.Core.Contracts.Repositories.CatalogPrintTemplate;

public interface ICatalogPrintTemplateRepo
{
    void Create( CatalogPrintTemplateDto catalogPrintTemplate );
    void Update( CatalogPrintTemplateDto catalogPrintTemplate );
    /// <summary>
    /// Delete needs only the ID, while Create and Update take the whole DTO.
    /// </summary>
    void Delete( long id );

    CatalogPrintTemplateDto[] GetAll();

    AdminBetaCatalogPrintTemplateTableModel[] GetAllAdminBetaTableModel();
}
