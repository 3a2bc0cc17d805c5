/*
 * Links one client to one cart, together with the id of an acceptance-levels template and,
 * optionally, the loaded template object.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Basket
{
    public class BasketAcceptanceDto
    {
        [Obsolete("Po przejściu na EF usatwić klucz kompozytowy: CartId + ClientId")]
        public long Id { get; set; }

        public long ClientId { get; set; }
        public long CartId { get; set; }
        public int TemplateAcceptanceLevelsId { get; set; }

        public LevelAcceptanceTemplateDto? TemplateAcceptanceLevels { get; set; }
    }
}
