/*
 * A page element with an id and its rows; each row holds columns.
 */
using EvroTec.Hurt.Model.Info;

namespace EvroTec.Hurt.Model.Page
{
    public class PageElementToRenderDto
    {
        public long Id { get; set; }

        public PageRowToRenderDto[] Rows { get; set; }
    }
}
