/*
 * Nine members numbered 0 to 8 by declaration order; reordering changes their numeric values.
 */
namespace EvroTec.Hurt.Api.SdkModel.SdkEnum
{
    public enum RabatSposob
    {
        Standardowy,
        Procentowy,
        Procent,
        Procentowo,
        ProcentOdczytany,
        Wartosc,
        WartoscKoncowa,
        KwotaOdczytana,
        NieSkalkuluj
    }
}
