/*
 * The SDK calls that LorroFenAdManager and LorroFenSdkManager make through CurLorroFenSdk;
 * LorroFenSdk implements them on the Android Java side.
 */
namespace Assets.imgsfuctions.SignDiver
{
    /// <summary>
    /// Parameters and results are only strings, ints and bools.
    /// </summary>
    public interface ILorroFenSdk
    {
        void Init();

        void CheckPay();

        void Pay(string productid, string productname, string productdesc, int price);

        void UseRedemptionCode(string redemptionCode);

        /// <summary>
        /// There are two ShowInterstitial overloads: a call with a bool after the page type takes
        /// this one, and a call with two ints takes the next.
        /// </summary>
        void ShowInterstitial(string pageType, bool b);

        void ShowInterstitial(string pageType, int adType, int customVal);

        /// <summary>
        /// HasInterstitial, HasBanner and HasVideo each take the same page type string as the
        /// matching Show call.
        /// </summary>
        bool HasInterstitial(string pageType);

        void ShowBanner(int anchor, string pageType);

        void HideBanner();

        bool HasBanner(string pageType);

        void ShowVideo(int customVal, string pageType);

        bool HasVideo(string pageType);

        void ShowExit();

        void GotoMarket();

        bool GetMarketState();

        void StartLevel(string level);

        void FailLevel(string level);

        void FinishLevel(string level);

        bool CanShowSwich(string swichType);

        bool ShowAdTip();

        void CallPhone(string number);

        void OpenEmail();

        bool SkipQQ(string number);

        bool IncludeAd();

        void ShowToastInGame(string content);
    }
}
