/*
 * Plain data holders for one ASIN's offer listing: AmazonItemOffers groups a list of AmazonOffer
 * entries under one item condition, and each AmazonOffer carries one seller's price, shipping,
 * points, Prime flag and origin.
 */
using System.Collections.Generic;

namespace common.spapi
{
    /// <summary>
    /// ASINの出品一覧
    /// </summary>
    public class AmazonItemOffers
    {
        public string ASIN { get; set; }
        /// <summary>
        /// 商品の状態（New / Used）
        /// </summary>
        public string ItemCondition { get; set; }
        public List<AmazonOffer> Offers { get; set; }
    }

    /// <summary>
    /// 出品者ごとの出品
    /// </summary>
    public class AmazonOffer
    {
        public string SellerId { get; set; }
        /// <summary>
        /// 状態の詳細（like_new、very_good、good、acceptable など）
        /// </summary>
        public string SubCondition { get; set; }
        /// <summary>
        /// Listing price and shipping are kept as separate values; nothing here adds them together.
        /// </summary>
        public decimal ListingPrice { get; set; }
        public decimal Shipping { get; set; }
        public int PointsNumber { get; set; }
        public bool IsPrime { get; set; }
        /// <summary>
        /// 発送元の国
        /// </summary>
        public string ShipsFrom { get; set; }
    }
}
