using UnityEngine;
using GoogleMobileAds.Api;

// This is the InAppPurchaseHandler that will be
// given to SetInAppPurchaseHandler.  Its function is
// to notify the developer, via the
// UI, when a purchase happens.
public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{

    // This function is run when a purchase is complete.
    public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
    {
        // The purchase is finished before the user is told.
        result.FinishPurchase();
        // The static message is where the demo UI picks up the text.
        GoogleMobileAdsDemoScript.OutputMessage =
            "Purchase Succeeded! Credit user here.";
    }

    // Test SKUs are valid SKUs for test purchases.  These will respond with
    // success for both the purchase and consumption functions.
    private readonly string[] validSkus = new string[] {
        "android.test.purchased"
    };

    // This method will assure that a purchase can occur only with
    // a valid purchase SKU.  It is optional.
    public bool IsValidPurchase(string sku)
    {
        // Exact, case-sensitive match; a null or unlisted sku returns false.
        foreach (string validSku in validSkus)
        {
            if (sku == validSku)
            {
                return true;
            }
        }
        return false;
    }

    // This method is needed to supply the public key for android purchases.
    public string AndroidPublicKey { get { return null; /* your key goes here */ } }
}
