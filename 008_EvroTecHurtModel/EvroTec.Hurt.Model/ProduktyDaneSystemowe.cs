/*
 * Stores system flags per product id, currently whether the new-product email has been sent. The
 * id is a primary key without auto-increment, so callers must supply it, usually through the long
 * constructor.
 */
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model
{
    public class ProduktyDaneSystemowe : ServiceStack.DesignPatterns.Model.IHasLongId
    {
        [PrimaryKey]
        public long Id { get; set; }
        public bool WyslanyMailNowyProdukt { get; set; }

        public ProduktyDaneSystemowe()
        {
            
        }

        public ProduktyDaneSystemowe(long id)
        {
            Id = id;
        }
    }
}
