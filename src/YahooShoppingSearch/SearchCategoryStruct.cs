/*
 * Mutable value type whose three string fields are copied whenever it is assigned.
 */
namespace YahooShoppingSearch
{
    /// <summary>カテゴリツリーのノードに対応するカテゴリの情報</summary>
    public struct SearchCategoryStruct
    {
        public string CategoryId;
        public string Name;
        public string Url;
    }
}
