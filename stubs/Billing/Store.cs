// Stand-in for the app store's billing: a real-money purchase answers unpaid. Only a test's own call
// (answerPaid, visible to the tests alone) makes it answer paid; paid products are then restorable.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace Billing
{
    public static class Store
    {
        internal static bool answerPaid;
        private static readonly List<string> paidProducts = new List<string>();

        public static void Purchase(string productId, Action<bool> onResult)
        {
            Console.WriteLine("[store] purchase " + productId + (answerPaid ? ": paid" : ": not paid"));
            if (answerPaid)
                paidProducts.Add(productId);
            onResult(answerPaid);
        }

        public static void RestorePurchases(Action<string> onRestored)
        {
            Console.WriteLine("[store] restore purchases: " + paidProducts.Count);
            foreach (var productId in paidProducts.ToArray())
                onRestored(productId);
        }
    }
}
