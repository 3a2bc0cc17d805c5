/*
 * Handles base phrases and their per-language translations. Callers can read them by language, by
 * ID or through a caller-supplied SQL string. They can add phrases or insert-or-update them,
 * delete and update translations, and feed admin screens with filtered, ordered and paged rows or
 * CSV import models.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Translation;
using EvroTec.Hurt.Model.Contracts.CSVModels;
using EvroTec.Hurt.Model.Contracts.DTOs.Translation;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Repositories;

public interface ITranslationRepo
{
    List<TranslationPhraseDto> GetTranslations( int languageId );
    TranslationBasePhraseDto GetBasePhraseById( long id );
    bool DoesTranslationExist( long phraseId, int languateId );

    void AddNewBaseTranslation( TranslationBasePhraseDto basePhrase );

    void InsertOrUpdateTranslatedPhrase( TranslationPhraseDto translationObject,
        TranslationBasePhraseDto basePhrases );

    void DeleteTranslation( TranslationPhraseDto translationObject );
    /// <summary>
    /// The string parameter is SQL text supplied by the caller; GetTranslationBySql takes the same
    /// kind of input.
    /// </summary>
    List<TranslationBasePhraseDto> GetBasePhrasesBySql( string sqlBasePhrases );
    TranslationBasePhraseDto[] GetAllBasePhrases();
    List<TranslationPhraseDto> GetTranslationBySql( string sqlBasePhrases );

    void AddTranslations( List<TranslationBasePhraseDto> basePhrases,
        List<TranslationPhraseDto> objectToAdd );

    /// <summary>
    /// Ordering and paging arrive as plain values. The method reports both a row count and an
    /// explained query through its out parameters.
    /// </summary>
    AdminBetaTranslationPhraseTableModel[] GetAdminTranslations( Action<IFilterTranslationPhrase> filters,
        string orderColumn,
        bool isDescendingOrder,
        int pageSize,
        int currentPage, out string explainedQuery, out int allRowsCount );

    List<TranslationPhraseCsvModel> GetAdminBetaTranslationPhraseCsvImportModels( Action<IFilterTranslationPhrase> filters );

    void UpdateTranslation( long basePhraseId, int languageId, string translationValue );
    AdminBetaTranslationPhraseTableModel GetAdminTranslation( long basePhraseId, int languageId );

    void UpdateTranslatationPhraseByPlaceOfPhrase( MiejsceFrazy placeOfThePhrase );
}
