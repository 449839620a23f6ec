using UnityEngine;
using GoogleMobileAds.Api;


public class AD_Manager : MonoBehaviour
{
    public string str_AD_ID_Andriod;
    public string str_Banner_Unit_Ad_Andriod;
    public string str_Full_Screen_Unit_Ad_Andriod;

    public string str_AD_ID_IOS;
    public string str_Banner_Unit_Ad_IOS;
    public string str_Full_Screen_Unit_Ad_IOS;

    public InterstitialAd Interstitial;
    public BannerView bannerView;

    public bool bol_Has_Purchased;

    void Start()
    {

    }

    void Update() {
    
    }

    public void Init_ADS(bool bol_Has_Purchased_Data) {
        bol_Has_Purchased = bol_Has_Purchased_Data;
        if (bol_Has_Purchased == true)
            return;
        string appId = str_AD_ID_Andriod;
        
        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);
        RequestBanner();
        RequestInterstitial();
    }

    public void RequestBanner()
    {
        string adUnitId = str_Banner_Unit_Ad_Andriod;
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        AdRequest request = new AdRequest.Builder()
        .Build();

        bannerView.LoadAd(request);
    }

    public void Show_Banner(int int_Banner_Ad_Pos) {
        if (bol_Has_Purchased == true)
            return;
        if (int_Banner_Ad_Pos == 0)
        {
            bannerView.SetPosition(AdPosition.Top);
            bannerView.Show();
        }
        else if (int_Banner_Ad_Pos == 1)
        {
            bannerView.SetPosition(AdPosition.Bottom);
            bannerView.Show();
        }
    }

    public void Hide_Banner() {
        if (bol_Has_Purchased == true)
            return;
        bannerView.Hide();
    }

    public void RequestInterstitial()
    {
        if (bol_Has_Purchased == true)
            return;
        string adUnitId = str_Full_Screen_Unit_Ad_Andriod;
        if (Interstitial != null)
            Interstitial.Destroy();
        Interstitial = new InterstitialAd(adUnitId);
        Interstitial.OnAdClosed += HandleOnAdClosed;
        AdRequest request = new AdRequest.Builder()
            .Build();
        Interstitial.LoadAd(request);
    }

    public bool Test_Interstitial_Is_Available() {
        if (bol_Has_Purchased == false)
        {
            if (Interstitial.IsLoaded() == true)
            {
                return true;
            }
        }
        return false;
    }

    public void Show_Interstitial() {
        Interstitial.Show();
    }

    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        if (bol_Has_Purchased == true)
            return;
        GetComponent<Game_Controller>().Start_Level_With_Interstitial_AD_Close_Show_All();
        RequestInterstitial();
    }
}
