namespace MintInventory
{
    // Routes of the pages that are pushed by route
    public static class Routes
    {
        /// <summary>
        /// The route name equals the page's type name, "ItemDetailPage".
        /// </summary>
        public const string ItemDetailPage = nameof(ItemDetailPage);
    }
}
