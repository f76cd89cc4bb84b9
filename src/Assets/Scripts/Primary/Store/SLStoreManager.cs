/*
 * Sells five consumable heart packs through Unity IAP and reports purchases to analytics.
 * InitializePurchasing registers each pack under its SLIAPType name with separate Apple and Google
 * store IDs; Unity IAP then calls OnInitialized, which keeps the controller and extension provider
 * in static fields that every lookup and purchase depends on. A purchase started by BuyProductID
 * comes back through ProcessPurchase, which grants the hearts at once and, in parallel, posts the
 * Google receipt to a server whose answer only decides whether a verified-purchase analytics event
 * is sent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// IAP Components
using System;
using UnityEngine.Purchasing;

// Server and Receipt Validation
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

/// <summary>
/// Shape of the Unity IAP receipt JSON; VerifyReceipt reads only Payload, the store's own receipt.
/// </summary>
public class PurchaseReceipt
{
    public string Store;
    public string TransactionID;
    public string Payload;
}

/// <summary>
/// Shape of the server's JSON answer; VerifyReceipt treats the receipt as verified only when
/// success is true.
/// </summary>
public class SLReceiptValidationResponse
{
    public bool success;
    public int status;
    public string status_message;
    public string receipt;
}

public class SLStoreManager : Singleton<SLStoreManager>, IStoreListener
{
    /// <summary>
    /// Static, so the connection survives across instances; both stay null until OnInitialized
    /// runs, and IsInitialized requires both.
    /// </summary>
    static IStoreController m_StoreController;
    static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Blocks a second store alert while one is shown; any native alert button click clears it.
    /// </summary>
    bool isShowingDialog = false;
    static Action<bool> wn;

    protected SLStoreManager() { }

    /// <summary>
    /// Combined with google_salt into the MD5 "key" field that GetPostData sends with each receipt.
    /// </summary>
    static readonly string saltPrefix = "SALT_PREFIX_PLACEHOLDER";
    public static string url = "http://receipts.example/verify/google/";
    static readonly string google_salt = "GOOGLE_SALT_PLACEHOLDER";

    // PRODUCT IDS
    static string hearts100_apple = "com.bririvex.spelllink.hearts100";
    static string hearts500_apple = "com.bririvex.spelllink.hearts500";
    static string hearts1400_apple = "com.bririvex.spelllink.hearts1400";
    static string hearts3000_apple = "com.bririvex.spelllink.hearts3000";
    static string hearts10000_apple = "com.bririvex.spelllink.hearts10000";

    /// <summary>
    /// Each pair of IDs is bound to one SLIAPType name in InitializePurchasing; purchases are later
    /// matched by that name, not by these IDs.
    /// </summary>
    static string hearts100_google = "com.bririvex.google.spellnlink.hearts100";
    static string hearts500_google = "com.bririvex.google.spellnlink.hearts500";
    static string hearts1400_google = "com.bririvex.google.spellnlink.hearts1400";
    static string hearts3000_google = "com.bririvex.google.spellnlink.hearts3000";
    static string hearts10000_google = "com.bririvex.google.spellnlink.hearts10000";

    void Start()
    {
        // Skips re-initializing when a connection from an earlier instance is still held in the
        // static field.
        if(m_StoreController == null) {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if(IsInitialized()) {
            return;
        }

        // Each product is registered under its SLIAPType name, which is the ID that GetProductById
        // and CompletePurchase later compare against; renaming an enum value changes that ID.
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(SLIAPType.Hearts100.ToString(), ProductType.Consumable, new IDs {
            { hearts100_apple, AppleAppStore.Name },
            { hearts100_google, GooglePlay.Name },
        });

        builder.AddProduct(SLIAPType.Hearts500.ToString(), ProductType.Consumable, new IDs {
            { hearts500_apple, AppleAppStore.Name },
            { hearts500_google, GooglePlay.Name },
        });

        builder.AddProduct(SLIAPType.Hearts1400.ToString(), ProductType.Consumable, new IDs {
            { hearts1400_apple, AppleAppStore.Name },
            { hearts1400_google, GooglePlay.Name },
        });

        builder.AddProduct(SLIAPType.Hearts3000.ToString(), ProductType.Consumable, new IDs {
            { hearts3000_apple, AppleAppStore.Name },
            { hearts3000_google, GooglePlay.Name },
        });

        builder.AddProduct(SLIAPType.Hearts10000.ToString(), ProductType.Consumable, new IDs {
            { hearts10000_apple, AppleAppStore.Name },
            { hearts10000_google, GooglePlay.Name },
        });

        // Asynchronous: the outcome arrives later through OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public bool IsProductAvailable(SLIAPType iap)
    {
        Product product = GetProductById(iap);

        // False before initialization too, since GetProductById returns null then.
        if(product != null && product.availableToPurchase) {
            return true;
        }

        return false;
    }

    public string GetProductPrice(SLIAPType iap)
    {
        Product product = GetProductById(iap);

        if(product != null) {
            return product.metadata.localizedPriceString;
        } else {
            // Shown when purchasing is not yet initialized or the product is unknown.
            return "N/A";
        }
    }

    public void BuyProductID(SLIAPType iap)
    {
        // If Purchasing has been initialized ...
        if(IsInitialized() && IsProductAvailable(iap)) {
            // Buy the product
            try {
                // The availability check repeats IsProductAvailable's; the purchase result arrives
                // later through ProcessPurchase or OnPurchaseFailed.
                Product product = m_StoreController.products.WithID(iap.ToString());

                // Make sure product exist and that is can be purchased.
                if(product != null && product.availableToPurchase) {
                    CustomDebug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    m_StoreController.InitiatePurchase(product);
                } else {
                    CustomDebug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            } catch(Exception e) {
                CustomDebug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
            }
        } else {
            CustomDebug.Log("BuyProductID FAIL. Not initialized or Product not Available.");
            // Covers both an uninitialized store and an unavailable product with one generic
            // alert.
            Popup_NotAvailable();
        }
    }

    public void RestorePurchases()
    {
        if(!IsInitialized()) {
            CustomDebug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restoring runs only on Apple platforms; elsewhere it just logs.
        if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer) {
            CustomDebug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions(result=> {
                CustomDebug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        } else {
            CustomDebug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    public Product GetProductById(SLIAPType iap)
    {
        if(IsInitialized()) {
            // Looks the product up by the enum's name, matching the ID given to AddProduct.
            return m_StoreController.products.WithID(iap.ToString());
        }

        return null;
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        CustomDebug.Log("OnInitialized: PASS");

        // Stored before the loop below because GetProductById returns null until both fields are
        // set.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

        // Logs each pack's localized price; the IAP event is dispatched afterwards so listeners
        // can read prices right away.
        foreach(SLIAPType iap in System.Enum.GetValues(typeof(SLIAPType))) {
            Product product = GetProductById(iap);

            if(product != null) {
                CustomDebug.Log("IAP Initialized -- " + iap.ToString() + " " + product.metadata.localizedPriceString);
            }
        }

        // emit signal that we are done
        LeanTween.dispatchEvent((int)SLEvents.IAP);
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        CustomDebug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Verification runs as a coroutine in the background while CompletePurchase grants hearts
        // immediately; returning Complete lets Unity IAP finish the transaction now, so the grant
        // never waits on or depends on the server's answer.
        StartCoroutine(VerifyReceipt(args.purchasedProduct));
        CompletePurchase(args.purchasedProduct.definition.id);

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        CustomDebug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    /// <summary>
    /// Maps the enum-name product ID to a heart count with exact ordinal matches; an unmatched ID
    /// logs and grants nothing.
    /// </summary>
    private void CompletePurchase(string iap)
    {
        // 1. Identify the product
        bool didPurchase = false;

        int amount = 0;

        if(string.Equals(iap, SLIAPType.Hearts100.ToString(), StringComparison.Ordinal)) {
            amount = 100;
            didPurchase = true;
        } else if(string.Equals(iap, SLIAPType.Hearts500.ToString(), StringComparison.Ordinal)) {
            amount = 500;
            didPurchase = true;
        } else if(string.Equals(iap, SLIAPType.Hearts1400.ToString(), StringComparison.Ordinal)) {
            amount = 1400;
            didPurchase = true;
        } else if(string.Equals(iap, SLIAPType.Hearts3000.ToString(), StringComparison.Ordinal)) {
            amount = 3000;
            didPurchase = true;
        } else if(string.Equals(iap, SLIAPType.Hearts10000.ToString(), StringComparison.Ordinal)) {
            amount = 10000;
            didPurchase = true;
        }

        if(didPurchase) {
            // 2. Complete the product

            CustomDebug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", iap));

            // The current sale, when there is one, adds a percentage bonus on top of the base
            // amount.
            SLConfigSale sale = Singleton<SLConfigManager>.Instance.GetCurrentSale(true);

            int bonusPercentage = 0;

            if(sale != null) {
                bonusPercentage = sale.bonusPercent;
            }

            float percent = (float)bonusPercentage / 100f;

            // The cast truncates; for example a 25% sale on the 1400 pack gives 0.25 * 1400 = 350
            // bonus, so 1750 hearts are added.
            int bonusAmount = (int)(percent * amount);

            Singleton<SLGameManager>.Instance.AddHearts(amount + bonusAmount);
            // Every recognized purchase also turns ads off.
            Singleton<SLGameManager>.Instance.DisableAdsFromPurchase();

            // Analytics
            string bandTotal = string.Empty;

            int puzzlesCompleted = Singleton<SLGameManager>.Instance.model.puzzlesCompleted;

            // Upper bounds are inclusive: 20 falls in "11_to_20", 21 in "21_to_40", anything at or
            // below 10 (negative included) in "0_to_10", and above 540 in "541_plus".
            if(puzzlesCompleted <= 10) {
                bandTotal = "0_to_10";
            } else if(puzzlesCompleted > 10 && puzzlesCompleted <= 20) {
                bandTotal = "11_to_20";
            } else if(puzzlesCompleted > 20 && puzzlesCompleted <= 40) {
                bandTotal = "21_to_40";
            } else if(puzzlesCompleted > 40 && puzzlesCompleted <= 60) {
                bandTotal = "41_to_60";
            } else if(puzzlesCompleted > 60 && puzzlesCompleted <= 80) {
                bandTotal = "61_to_80";
            } else if(puzzlesCompleted > 80 && puzzlesCompleted <= 100) {
                bandTotal = "81_to_100";
            } else if(puzzlesCompleted > 100 && puzzlesCompleted <= 120) {
                bandTotal = "101_to_120";
            } else if(puzzlesCompleted > 120 && puzzlesCompleted <= 240) {
                bandTotal = "121_to_240";
            } else if(puzzlesCompleted > 240 && puzzlesCompleted <= 380) {
                bandTotal = "241_to_380";
            } else if(puzzlesCompleted > 380 && puzzlesCompleted <= 540) {
                bandTotal = "381_to_540";
            } else {
                bandTotal = "541_plus";
            }
            
            int levelTotal = 0;

            // Counts completed levels over the first dimension of the puzzle table, one index per
            // level.
            int levelCount = SLPuzzleDataConst.data.GetLength(0);

            for(int i = 0; i < levelCount; i++) {
                SLLevelData levelData = Singleton<SLGameManager>.Instance.GetLevel(i);

                if(levelData.isCompleted) {
                    levelTotal++;
                }
            }

            var dict = new System.Collections.Generic.Dictionary<string, object>() {
                { "puzzles_completed", bandTotal },
                { "levels_completed", levelTotal.ToString() }
            };

            // For the 100 pack, iap is "Hearts100", so the event name is "purchased_hearts100".
            SLAnalyticsManager.LogEvent("purchased_" + iap.ToLower(), dict);

            DarkTonic.MasterAudio.MasterAudio.PlaySound("hearts");

            // Reports the base and bonus amounts separately to the alert.
            Popup_PurchaseComplete(amount, bonusAmount);
        } else {
            // Or ... an unknown product has been purchased by this user.
            CustomDebug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", iap));
        }
    }

    void OnEnable()
    {
        // Paired with OnDisable so the handler is removed whenever this component is disabled.
        Prime31.EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
    }

    void OnDisable()
    {
        Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
    }

    void alertButtonClicked(string text)
    {
        // The same event fires for every native alert, including the rating alert, so any click
        // clears this flag.
        isShowingDialog = false;

        if(text.Equals("Ok")) {
        }
    }

    void Popup_PurchaseComplete(int hearts, int bonus)
    {
        // If another store alert is open, this confirmation is skipped, though the hearts were
        // already added.
        if(!isShowingDialog) {
            // With 1400 hearts and 350 bonus the text reads "Here are your 1400 hearts plus 350
            // bonus hearts!"; with no bonus it ends "hearts!".
            string message = "Here are your " + hearts + " hearts";

            if(bonus > 0) {
                message += " plus " + bonus + " bonus hearts!";
            } else {
                message += "!";
            }

            string[] buttons = { "Ok" };

            string title = string.Empty;

            isShowingDialog = true;
            Prime31.EtceteraAndroid.showAlert(title, message, buttons[0]);
        }
    }

    void Popup_NotAvailable()
    {
        // Skipped while another store alert is showing.
        if(!isShowingDialog) {
            string message = "Sorry, the product you want is unavailable at this time. Please check your internet connection and try again.";

            string[] buttons = { "Ok" };

            string title = string.Empty;
            
            isShowingDialog = true;
            Prime31.EtceteraAndroid.showAlert(title, message, buttons[0]);
        }
    }

    // FROM SERVER
    public IEnumerator VerifyReceipt(UnityEngine.Purchasing.Product purchasedProduct)
    {
        // The Payload string from Unity IAP is the store receipt; an empty one logs a warning and
        // ends the coroutine without contacting the server.
        PurchaseReceipt purchaseReceipt = StringExtension.DeserializeObject<PurchaseReceipt>(purchasedProduct.receipt);
        
        string receipt = purchaseReceipt.Payload;

        if(receipt == null || receipt.IsNullOrEmpty()) {
            CustomDebug.LogWarning("receipt is empty");
            yield return null;
            yield break;
        }

        CustomDebug.Log("Receipt String length:" + receipt.Length);

        // Builds the server form from fields pulled out of the Google receipt JSON.
        Dictionary<string, string> postData = GetPostData(receipt);

        // Send verification request
        yield return WWWExtension.SendRequest(GetWWW(postData), (successWWW)=> {
            // Check response for success ...
            SLReceiptValidationResponse response = StringExtension.DeserializeObject<SLReceiptValidationResponse>(successWWW.text);
                        
            // A null response or success false only logs; the hearts were already granted either
            // way.
            if(response == null) {
                CustomDebug.Log("Receipt: Not Verified. (response == null)");
                return;
            } else {
                if(response.success == false) {
                    CustomDebug.Log("Receipt: Not Verified. (not success)");
                    return;
                }
            }

            CustomDebug.Log("Receipt: Verified");           
		                           
            // Only a receipt the server confirms produces this analytics event.
            SLAnalyticsManager.LogVerifiedPurchaseEvent(purchasedProduct);
        }, (failureWWW)=> {
        });
    }

    WWW GetWWW(Dictionary<string, string> postData)
    {
        // Empty or null post data logs and yields no request.
        if(postData.IsNullOrEmpty()) {
            CustomDebug.LogError("Post data is null");
            return null;
        }

        WWWForm form = new WWWForm();

        foreach(KeyValuePair<string, string> dataItem in postData) {
            form.AddField(dataItem.Key, dataItem.Value);
        }

        // Each dictionary entry becomes a form field, and the request is a form POST to the static
        // url.
        WWW www = new WWW(url, form);

        return www;
    }

    Dictionary<string, string> GetPostData(string receipt)
    {
        // Returns null on any missing piece, so GetWWW then builds no request.
        if(StringExtension.IsNullOrEmpty(receipt)) {
            CustomDebug.LogError("receipt.purchaseReceipt is null:" + receipt);
            return null;
        }

        CustomDebug.Log("receipt.JSON length:" + receipt.Length);

        JObject root = JObject.Parse(receipt);

        if(root == null) {
            CustomDebug.LogError("root is null");
            return null;
        }

        // The Google receipt holds its purchase data as a JSON string under "json", so that string
        // is parsed a second time.
        JObject jsonRoot = JObject.Parse(root["json"].ToString());

        if(jsonRoot == null) {
            CustomDebug.LogError("root[json] is null");
            return null;
        }

        JToken token;

        // packageName
        if(jsonRoot.TryGetValue("packageName", out token) == false) {
            CustomDebug.LogError("json[packageName] is null");
            return null;
        }

        string packageName = token.ToString();

        CustomDebug.Log("packageName:" + token);

        // productId
        if(jsonRoot.TryGetValue("productId", out token) == false) {
            CustomDebug.LogError("json[productId] is null");
            return null;
        }

        string productId = token.ToString();

        CustomDebug.Log("productId:" + token);

        // purchaseToken
        if(jsonRoot.TryGetValue("purchaseToken", out token) == false) {
            CustomDebug.LogError("json[purchaseToken] is null");
            return null;
        }

        string purchaseToken = token.ToString();

        CustomDebug.Log("purchaseToken: found");

        // purchaseTime
        if(jsonRoot.TryGetValue("purchaseTime", out token) == false) {
            CustomDebug.LogError("json[purchaseTime] is null");
            return null;
        }

        CustomDebug.Log("purchaseTime:" + token);
        // purchaseTime is read as a number and converted for the log only; it is not sent.
        CustomDebug.Log("purchaseDateTime:" + DateTimeExtension.ToDateTime(token.ToObject<double>()));

        // The key is the MD5 of packageName, productId, purchaseToken, saltPrefix and google_salt
        // joined in that order; any change to the order or values changes the hash the server
        // receives.
        Dictionary<string, string> postData = new Dictionary<string, string>() {
                {"app", "spellnlink"},
                {"packagename", packageName}, 
                {"productid", productId}, 
                {"purchasetoken", purchaseToken},
                {"purchasetype", "purchase"},
                {"key", SLUtility.MD5(packageName + productId + purchaseToken + saltPrefix + google_salt)}
            };

        return postData;
    }
}
