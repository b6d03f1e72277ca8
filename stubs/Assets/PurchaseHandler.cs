// Stand-in for the store (not the store): every purchase is refused as unpaid and grants nothing.
using System;

public class PurchaseHandler
{
    public static readonly PurchaseHandler instance = new PurchaseHandler();

    public void Purchase(string id)
    {
        Console.WriteLine($"[store] Purchase {id}: refused, not paid; nothing granted");
    }
}
