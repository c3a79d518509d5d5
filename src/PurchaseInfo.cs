/*
 * Read-only descriptions of shop goods and wheel prizes. PurchaseInfo carries what is paid with,
 * what kind of good it is and the price, and each subclass adds its payload: a ball type and
 * count, a money amount, an item count, a list of goods or an action. RewardInfo does the same for
 * prizes, with a reward type and a count.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Товар магазина: чем платят и что дают
/// </summary>
public class PurchaseInfo
{
    /// <summary>
    /// The fields are readonly, so a description cannot change after construction.
    /// </summary>
    public readonly CostType costType;
    public readonly PurchaseType purchaseType;
    public readonly int price;

    public PurchaseInfo(CostType costType, PurchaseType purchaseType, int price)
    {
        this.costType = costType;
        this.purchaseType = purchaseType;
        this.price = price;
    }
}

public class BallPurchaseInfo : PurchaseInfo
{
    public readonly BallType ballType;
    public readonly int count;

    public BallPurchaseInfo(CostType costType, PurchaseType purchaseType, BallType ballType, int price, int count)
        : base(costType, purchaseType, price)
    {
        this.ballType = ballType;
        this.count = count;
    }
}

public class MoneyPurchaseInfo : PurchaseInfo
{
    public readonly int amount;

    public MoneyPurchaseInfo(CostType costType, PurchaseType purchaseType, int price, int amount)
        : base(costType, purchaseType, price)
    {
        this.amount = amount;
    }
}

public class CountableItemPurchaseInfo : PurchaseInfo
{
    public readonly int count;

    public CountableItemPurchaseInfo(CostType costType, PurchaseType purchaseType, int price, int count)
        : base(costType, purchaseType, price)
    {
        this.count = count;
    }
}

public class BundleItemPurchaseInfo : PurchaseInfo
{
    public readonly List<PurchaseInfo> items;

    public BundleItemPurchaseInfo(CostType costType, PurchaseType purchaseType, List<PurchaseInfo> items)
        : base(costType, purchaseType, 0)
    {
        this.items = items;
    }
}

public class ActionPurchaseInfo : PurchaseInfo
{
    /// <summary>
    /// Stored only; nothing in these types invokes it.
    /// </summary>
    public readonly Action action;

    public ActionPurchaseInfo(CostType costType, PurchaseType purchaseType, int price, Action action)
        : base(costType, purchaseType, price)
    {
        this.action = action;
    }
}

/// <summary>
/// Приз колеса фортуны
/// </summary>
public class RewardInfo
{
    public readonly PurchaseType rewardType;
    public readonly int count;

    public RewardInfo(PurchaseType rewardType, int count)
    {
        this.rewardType = rewardType;
        this.count = count;
    }
}

public class BallRewardInfo : RewardInfo
{
    public readonly BallType ballType;

    public BallRewardInfo(PurchaseType rewardType, BallType ballType, int count) : base(rewardType, count)
    {
        this.ballType = ballType;
    }
}

public class CountableItemRewardInfo : RewardInfo
{
    /// <summary>
    /// Adds nothing to RewardInfo; the subclass only marks countable item prizes by their type.
    /// </summary>
    public CountableItemRewardInfo(PurchaseType rewardType, int count) : base(rewardType, count)
    {
    }
}
