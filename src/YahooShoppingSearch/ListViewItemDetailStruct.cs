/*
 * Holds every detail of one listed product as public string fields, so prices, ratings, counts and
 * flags stay as text until other code formats or parses them. Being a struct, assigning it copies
 * all fields, and a default instance has every field null. Underscored names group related values,
 * such as the Price_, PriceLabel_, Point_ and Store_ fields, with the store's same-day and express
 * delivery each split into areas, deadline and conditions.
 */
namespace YahooShoppingSearch
{
    /// <summary>リストビューの一行に対応する商品の詳細情報</summary>
    public struct ListViewItemDetailStruct
    {
        public string Name;
        public string Description;
        public string Headline;
        public string Url;
        public string Availability;
        public string Code;
        public string Condition;
        public string PersonId;
        public string ProductId;
        public string Image_Small_Url;
        public string Image_Medium_Url;
        public string Review_Rate;
        public string Review_Count;
        public string Review_Url;
        public string Price_Currency;
        public string Price;
        public string PriceLabel_TaxIncluded;
        public string PriceLabel_FixedPrice;
        public string PriceLabel_DefaultPrice;
        public string PriceLabel_SalePrice;
        public string PriceLabel_PeriodStart;
        public string PriceLabel_PeriodEnd;
        public string Point_Amount;
        public string Point_Times;
        public string Shipping_Code;
        public string Shipping_Name;
        /// <summary>
        /// JanCode, Model and IsbnCode are separate product codes, and any of them may be null or
        /// empty.
        /// </summary>
        public string JanCode;
        public string Model;
        public string IsbnCode;
        public string Store_ID;
        public string Store_Name;
        public string Store_URL;
        public string Store_IsBestStore;
        public string Store_Ratings_Rate;
        public string Store_Ratings_Count;
        public string Store_Image_ID;
        public string Store_Image_Medium;
        public string Store_SameDayDelivery_Areas;
        public string Store_SameDayDelivery_Deadline;
        public string Store_SameDayDelivery_Conditions;
        public string Store_ExpressDelivery_Areas;
        public string Store_ExpressDelivery_Deadline;
        public string Store_ExpressDelivery_Conditions;
    }
}
