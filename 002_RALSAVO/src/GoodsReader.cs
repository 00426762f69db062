/*
 * Models shop goods and their prices. GoodsData holds a raw prices array, a buy category and an
 * item; parsePrice expands these into PriceVO entries in priceInfos. defaultPrice,
 * getDefaultPriceNum and getPriceByQuantity then choose among those entries. GoodsUseMeans
 * supplies the values compared against item.useMeans. parsePrice must run after item, prices and
 * eBuyCategory are set, and since it never clears priceInfos, a second call appends the entries
 * again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/********************************************************
 * 商品购买价格数据解析类*******************************/
public class PriceVO
{
    /// <summary>
    /// For time-based goods this holds a duration in seconds, taken from the durations list in
    /// GoodsData. Otherwise it holds an item count.
    /// </summary>
    public UInt32 quantity;
    public UInt32 useMeans;

    public int money;
    public int score;
    public int gCoin;
    public int coupon;
    public int gWealth;
    public int repuWealth;

    public PriceVO()
    {
    }

    //克隆传入参数指定时长和倍率的价格VO
    public PriceVO cloneByNum(float num, float rate)
    {
        var vo = new PriceVO();
        // Each price is multiplied by num and rate, then truncated toward zero by the int cast.
        // For example, money 15 with num 3 and rate 0.5 gives 22.
        vo.money = (int)(money * num * rate);
        vo.score = (int)(money * num * rate);
        vo.coupon = (int)(coupon * num * rate);
        vo.gCoin = (int)(gCoin * num * rate);
        vo.gWealth = (int)(gWealth * num * rate);
        vo.repuWealth = (int)(repuWealth * num * rate);

        vo.useMeans = useMeans;
        // num is truncated to an unsigned count, so 2.9 becomes 2.
        vo.quantity = (uint)num;

        return vo;
    }

    //获得商品的价格数据（根据不同的购买方式，不同的对应价格数据如游戏币价格或 人民币
    public int getGoodsPriceNum(GoodsData goods)
    {
        // Picks the field matching the goods' buy category. Any category other than money or game
        // coin gives 0.
        if (goods.isMoney)
        {
            return money;
        }
        else if (goods.isGameCoin)
        {
            return gCoin;
        }
        else
        {
            return 0;
        }
    }
}

/********************************************************
* 商品购买价格数据解析类*******************************/

public class GoodsData
{
    //ID
    public UInt32 ID;
    public static readonly UInt32[] UESR_MEAN_COUNT = { 1, 3, 5, 10, 20 };

    //上架时间
    public UInt32 OnSaleTime;

    //排序
    public UInt32 Sort;

    //是否下架
    public bool isOutOfSale;

    //是否为新商品
    public bool isNew;

    //是否为热门商品
    public bool isHot;

    //是否是打折商品
    public bool isDiscount;

    //是否为体验商品
    public bool isExp;

    //是否为限时销售
    public bool isTimeLimited;

    //是否限量销售
    public bool isSaleLimited;

    //是否限制购买
    public bool isBuyLimited;

    //不显示
    public bool isNoShowBuy;

    //购买方式
    public RALSAVO.GoodsBuyCategory eBuyCategory;

    //购买物品载体
    public ItemData item;

    //价格数组
    public UInt32[] prices = { 0, 0, 0, 0};

    //价格类型数组
    public List<PriceVO> priceInfos = new List<PriceVO>();

    public GoodsData()
    {
    }

    //根据时间购买方式来计算
    private static int[] ms_quantitys = new int[] { 
        7 * 24 * 3600, 
        30 * 24 * 3600, 
        Int32.MaxValue 
    };

    //是否可以购买
    public bool CanBuy()
    {
        // Purchasable only when the goods are neither hidden from buying nor off sale.
        return !isNoShowBuy && !isOutOfSale;
    }

