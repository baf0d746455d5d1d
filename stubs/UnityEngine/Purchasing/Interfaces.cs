// Stand-in for Unity IAP's interfaces (UnityEngine.Purchasing), part of the billing stand-in.
using System;

namespace UnityEngine.Purchasing
{
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RegisterPurchaseDeferredListener(Action<Product> callback);
        void SetApplicationUsername(string applicationUsername);
        string GetTransactionReceiptForProduct(Product product);
    }

    /// <summary>
    /// Empty in this stub; Unity's IPurchasingModule declares Configure(IPurchasingBinder).
    /// </summary>
    public interface IPurchasingModule { }
}
