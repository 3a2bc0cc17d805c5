/*
 * Pairs a file id, PlikId, with the Tabela and Kolumna string values.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.File
{
    public class PlikWykorzystanie
    {
        public int PlikId { get; set; }

        public string Tabela { get; set; }

        public string Kolumna { get; set; }
    }
}
