/*
 * Describes a language with a name, a virtual symbol, a culture and an optional image; ToString
 * shows the name and then the id in brackets, so Name "English" with Id 2 gives "English [2]".
 */
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class LanguageDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public virtual string Symbol { get; set; }
        public string Culture { get; set; }
        public int? ImageId { get; set; }
        public FileDto Image { get; set; }
        public override string ToString()
        {
            return $"{Name} [{Id}]";
        }
    }
}
