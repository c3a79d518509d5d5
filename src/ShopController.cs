/*
 * Credits purchases and free coins through a single lazily created instance. A paid store purchase
 * or a restore reports a product id to GiveProduct, which looks it up in
 * StaticData.PurchaseItemInfo and then either runs its action or adds balls and saves.
 */
using System;
using Billing;

/// <summary>
/// Покупки: через магазин приложений за деньги и бесплатные монеты за видео
/// </summary>
public class ShopController
{
    private static ShopController _instance;

    public static ShopController GetInstance()
    {
        if (_instance == null)
            _instance = new ShopController();
        return _instance;
    }

    public void MakePurchase(string productId)
    {
        Store.Purchase(productId, paid =>
        {
            if (paid)
                GiveProduct(productId);
        });
    }

    public void RestorePurchases()
    {
        Store.RestorePurchases(GiveProduct);
    }

    public void GetFreeCoins()
    {
        // Money is stored encoded, so it is decoded, parsed, raised by freeMoneyReward and encoded
        // again: 120 becomes 170.
        int money = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().money));
        Player.Instance.GetInfo().money = Base64Xor.Encode((money + _define.freeMoneyReward).ToString());
        StaticData.SaveData();
    }

    private void GiveProduct(string productId)
    {
        var action = StaticData.PurchaseItemInfo[productId] as ActionPurchaseInfo;
        if (action != null)
            action.action();
        var balls = StaticData.PurchaseItemInfo[productId] as BallPurchaseInfo;
        if (balls != null)
        {
            Player.Instance.GetInfo().AddBalls(balls.ballType, balls.count);
            StaticData.SaveData();
        }
    }
}