    //解析价格数据(根据不同的策略）
    public void parsePrice()
    {
        // Without an item nothing is added, leaving defaultPrice null.
        if (item == null)
        {
            return;
        }

        if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            // The durations are 604800 (7 days), 2592000 (30 days) and Int32.MaxValue, and entry i
            // reads prices[i + 1]. For example, money prices {0, 50, 150, 0} yield (604800, 50)
            // and (2592000, 150), and the third is skipped because its price is 0.
            for (int i = 0; i < ms_quantitys.Length; ++i)
            {
                var vo = new PriceVO();
                vo.useMeans = item.useMeans;
                vo.quantity = (uint)ms_quantitys[i];

                // For categories other than money and game coin, neither field is set and no zero
                // check runs, so the entry is added with all prices zero.
                if (eBuyCategory == RALSAVO.GoodsBuyCategory.enmGoodsBuyCategory_Money)
                {
                    vo.money = (int)prices[i + 1];
                    if (vo.money == 0)
                    {
                        continue;
                    }
                }
                else if (eBuyCategory == RALSAVO.GoodsBuyCategory.enmGoodsBuyCategory_GCoin)
                {
                    vo.gCoin = (int)prices[i + 1];
                    if (vo.gCoin == 0)
                    {
                        continue;
                    }
                }

                priceInfos.Add(vo);
            }
        }
        else if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count
            || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
            || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
            || item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
            || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps
            )
        {
            //物品类商品价格解析
            var vo = new PriceVO();
            // Every listed item-like use means is recorded as Count with quantity 1, priced from
            // prices[0].
            vo.useMeans = GoodsUseMeans.EnmUseMeans_Count;
            vo.quantity = 1;

            if (eBuyCategory == RALSAVO.GoodsBuyCategory.enmGoodsBuyCategory_Money)
            {
                vo.money = (int)prices[0];
            }
            else if (eBuyCategory == RALSAVO.GoodsBuyCategory.enmGoodsBuyCategory_GCoin)
            {
                vo.gCoin = (int)prices[0];
            }

            priceInfos.Add(vo);
        }
    }

    //获得默认第一条购买价格
    public PriceVO defaultPrice
    {
        get
        {
            // The first parsed entry, or null when priceInfos is empty.
            PriceVO vo = null;
            if (priceInfos.Count > 0)
            {
                vo = priceInfos[0];
            }
            return vo;
        }
    }

    //根据默认购买价格获得商品的价格数值
    public int getDefaultPriceNum()
    {
        if (defaultPrice != null)
        {
            // Delegates to the entry so the number returned follows this goods' buy category.
            return defaultPrice.getGoodsPriceNum(this);
        }

        return 0;
    }

    //根据购买时间获得对应的购买方案价格VO
    public PriceVO getPriceByQuantity(UInt32 _quantity)
    {
        PriceVO vo = null;

        // An entry whose quantity equals the request exactly is returned as is.
        foreach (PriceVO p_vo in priceInfos)
        {
            if (p_vo.quantity == _quantity)
            {
                vo = p_vo;
                break;
            }
        }

        // Time-based goods offer only their listed durations, so a miss returns null. Other goods
        // are priced by scaling the default entry: default money 10 with quantity 3 gives money 30
        // and quantity 3. This path needs priceInfos to be non-empty.
        if (vo == null && (item.useMeans != GoodsUseMeans.EnmUseMeans_Time))
        {
            vo = defaultPrice.cloneByNum(_quantity, 1);
        }

        return vo;
    }

    //返回价格钱是否是人民币
    public bool isMoney {
        get {
            return eBuyCategory == RALSAVO.GoodsBuyCategory.enmGoodsBuyCategory_Money;
        }
    }

    //返回价格钱是否是游戏币
    public bool isGameCoin {
        get {
            return eBuyCategory == RALSAVO.GoodsBuyCategory.enmGoodsBuyCategory_GCoin;
        }
    }
}

/********************************************************
* 商品购买策略数据解析类*******************************/
public class GoodsPolicy
{
    /// <summary>
    /// Buy category values are distinct powers of two, so several can be combined in one mask.
    /// </summary>
    public static readonly UInt32 EnmGoodsSaleCateGory_Hide = 4;

    public static readonly UInt32 EnmGoodsBuyCategory_Money = 0x01;
    public static readonly UInt32 EnmGoodsBuyCategory_Score = 0x02;
    public static readonly UInt32 EnmGoodsBuyCategory_GameCoin = 0x04;
    public static readonly UInt32 EnmGoodsBuyCategory_GuildWealth = 0x08;
    public static readonly UInt32 EnmGoodsBuyCategory_RepuWealth = 0x10;
    public static readonly UInt32 EnmGoodsBuyCategory_MaxCount = 5;

    public static readonly UInt32 EnmExchangeRate_Money2Score = 10;

}


/********************************************************
* 商品使用方式策略类*******************************/
public class GoodsUseMeans
{
    /// <summary>
    /// These values are compared with item.useMeans in parsePrice to choose between duration
    /// pricing and single-item pricing.
    /// </summary>
    public static readonly UInt32 EnmUseMeans_None = 0;
    public static readonly UInt32 EnmUseMeans_Time = 1;
    public static readonly UInt32 EnmUseMeans_Count = 2;
    public static readonly UInt32 EnmUseMeans_Trigger = 3;
    public static readonly UInt32 EnmUseMeans_DayTimeProps = 4;
    public static readonly UInt32 EnmUseMeans_WeekTimeProps = 5;
    public static readonly UInt32 EnmUseMeans_MouthTimeProps = 6;
    /// <summary>
    /// Equals 7 * 24 * 3600, the first duration used by parsePrice.
    /// </summary>
    public static readonly UInt32 EnmSecondsOneWeek = 604800;
}
/********************************************************
* 商品使用方式策略类*******************************/
