/*
 * Declares an empty class with no members or behaviour.
 */
namespace EvroTec.Hurt.Model
{
    public class HistoriaDokumentuPowiazaneDokumenty_StatusyB2B
    {
    }
}
