/*
 * Gives SlownikWidokowBaza the relative view folder SzczegolyProduktu\AtrybutyProduktu through
 * SciezkaWidokow.
 */
namespace EvroTec.Hurt.Core.Helper;

public class SlownikWidokowWszystkieAtrybutyProduktu : SlownikWidokowBaza
{
    protected override string SciezkaWidokow
    {
        get { return @"SzczegolyProduktu\AtrybutyProduktu"; }
    }
}
