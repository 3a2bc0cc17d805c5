/*
 * Reads form field values and configurations stored in old formats and writes converted parameters
 * back. The getters and the two update methods share one shape: dictionaries keyed by long IDs.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Form;

   public interface ICSharpScriptsFormRepo
   {
      /// <summary>
      /// Maps each long ID to one string; the two KeyValuePair getters below instead carry a pair
      /// of strings per ID.
      /// </summary>
      Dictionary<long, string> GetOldSelectListFieldValues();

      Dictionary<long, KeyValuePair<string, string>> GetOldDocumentSelectListFieldConfig();

      Dictionary<long, KeyValuePair<string, string>> GetOldDocumentItemsFromDocumentsFieldConfig();

      Dictionary<long, string> GetProductSelectListFieldConfig();

      void UpdateOldProductSelectListFieldsParameters( Dictionary<long, string> idVsParametersDictionary );

      void UpdateOldFormTemplateFieldsParameters( Dictionary<long, string> idVsParametersDictionary );

      FilledFormTemplateFieldDto[] GetFilledFormTemplateFieldsWithOldFallbackValueFormat();

      long[] GetAllFilledFormTemplatesIdsWithMissingFallbackValues();

      /// <summary>
      /// Has no parameters, so which fallback values count as invalid is decided entirely by the
      /// implementation.
      /// </summary>
      void UpdateDocumentSelectListFieldInvalidFallbackValues();

      FilledFormTemplateDocumentItemsFromDocumentsFieldDto[] GetDocumentItemFilledFields();
   }
