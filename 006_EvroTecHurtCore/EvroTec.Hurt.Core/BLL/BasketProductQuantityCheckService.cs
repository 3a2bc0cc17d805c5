/*
 * Turns a requested basket quantity into an allowed one for a customer product. It picks the unit
 * whose Id matches the given unit id, or else the first unit, and rounds the amount up to that
 * unit's decimal places. It then converts the amount through that unit. Only when the requested
 * unit is the product's base unit does it raise the amount to the logistic minimum and, if bulk
 * packaging is required, to whole bulk packs. The result is capped at 999999. It throws
 * ExceptionKoszykiDostep when the product has no units or its bulk pack size is null or zero.
 */
using System;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Exceptions;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.BLL;

public class BasketProductQuantityCheckService : IBasketProductQuantityCheckService
{
    public decimal SprawdzIlosc(IProduktKlienta produkt,long jednostka, decimal ilosc)
    {
        if (!produkt.Jednostki.Any())
        {
            throw new ExceptionKoszykiDostep(
                $"Błąd w klasie KoszykiDostep podczas sprawdzania ilości produktu. Produkt od Id {produkt.Id} nie posiada żadnej jednostki");
        }

        var jednPodstawowa = produkt.Jednostki.FirstOrDefault(x => x.Id == jednostka) ??
                             produkt.Jednostki.First();

        // Example: Zaokraglenie 2 gives przelicznik 100, so 1.234 becomes Ceiling(123.4) / 100 =
        // 1.24. The first rounding to 7 places keeps a value such as 1.2300000001 at 1.23 instead
        // of pushing it up to 1.24.
        var przelicznik = (decimal)Math.Pow(10, jednPodstawowa.Zaokraglenie);
        ilosc = Math.Round(ilosc, 7);
        ilosc = Math.Ceiling(ilosc * przelicznik) / przelicznik;
        var podstawowaIlosc = jednPodstawowa.PrzeliczIlosc(ilosc);

        var nowaIlosc = podstawowaIlosc;
        // The minimum and bulk-pack rules run only for the base unit; a quantity in any other unit
        // skips both.
        if (jednostka == produkt.JednostkaPodstawowa.Id)
        {
            nowaIlosc = PobierzWartoscWgMinimumLogistycznegoProduktu(produkt, podstawowaIlosc);
        }

        // This replaces the result of the minimum step above, but
        // ObliczIloscDlaOpakowaniaZbiorczego applies the minimum again itself.
        if (produkt.WymaganeOz && jednostka == produkt.JednostkaPodstawowa.Id)
        {
            nowaIlosc = ObliczIloscDlaOpakowaniaZbiorczego(produkt, jednPodstawowa, podstawowaIlosc);
        }

        if (nowaIlosc > 999999)
        {
            nowaIlosc = 999999;
        }

        return nowaIlosc;
    }

    private decimal PobierzWartoscWgMinimumLogistycznegoProduktu(IProduktKlienta produkt, decimal ilosc)
    {
        // A zero quantity or a zero minimum is left unchanged. Example: minimum 5 and requested 3
        // gives 5, while requested 0 stays 0.
        if (ilosc != 0 && produkt.IloscMinimalna != 0 && ilosc < produkt.IloscMinimalna)
        {
            return produkt.IloscMinimalna;
        }

        return ilosc;
    }

    private decimal ObliczIloscDlaOpakowaniaZbiorczego(IProduktKlienta produktKlienta,JednostkaProduktu jednostkaProduktu, decimal ilosc)
    {
        if (produktKlienta.OpZbiorczeIloscWOpakowaniu == null ||
            produktKlienta.OpZbiorczeIloscWOpakowaniu.Value == 0)
        {
            throw new ExceptionKoszykiDostep(
                $"Błąd w klasie KoszykiDostep podczas obliczania ilości dla opakowania zbiorczego produktu: pole 'OpZbiorczeIloscWOpakowaniu' nie może mieć pustej wartości lub 0");
        }

        var wynik = Math.Round(ilosc * jednostkaProduktu.Przelicznik, 4);
        wynik = PobierzWartoscWgMinimumLogistycznegoProduktu(produktKlienta, wynik);

        // Example with Przelicznik 1 and a pack of 6: 12 passes unchanged, while 7 becomes
        // Ceiling(7 / 6) * 6 = 12.
        if (wynik % produktKlienta.OpZbiorczeIloscWOpakowaniu.Value == 0)
        {
            return wynik;
        }

        var mnoznik = produktKlienta.OpZbiorczeIloscWOpakowaniu.Value / jednostkaProduktu.Przelicznik;
        return Math.Ceiling(wynik / produktKlienta.OpZbiorczeIloscWOpakowaniu.Value) * mnoznik;
    }
}
