namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface represents default mechanism to process in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a completed purchase.
        /// </summary>
        /// <param name="result">The purchase result associated with the completed purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the provided sku is a valid purchase.
        /// </summary>
        /// <param name="sku">The stock keeping unit of the purchase.</param>
        /// <returns><c>true</c> for valid purchase; otherwise, <c>false</c>.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key for this application. The key is in the serialized base64
        /// encoded form. The key is generated through a google development console account, per
        /// application.
        /// </summary>
        /// <value>The android public key for this application.</value>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// This interface represent the ability to defer the processing of in-app purchases to a
    /// developer. This is useful in cases there all items for in-app purchases are not consumable
    /// and no server side infrastructure needs to employed to fulfill the purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the given purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// The results of a purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    { 
        /// <summary>
        /// Gets the identifier of the purchased product.
        /// </summary>
        /// <value>The identifier of the purchased product.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase.
        /// </summary>
        void FinishPurchase();
    }
}
