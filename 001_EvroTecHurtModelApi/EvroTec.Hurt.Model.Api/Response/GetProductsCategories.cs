/*
 * Describes one category by Id, Name, GroupId and a nullable ParentId.
 */
namespace EvroTec.Hurt.Model.Api.Response
{
    public class GetProductsCategoriesResponse
    {
        public long Id { get; set; }
        public long? ParentId { get; set; }
        public string Name { get; set; }
        public long GroupId { get; set; }
    }
}
