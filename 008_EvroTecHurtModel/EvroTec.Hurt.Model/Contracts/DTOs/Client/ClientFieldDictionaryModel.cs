/*
 * Pairs a client field name with a friendly name and the ClientFieldType values listed for it.
 * Because the constructor uses params, passing no types yields an empty array rather than null.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Client
{
    public class ClientFieldDictionaryModel
    {
        public ClientFieldDictionaryModel(string fieldName, string fieldFriendlyName, params ClientFieldType[] clientFieldVisibilityTypes)
        {
            FieldName = fieldName;
            FieldFriendlyName = fieldFriendlyName;
            ClientFieldVisibilityTypes = clientFieldVisibilityTypes;
        }
        public string FieldName { get; set; }
        public string FieldFriendlyName { get; set; }
        public ClientFieldType[] ClientFieldVisibilityTypes { get; set; }
    }
}
