namespace EvroTec.Hurt.Api.SdkModel.Warehouse
{
    public class WarehouseApi
    {
        /// <summary>
        /// New warehouses count toward product stock by default. MagazynRealizujacy stays false
        /// until set.
        /// </summary>
        public WarehouseApi()
        {
            ImportowacZErp = true;
        }

        /// <summary>
        /// Identyfikator
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Symbol magazynu
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Nazwa
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Do stanów produktów będą używane tylko magazyny o wartości true
        /// </summary>
        public bool ImportowacZErp { get; set; }
        
        /// <summary>
        /// Czy magazyn jest magazynem realizującym
        /// </summary>
        public bool MagazynRealizujacy { get; set; }
    }
}
