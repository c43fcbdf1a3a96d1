/*
 * Wraps Unity IAP for Lua with one static store connection and at most one purchase in flight.
 * InitializePurchasing registers products from a Lua table and starts UnityPurchasing. Its result
 * arrives later on the nested listener and is reported once through the stored init callback. Buy
 * checks the in-flight flag and the product, then starts the purchase. The listener's
 * ProcessPurchase or OnPurchaseFailed ends it through SendBuyCallback, which calls the Lua
 * callback and clears the flag.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class PurchaserUtils
    {
        /// <summary>
        /// Receives Unity IAP's asynchronous results; its controller and extension provider are set
        /// only when initialization succeeds.
        /// </summary>
        private class PurchaserListener : IStoreListener
        {
            private IStoreController mStoreController;
            private IExtensionProvider mStoreExtensionProvider;

            public IStoreController StoreController { get => mStoreController; }
            public IExtensionProvider StoreExtensionProvider { get => mStoreExtensionProvider; }

            public bool IsInited()
            {
                return mStoreController != null && mStoreExtensionProvider != null;
            }

            public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
            {
                Debug.Log("OnInitialized: PASS");
                mStoreController = controller;
                mStoreExtensionProvider = extensions;
                // The full product list goes to Lua along with the success flag.
                Product[] allProducts = mStoreController.products.all;
                SendInitCallback(true, allProducts);
            }

            public void OnInitializeFailed(InitializationFailureReason error)
            {
                Debug.LogError("OnInitializeFailed InitializationFailureReason:" + error);
                SendInitCallback(false);
            }

            public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
            {
                Debug.LogError(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
                    product.definition.storeSpecificId, failureReason));
                SendBuyCallback(false);
                Debug.Log("failed_product_purchase");
            }

            public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
            {
                // Success needs a non-empty receipt, which is passed on to Lua.
                if (args != null && args.purchasedProduct != null && !string.IsNullOrEmpty(args.purchasedProduct.receipt))
                {
                    SendBuyCallback(true, args.purchasedProduct.receipt);
                }
                else
                {
                    Debug.LogError(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
                    SendBuyCallback(false);
                    Debug.Log("failed_product_purchase");
                }
                // Complete is returned on both branches, so Unity IAP treats the transaction as
                // finished and does not deliver it again.
                return PurchaseProcessingResult.Complete;
            }
        }

        private static PurchaserListener mListener = null;

        private static ConfigurationBuilder mBuilder;

        /// <summary>
        /// Set by Buy and cleared only by SendBuyCallback.
        /// </summary>
        private static bool mIsBuying;
        private static LuaFunction mBuyCallback;
        private static LuaFunction mInitCallback;

        public static bool IsInitialized()
        {
            return mListener != null && mListener.IsInited();
        }

        public static void InitializePurchasing(LuaTable config, LuaFunction callback)
        {
            // Once initialized, further calls return without calling the new callback.
            if (IsInitialized())
            {
                return;
            }
            mInitCallback = callback;
            mListener = new PurchaserListener();
            mBuilder = ConfigurationBuilder.Instance((IPurchasingModule)StandardPurchasingModule.Instance());
            // The Lua table maps a product id to a ProductType name such as "Consumable";
            // Enum.Parse throws on a name that matches no member.
            config.ForEach<string, string>((productKey, productType) =>
            {
                mBuilder.AddProduct(productKey, (ProductType)Enum.Parse(typeof(ProductType), productType));
            });
            UnityPurchasing.Initialize(mListener, mBuilder);
        }

        public static void Buy(string productId, LuaFunction callback)
        {
            // A second Buy during a pending purchase is refused at once and leaves the pending
            // callback and flag untouched.
            if (mIsBuying)
            {
                if (callback != null)
                {
                    callback.Call(false);
                    Debug.Log("failed_not_buying");
                }
                return;
            }
            mBuyCallback = callback;
            mIsBuying = true;
            if (IsInitialized())
            {
                Product product = mListener.StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
                    mListener.StoreController.InitiatePurchase(product);
                }
                else
                {
                    SendBuyCallback(false);
                    Debug.Log("failed_product_not_found");
                }
            }
            else
            {
                SendBuyCallback(false);
                Debug.Log("failed_not_initialized");
            }
        }

        /// <summary>
        /// Also reached when Unity IAP reports a purchase with no Buy pending; the callback is then
        /// null, so the result is dropped and only the flag is reset.
        /// </summary>
        public static void SendBuyCallback(bool result, string receipt = null)
        {
            if (mBuyCallback != null)
            {
                if (receipt != null)
                {
                    mBuyCallback.Call(result, receipt);
                }
                else
                {
                    mBuyCallback.Call(result);
                }
            }
            mBuyCallback = null;
            mIsBuying = false;
        }

        public static void SendInitCallback(bool isSucceed, Product[] allProducts = null)
        {
            if (mInitCallback != null)
            {
                mInitCallback.Call(isSucceed, allProducts);
            }
            // Clearing the callback makes it fire at most once per InitializePurchasing call.
            mInitCallback = null;
        }
    }
}
