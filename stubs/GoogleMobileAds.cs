// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): interstitial ads and their in-app purchase
// handler. No network and no store: a load succeeds at once, and nothing is bought but by a test's own call.
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseResult
	{
		void FinishPurchase();
	}

	public interface IInAppPurchaseHandler
	{
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
		string AndroidPublicKey { get; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		IInAppPurchaseHandler handler;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			UnityEngine.Debug.Log("ad " + adUnitId + " loaded");
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			UnityEngine.Debug.Log("ad " + adUnitId + " shows");
		}

		public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler) { this.handler = handler; }

		// A purchase that the user makes in the ad: the handler decides whether the SKU may be bought.
		// Nothing calls it but a test.
		public bool Purchase(string sku)
		{
			if (handler == null || !handler.IsValidPurchase(sku)) return false;
			handler.OnInAppPurchaseFinished(new Result(sku));
			return true;
		}

		class Result : IInAppPurchaseResult
		{
			readonly string sku;
			public Result(string sku) { this.sku = sku; }
			public void FinishPurchase() { UnityEngine.Debug.Log("purchase of " + sku + " finished"); }
		}
	}
}
