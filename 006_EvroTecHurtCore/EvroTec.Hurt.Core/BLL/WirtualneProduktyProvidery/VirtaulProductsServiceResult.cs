/*
 * Result holder for virtual products plus id sets of ordinary and abstract products. All three
 * start empty, so callers can add items without null checks.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery;

public class VirtaulProductsServiceResult
{
    public IList<ProduktKlienta> VirtualProducts = new List<ProduktKlienta>();
    public HashSet<long> ProduktyKlientaBezAbstrakcyjnychIWirtualnych = [];
    public HashSet<long> ProduktyAbstrakcyjne = [];
}
