/*
 * Drives consumable in-app purchases through Unity IAP on the Apple store and reports each paid
 * receipt to a game server. InitlializeStore registers the product ids and starts Unity IAP, which
 * later calls OnInitialized with the controller. InitProduct writes a local PurchaseRecorder
 * record, remembers the product and order id, and starts the purchase. ProcessPurchase matches the
 * finished product against that pair, and ReportReceipt signs the record, saves it and posts it in
 * a BackgroundWorker coroutine. ReportSavedReceipt resends signed records that are still stored,
 * and a record is removed once the server gives a non-empty successful response.
 */
using System;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine;
using System.Security.Cryptography;
using LitJson;
using LuaInterface;
using calrivio;

public class Unity3DAppleStoreListener : IStoreListener
{
	/// <summary>
	/// Null until OnInitialized runs; InitProduct refuses to buy while it is null, and
	/// InitlializeStore returns early once it is set.
	/// </summary>
	private IStoreController                m_StoreController;
	private IAppleExtensions                m_AppleExtensions;
	/// <summary>
	/// The product of the purchase in flight, always set and cleared together with m_buyingOrderId.
	/// </summary>
	private string 							m_buyingProductId;
	/// <summary>
	/// A non-empty value means a purchase is in flight, and InitProduct then rejects any new
	/// purchase.
	/// </summary>
	private string 							m_buyingOrderId;
	
	/// <summary>
	/// While empty, ReportSavedReceipt and PostNotify send nothing, though ReportReceipt still
	/// signs and saves the record.
	/// </summary>
	private string 							m_PurchaseNotifyUrl = string.Empty;
	/// <summary>
	/// Appended unnamed as the last part of the signed string, and never sent itself.
	/// </summary>
	private string 							m_NotifyCheckKey = string.Empty;

	private static string getUnityPurchasingApplicationUserNameForProduct(string productId, string transactionId)
	{
		return string.Empty;
	}

	private static Unity3DAppleStoreListener _me = new Unity3DAppleStoreListener();
	public static Unity3DAppleStoreListener Me
	{
		get
		{
			return _me;
		}
	}

	/// <summary>
	/// Write-only; setting it resends saved signed records at once if the store is already
	/// initialized.
	/// </summary>
	public string purchaseNotifyUrl
	{
		set
		{
			calrivioLogUtil.GLog("Set purchaseNotifyUrl: " + value);
			m_PurchaseNotifyUrl = value;
			if (null != m_StoreController)
            {
                // 开始patch订单
                ReportSavedReceipt();
			}
		}
	}
	
	/// <summary>
	/// Only signatures made after this is set use the new key, and the value is left out of the
	/// log.
	/// </summary>
	public string notifyCheckKey
	{
		set
		{
			calrivioLogUtil.GLog("Set notifyCheckKey");
			m_NotifyCheckKey = value;
		}
	}
	
	#region IStoreListener
	
	[NoToLua]
	public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
	{
		m_StoreController = controller;
		m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();
		// Deferred purchases are only logged by OnDeferred; nothing is recorded or reported for
		// them.
		m_AppleExtensions.RegisterPurchaseDeferredListener(OnDeferred);

		// 开始patch订单
		ReportSavedReceipt();
	}

