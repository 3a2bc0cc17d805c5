/*
 * Base for tasks run after an order is saved. ExecuteTask calls the subclass's ExecuteAfterSave
 * only when the ISavedOrderCondition entries in Warunki pass, and returns false otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia;

public abstract class SavedOrderTask : ZadaniaCalegoZamowienia
{
    public abstract bool ExecuteAfterSave(Zamowienie order, Model.Interfaces.IKlient user);
    public override Type TypWarunkow => typeof(ISavedOrderCondition);

    public bool ExecuteTask(Zamowienie order, Model.Interfaces.IKlient user)
    {
        var wykonano = false;

        if (DoesMeetConditions(order, user))
        {
            wykonano = ExecuteAfterSave(order, user);
        }

        return wykonano;
    }

    public bool DoesMeetConditions(Zamowienie order, Model.Interfaces.IKlient user, List<Type> typyRegulDoPomieniac = null)
    {
        // With no conditions configured the task always runs.
        if (Warunki == null)
        {
            return true;
        }

        var wynik = true;
        // Each condition is cast to ISavedOrderCondition; an entry of another type throws
        // InvalidCastException here.
        var warunki = Warunki.Select(x => (ISavedOrderCondition)x).ToList();

        foreach (var condition in warunki)
        {
            // Condition types listed by the caller are skipped; if all of them are skipped, the
            // result stays true.
            if (typyRegulDoPomieniac is not null && typyRegulDoPomieniac.Contains(condition.GetType()))
            {
                continue;
            }

            // ReverseCondition inverts the condition, and the loop stops at the first failing one.
            wynik = condition.ReverseCondition ? !condition.OrderMeetsCondition(order, user) : condition.OrderMeetsCondition(order, user);
            
            if (!wynik)
            {
                break;
            }
        }

        return wynik;
    }
}
