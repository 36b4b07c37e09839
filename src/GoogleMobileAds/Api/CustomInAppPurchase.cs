namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumeration represents resolution result when a particular in-app purchase is being dealt with.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Purchase failure should be recorded through this value.
        /// </summary>
        Failure,

        /// <summary>
        /// Purchase success should be recorded through this value.
        /// </summary>
        Success,

        /// <summary>
        /// Purchase cancellation should be recorded through this value.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Invalid product purchase attempt should be recorded through this value.
        /// </summary>
        InvalidProduct
    }

    /// <summary>
    /// This class represents resolution of a in-app purchase. It is uniquely identified with product id.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id associated with the purchasable product.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution according to the provided resolution type. Failure of any kind
        /// should be recorded as is through purchase resolution. It is also important to only
        /// record success of any kind when the product is actually fulfilled.
        /// </summary>
        /// <param name="resolution">The resolution of this purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
