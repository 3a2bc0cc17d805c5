using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Individualization;
using System.Linq;

namespace EvroTec.Hurt.Core.Parametry
{
    public class IndividualizationParameters
    {
        /// <summary>
        /// <para>Ilość indywidualizacji</para>
        /// <para>Domyślna wartość 1 jeżeli pozycja nie zawierała indywidualizacji</para>
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Ilość wynikająca z [Indywidualizacji]
        /// </summary>
        public decimal IndividualQuantity { get; set; }

        /// <summary>
        /// Example: Quantity 5 with IndividualQuantity 5 gives 1, and with IndividualQuantity 1
        /// gives 5. Throws DivideByZeroException when IndividualQuantity is 0.
        /// </summary>
        public decimal ProductsQuantity => Quantity / IndividualQuantity;

        public IProduktKlienta ClientProduct { get; set; }

        public TypPozycjiKoszyka PositionType { get; set; }

        /// <summary>
        /// Jeżeli pozycja jest typu [TypPozycjiKoszyka.IndywidualizacjaMiary] należy podać jednostkę na Produkcie o ID = UnitId
        /// </summary>
        public long? UnitId { get; set; }

        public long BasketItemId { get; set; }
        /// <summary>
        /// Zestaw konkretnych wartości dla poszczególnych indywidualizacji na pozycji
        /// </summary>
        public IndividualizationValue[] IndividualizationValues { get; set; }
        public IndividualizationParameters(IProduktKlienta clientProduct, decimal quantity, long? unitId,
            TypPozycjiKoszyka positionType, long basketItemId)
        {
            PositionType = positionType;
            
           
            ClientProduct = clientProduct;
            // All() is true for an empty list, so a product with no individualizations also takes
            // quantity. Example: quantity 5 with every way OnOrders gives 5; otherwise it is 1.
            IndividualQuantity = clientProduct.IndiwidualizacjeProduktu.All(x => x.WayOfIndividualization == IndividualizationWay.OnOrders) ? quantity : 1;  

            Quantity = quantity;
            UnitId = unitId;
            BasketItemId = basketItemId;
           
        }
    }
}