	[NoToLua]
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		calrivioLogUtil.GError("Unity3DStoreListener.OnInitializeFailed : " + error.ToString());
	}
	
	[NoToLua]
	public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
	{
		calrivioLogUtil.GError("Unity3DStoreListener.OnPurchaseFailed : " + i.definition.id + " , " + p.ToString());
		calrivioLogUtil.DLog("getUnityPurchasingApplicationUserNameForProduct : " + getUnityPurchasingApplicationUserNameForProduct(i.definition.id, i.transactionID));
		string buyingProductId = m_buyingProductId;
		string buyingOrderId = m_buyingOrderId;
		m_buyingProductId = null;
		m_buyingOrderId = null;

		// 存本地购买记录的时候 购买记录有可能没有存入本地, 将i.definition.id ordId赋值到buyingProductId, buyingOrderId再重新操作
		if (buyingProductId != i.definition.id || string.IsNullOrEmpty(buyingOrderId))
		{
			buyingProductId = i.definition.id;
			buyingOrderId = getUnityPurchasingApplicationUserNameForProduct(buyingProductId, i.transactionID);
			if (string.IsNullOrEmpty(buyingOrderId))
			{
				return;
			}
		}
		
		// Dropping the unsigned record keeps a failed order from being retried; if no record
		// matches, nothing changes.
		PurchaseRecorder.PurchaseRecordData data = PurchaseRecorder.Me.QueryData(buyingProductId, buyingOrderId);
		if (null != data)
			PurchaseRecorder.Me.RemoveData(data);
	}
	
	[NoToLua]
	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e)
	{
		string appUserName = getUnityPurchasingApplicationUserNameForProduct(e.purchasedProduct.definition.id, e.purchasedProduct.transactionID);
		calrivioLogUtil.GLog("Unity3DStoreListener.ProcessPurchase : \n productId := " + e.purchasedProduct.definition.id + "\n transactionId := " + e.purchasedProduct.transactionID + "\n appUserName := " + appUserName + "\n receipt := \n" + e.purchasedProduct.receipt);
        // A purchase that InitProduct did not start, such as one left over from an earlier
        // session, goes down the pending path.
        if (e.purchasedProduct.definition.id != m_buyingProductId)
		{
			ReportPendingReceipt(e.purchasedProduct);
			return PurchaseProcessingResult.Complete;
        }
        
        if (string.IsNullOrEmpty(m_buyingOrderId))
		{
			calrivioLogUtil.GError("Unity3DStoreListener.ProcessPurchase : m_buyingProductId := " + m_buyingProductId + " , m_buyingOrderId is <null>");
			m_buyingOrderId = null;
			m_buyingProductId = null;
			
			ReportPendingReceipt(e.purchasedProduct);
			return PurchaseProcessingResult.Complete;
        }
        calrivioLogUtil.GLog("Unity3DStoreListener.ProcessPurchase : m_buyingProductId := " + m_buyingProductId + " , m_buyingOrderId := " + m_buyingOrderId + " , receipt := \n" + e.purchasedProduct.receipt);
        // The order id is copied and the pair cleared before reporting, so a new purchase is
        // accepted straight away.
        string orderId = m_buyingOrderId;
        m_buyingOrderId = null;
        m_buyingProductId = null;

        ReportReceipt(e.purchasedProduct, orderId);
        return PurchaseProcessingResult.Complete;
    }
    
    private void OnDeferred(Product item)
    {
        // 商店不能扣费，例如家长控制。/还在等待批准
        // Subscription approval pending. Purchase is complete, but item should not
        // be given to the user until the subscription is activated.
        calrivioLogUtil.GLog("Unity3DStoreListener.OnDeferred : " + item.definition.id);
    }
    
    #endregion
    
    public void InitlializeStore(string[] productIds)
    {
		if (null == productIds || 0 == productIds.Length)
		{
			calrivioLogUtil.GError("Unity3DStoreListener.InitlializeStore : null == productIds || 0 == productIds.Length");
			return;
        }
        // A second call after initialization is ignored and the product list is not changed.
        if (null != m_StoreController)
			return;
        
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string pid in productIds)
        {
			builder.AddProduct(pid, ProductType.Consumable);
        }
        // Initialization is asynchronous: m_StoreController stays null until OnInitialized, so the
        // ReportSavedReceipt call that follows does not depend on it.
        UnityPurchasing.Initialize(this, builder);

		// 开始patch订单
		ReportSavedReceipt();
	}

	/// <summary>
	/// The record is saved before any store check, so an order that fails the product or
	/// availability checks stays stored without a sign, and ReportSavedReceipt skips it. ServerID
	/// is not stored.
	/// </summary>
	public void InitProduct(string productID, string GameID, string ServerID, string UserID, string ActorID, string OrderNo)
	{
		if (null == m_StoreController)
		{
			calrivioLogUtil.SError("Unity3DStoreListener.BuyProduct : m_StoreController is nil");
			return;
		}

		if (!string.IsNullOrEmpty(m_buyingOrderId))
		{
			calrivioLogUtil.SError("Unity3DStoreListener.BuyProduct : !string.IsNullOrEmpty(m_buyingOrderId)");
			return;
		}

		// 先记录本地已购买订单
		PurchaseRecorder.PurchaseRecordData savedata = new PurchaseRecorder.PurchaseRecordData();
		savedata.productid = productID;
		savedata.gameid = GameID;
		savedata.userid = UserID;
		savedata.actorid = ActorID;
		savedata.orderid = OrderNo;

		if (!PurchaseRecorder.Me.RecordData(savedata))
		{
			calrivioLogUtil.GError("Unity3DStoreListener.BuyProduct : PurchaseRecorder.RecordData : FAILED : " + savedata.productid + " , " + savedata.orderid);
			return;
		}

		Product product = m_StoreController.products.WithID(productID);
		if (null == product)
		{
			calrivioLogUtil.SError("Unity3DStoreListener.BuyProduct : " + productID + " : null == product");
			return;
		}
		
		if (!product.availableToPurchase)
		{
			calrivioLogUtil.SError("Unity3DStoreListener.BuyProduct : " + productID + " : !product.availableToPurchase");
			return;
		}


		m_buyingProductId = product.definition.id;
		m_buyingOrderId = OrderNo;
		// The order number is passed to Apple as the application username of this purchase.
		m_AppleExtensions.SetApplicationUsername(OrderNo);
		m_StoreController.InitiatePurchase(product);
	}

	/// <summary>
	/// Each call starts one post for every signed record, so the setter, OnInitialized and
	/// InitlializeStore can each post the same record again until a response removes it.
	/// </summary>
	private void ReportSavedReceipt()
	{
		if (string.IsNullOrEmpty(m_PurchaseNotifyUrl))
			return;
		
		PurchaseRecorder.PurchaseRecordData[] allData = PurchaseRecorder.Me.QueryAllData();
		if (null == allData)
			return;

		for (int i = 0; i < allData.Length; ++ i)
		{
			PurchaseRecorder.PurchaseRecordData data = allData[i];
			// 还没进入ProcessPurchase流程的订单必须跳过
			if (string.IsNullOrEmpty(data.sign))
				continue;
			
			BackgroundWorker.Me.StartCoroutine(PostNotify(data));
		}
	}

	private void ReportPendingReceipt(Product product)
	{
		string orderId = getUnityPurchasingApplicationUserNameForProduct(product.definition.id, product.transactionID);
		if (string.IsNullOrEmpty(orderId))
		{
			calrivioLogUtil.GError("Unity3DStoreListener.ReportPendingReceipt : getUnityPurchasingApplicationUserNameForProduct is nil \n productId := " + product.definition.id + "\n transactionId := " + product.transactionID);
			return;
		}
		
		ReportReceipt(product, orderId);
	}
	
	private void ReportReceipt(Product product, string orderId)
	{	
		// 生成Signature
		TimeSpan span = System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 8, 0, 0, 0);
		// Convert.ToInt64 rounds TotalSeconds to the nearest whole second instead of truncating.
		long time = System.Convert.ToInt64(span.TotalSeconds);
		
		PurchaseRecorder.PurchaseRecordData saveData = PurchaseRecorder.Me.QueryData(product.definition.id, orderId);
		if (null == saveData)
		{
			calrivioLogUtil.GError("Unity3DStoreListener.ReportReceipt : PurchaseRecorder.QueryData FAILED : productId := " + product.definition.id + " , orderId := " + orderId);
			return;
		}
		
		saveData.time = time.ToString();
		saveData.receipt = m_AppleExtensions.GetTransactionReceiptForProduct(product);
		// The keys are in alphabetical order and the check key comes last, e.g.
		// actorid=7&gameid=3&orderid=A1&receipt=R&time=100&userid=9&K.
		string signStr = string.Format("actorid={0}&gameid={1}&orderid={2}&receipt={3}&time={4}&userid={5}&{6}"
			                               , saveData.actorid
			                               , saveData.gameid
			                               , saveData.orderid
			                               , saveData.receipt
			                               , saveData.time
			                               , saveData.userid
			                               , m_NotifyCheckKey);
		
		saveData.sign = SignNotifyString(signStr);

		calrivioLogUtil.GLog("ReportReceipt sign : " + saveData.sign);
		// The signed record is saved before posting, so a post that fails can be resent later by
		// ReportSavedReceipt.
		saveData = PurchaseRecorder.Me.UpdateData(saveData);
		BackgroundWorker.Me.StartCoroutine(PostNotify(saveData));
		
		if (NiPlatformSDK.SdkIsDebug())
		{
			// Debug builds also send the receipt to Apple's verification service; the answers are
			// only logged.
			BackgroundWorker.Me.StartCoroutine(PostTo_iTunesStore_VerifyReceipt(saveData.receipt));
		}
	}
	
	/// <summary>
	/// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex characters; PadLeft keeps one-digit
	/// bytes at two characters, e.g. byte 10 gives "a", then "0a".
	/// </summary>
	private static string SignNotifyString(string signStr)
	{
		MD5 md5Hash = new MD5CryptoServiceProvider();
		byte[] signBytes = System.Text.Encoding.UTF8.GetBytes(signStr);
		byte[] hashBytes = md5Hash.ComputeHash(signBytes);
		
		string sign = string.Empty;
		for (int i = 0; i < hashBytes.Length; ++i)
		{
			sign += hashBytes[i].ToString("x").PadLeft(2, '0');//加密结果"x"为小写,"X"为大写
		}
		
		return sign;
	}
	
	private System.Collections.IEnumerator PostTo_iTunesStore_VerifyReceipt(string receipt)
	{
		string iap_verify = "{ \"receipt-data\":\"" + receipt + "\"}";
		calrivioLogUtil.GLog("iap_verify := " + iap_verify);
		byte[] bytes_verify = System.Text.Encoding.UTF8.GetBytes(iap_verify);
		
		// The same body goes to the sandbox endpoint first and then to the production endpoint,
		// one request after the other.
		using (UnityWebRequest wwwAppleStoreSandbox = new UnityWebRequest(@"https://sandbox.itunes.apple.com/verifyReceipt", @"POST"))
		{
			wwwAppleStoreSandbox.SetRequestHeader("Content-Type", "application/json");
			wwwAppleStoreSandbox.uploadHandler = new UploadHandlerRaw(bytes_verify);
			wwwAppleStoreSandbox.downloadHandler = new DownloadHandlerBuffer();
			yield return wwwAppleStoreSandbox.SendWebRequest();
			calrivioLogUtil.GLog("sand box response : \n" + DownloadHandlerBuffer.GetContent(wwwAppleStoreSandbox));
		}
		
		using (UnityWebRequest wwwAppleStoreReally = new UnityWebRequest(@"https://buy.itunes.apple.com/verifyReceipt", @"POST"))
		{
			wwwAppleStoreReally.SetRequestHeader("Content-Type", "application/json");
			wwwAppleStoreReally.uploadHandler = new UploadHandlerRaw(bytes_verify);
			wwwAppleStoreReally.downloadHandler = new DownloadHandlerBuffer();
			yield return wwwAppleStoreReally.SendWebRequest();
			calrivioLogUtil.GLog("really response : \n" + DownloadHandlerBuffer.GetContent(wwwAppleStoreReally));
		}
	}
	
	private System.Collections.IEnumerator PostNotify(PurchaseRecorder.PurchaseRecordData saveData)
	{
		// The URL is checked again because the coroutine runs later than the caller.
		if (string.IsNullOrEmpty(m_PurchaseNotifyUrl))
			yield break;
		
		WWWForm form = new WWWForm();
		form.AddField("gameid", saveData.gameid);
		form.AddField("actorid", saveData.actorid);
		form.AddField("userid", saveData.userid);
		form.AddField("orderid", saveData.orderid);
		form.AddField("receipt", saveData.receipt);
		form.AddField("time", saveData.time);
		form.AddField("sign", saveData.sign);

		calrivioLogUtil.GLog("PostNotify : " + m_PurchaseNotifyUrl + "\n gameid := " + saveData.gameid + "\n actorid := " + saveData.actorid + "\n userid := " + saveData.userid + "\n orderid := " + saveData.orderid + "\n time := " + saveData.time + "\n sign := " + saveData.sign + "\n receipt := \n" + saveData.receipt);

		using (UnityWebRequest www = UnityWebRequest.Post(m_PurchaseNotifyUrl, form))
		{
			yield return www.SendWebRequest();

			// On a network or HTTP error the record stays stored, so a later ReportSavedReceipt
			// can resend it.
			if (www.isNetworkError || www.isHttpError)
			{
				calrivioLogUtil.GError("PostNotify : " + saveData.orderid + " , Error : " + www.error);
			}
			else
			{
				try
				{
					string respond = DownloadHandlerBuffer.GetContent(www);
					if (string.IsNullOrEmpty(respond))
					{
						calrivioLogUtil.GLog("PostNotify : " + saveData.orderid + " , Response : <null>");
						// An empty body also leaves the record stored.
						yield break;
					}

					calrivioLogUtil.GLog("PostNotify : " + saveData.orderid + " , Response : " + respond);
					// The record is removed for any non-empty response, even when code is not "1";
					// that case is only logged as an error.
					PurchaseRecorder.Me.RemoveData(saveData);
					// A body that is not valid JSON is caught and logged, after the record has
					// already been removed.
					JsonData json = JsonMapper.ToObject(respond);
					if (!json.Keys.Contains("code") || json["code"].ToString() != "1")
					{
						calrivioLogUtil.GError("PostNotify ERROR : " + saveData.orderid + " , Response : " + respond);
					}
				}
				catch (Exception e)
				{
					calrivioLogUtil.GLog("PostNotify : " + saveData.orderid + " , Exception : " + e.Message);
				}
			}
		}
	}
}
