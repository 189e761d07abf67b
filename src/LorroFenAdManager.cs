/*
 * Routes the game's requests for ads, payments, level tracking and support actions to the Android
 * activity, and turns the activity's string replies back into coins and callbacks.
 * LorroFenAdManager is a persistent MonoBehaviour facade. Most of its methods forward to
 * LorroFenSdkManager.Instance.CurLorroFenSdk, a LorroFenSdk that calls Java methods by name on the
 * Unity player's current activity. On any other platform, or when LorroFenSdkManager.ENABLE is
 * false, those calls do nothing and queries return false, 0 or null. LorroFenSdkManager keeps one
 * pending callback per kind of request, and LorroFenSdkCallback parses the Java replies, fires
 * those callbacks or credits the PlayerPrefs "Coins" balance that this code shares. The callback
 * component exists only after the first access to LorroFenSdkManager.Instance, because that access
 * creates it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Assets.imgsfuctions.SignDiver;

/// <summary>
/// Game-facing entry point. It checks availability where a Has* query exists, then forwards to the
/// SDK or to the manager, and grants coins for products, redemption codes and the one-time store
/// reward.
/// </summary>
public class LorroFenAdManager : MonoBehaviour
{
    /// <summary>
    /// Shared lock object guarding the creation of the singleton GameObject.
    /// </summary>
    private static readonly object _lock = new object();

    /// <summary>
    /// Null until the first Instance access creates the holder object. After that it is returned
    /// unchanged.
    /// </summary>
    private static LorroFenAdManager _instace = null;

    public static LorroFenAdManager Instance
    {
        get
        {
            if (_instace == null)
            {
                lock (_lock)
                {
                    //防止全局几个地方new 有线程问题,所以加锁
                    GameObject gameObject = new GameObject("(SingleTon)" + typeof(LorroFenAdManager).Name);
                    // The getter always builds its own GameObject with this component. A
                    // LorroFenAdManager placed in a scene by hand is never stored here.
                    _instace = gameObject.AddComponent<LorroFenAdManager>();
                    // Keeps the holder object alive across scene loads, so the cached reference
                    // and its OnApplicationFocus handler survive scene changes.
                    DontDestroyOnLoad(gameObject);
                }
            }
            return LorroFenAdManager._instace;
        }
    }

	/// <summary>
	/// Grants the store-visit reward at most once. It needs a focus gain, Java reporting true from
	/// GetMarketState, and the PlayerPrefs flag "RewardFromMarket" still 0. The flag is then set to
	/// 1, so later focus gains skip the grant.
	/// </summary>
	void OnApplicationFocus(bool focus){
		// The && chain runs left to right, so Java's GetMarketState is queried on every focus gain
		// but the PlayerPrefs flag is read only when it returns true. Off Android the query
		// returns false and nothing is granted.
		if (focus && LorroFenSdkManager.Instance.CurLorroFenSdk.GetMarketState () && PlayerPrefs.GetInt ("RewardFromMarket", 0) == 0) {
			// AddCoins also saves PlayerPrefs and refreshes the coin display when
			// MainUtility.Instance exists.
			AddCoins (1000);
			ShowToast ("获得1000金币");
			PlayerPrefs.SetInt ("RewardFromMarket", 1);
		}

	}

    /// <summary>
    /// 展示Banner广告
    /// </summary>
    /// <param name="anchor">方位</param>
    public void ShowBanner(int anchor, string pageType)
    {
        // HasBanner returns false off Android or when ENABLE is false, so no banner call is made
        // there.
        if (LorroFenSdkManager.Instance.CurLorroFenSdk.HasBanner(pageType))
        {
            LorroFenSdkManager.Instance.CurLorroFenSdk.ShowBanner(anchor, pageType);
        }
    }

    /// <summary>
    /// 展示插屏广告
    /// </summary>
    /// <param name="PageTypes">出现广告的目标场景</param>
    /// <param name="state">为true时设置插屏回调</param>
    /// <param name="onFinish">插屏回调</param>
    public void ShowInterstitial(string PageTypes, bool state = false, Action<string> onFinish = null)
    {
        // The availability check takes the same pageType as the show call. Off Android it is false
        // and no callback is stored.
        if (LorroFenSdkManager.Instance.CurLorroFenSdk.HasInterstitial(PageTypes))
        {
            // Goes through the manager rather than the SDK so that, when state is true, onFinish
            // is stored for LorroFenSdkCallback.InterstitialPlayedCallback to fire.
            LorroFenSdkManager.Instance.ShowInterstitial(PageTypes, state, onFinish);
        }
    }

    /// <summary>
    /// 调起支付
    /// </summary>
    /// <param name="productid">产品ID</param>
    /// <param name="productname">产品名称</param>
    /// <param name="productdesc">物品描述</param>
    /// <param name="price">价格</param>
    public void InPurchasing(string productid, string productname, string productdesc, int price)
    {
        // Only starts the purchase. The outcome comes back as a "succ_<id>" string to
        // LorroFenSdkCallback.PayCallBack, which calls DeliverProduct.
        LorroFenSdkManager.Instance.CurLorroFenSdk.Pay(productid, productname, productdesc, price);
    }

    /// <summary>
    /// 是否有视频广告
    /// </summary>
    /// <param name="pageType"></param>
    /// <returns></returns>
    public bool HaveVideo(string pageType)
    {
        // Off Android this is always false, so callers such as Shop.OnClickSure take their
        // no-video path.
        return LorroFenSdkManager.Instance.CurLorroFenSdk.HasVideo(pageType);
    }

    /// <summary>
    /// 播放视频广告
    /// </summary>
    public void PlayLorroFenVideo(int customVal, string pageType, Action<int> succ, LorroFenSdkManager.OnPlayVideoHandle fail)
    {
        // Each call replaces the success and failure handlers stored by the previous one, so only
        // the latest request's handlers can fire.
        LorroFenSdkManager.Instance.PlayLorroFenVideo(customVal, pageType, succ, fail);
    }

    /// <summary>
    /// 展开退出提示
    /// </summary>
    public void ShowExit()
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.ShowExit();
    }

    /// <summary>
    /// 关闭Banner广告
    /// </summary>
    public void HideBanner()
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.HideBanner();
    }


    /// <summary>
    /// 判断是否可以显示广告提示界面
    /// </summary>
    /// <returns></returns>
    public bool IsShowAdTip()
    {
        return LorroFenSdkManager.Instance.CurLorroFenSdk.ShowAdTip();
    }

    /// <summary>
    /// 打开应用商店
    /// </summary>
    public void GoToMarket()
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.GotoMarket();
    }

    /// <summary>
    /// 使用兑换码
    /// </summary>
    /// <param name="code"></param>
    public void Redeem(string code)
    {
        // On success Java sends back a string that UseRedemptionCodeCallbackSucc passes to
        // DeliverProduct as a product id.
        LorroFenSdkManager.Instance.CurLorroFenSdk.UseRedemptionCode(code);
    }

    /// <summary>
    /// 电话客服
    /// </summary>
    public void CallPhone(string number)
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.CallPhone(number);
    }

    /// <summary>
    /// 邮件客服
    /// </summary>
    public void OpenEmail()
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.OpenEmail();
    }


    /// <summary>
    /// 判断是否显示开关对应的功能
    /// </summary>
    /// <param name="swichType"></param>
    /// <returns></returns>
    public bool CanShowSwich(string swichType)
    {
        // swichType is expected to be one of the LorroFenSdk.SWICHTYPE_* keys. Off Android the
        // answer is false.
        return LorroFenSdkManager.Instance.CurLorroFenSdk.CanShowSwich(swichType);
    }

    /// <summary>
    /// 跳转到QQ
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public bool SkipQQ(string number)
    {
        return LorroFenSdkManager.Instance.CurLorroFenSdk.SkipQQ(number);
    }

	/// <summary>
	/// 微信公众号
	/// </summary>
	public void GotoOfficialAccount(){
		// Opens the URL through Unity directly instead of through Java, so it does not depend on
		// ENABLE or on the Android object.
		Application.OpenURL (LorroFenSdk.WE_CHAT_URL);
	}

    public bool IncludeAd()
    {
        return LorroFenSdkManager.Instance.CurLorroFenSdk.IncludeAd();
    }

    /// <summary>
    /// 关卡完成
    /// </summary>
    /// <param name="level"></param>
    public void FinishLevel(string level)
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.FinishLevel(level);
    }

    /// <summary>
    /// 关卡失败
    /// </summary>
    /// <param name="level"></param>
    public void FailLevel(string level)
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.FailLevel(level);
    }

    /// <summary>
    /// 关卡开始
    /// </summary>
    /// <param name="level"></param>
    public void StartLevel(string level)
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.StartLevel(level);
    }

    /// <summary>
    /// 显示上下文通知
    /// </summary>
    /// <param name="content"></param>
    public void ShowToast(string content)
    {
        LorroFenSdkManager.Instance.CurLorroFenSdk.ShowToastInGame(content);
    }

    /// <summary>
    /// 支付检测
    /// </summary>
    public void CheckPay(Action<string> data)
    {
        LorroFenSdkManager.Instance.CheckPay(data);
    }


    /// <summary>
    /// Maps a product id string to what it grants. For example, "3" adds 14500 coins. Ids other
    /// than "1" to "7", including null and the empty string, grant nothing and raise no error.
    /// </summary>
    public void DeliverProduct(string productid)
    {
        switch (productid)
        {
            case "1":
                AddCoins(4000);
                break;
            case "2":
                AddCoins(9000);
                break;
            case "3":
                AddCoins(14500);
                break;
            case "4":
                AddCoins(21000);
                break;
            case "5":
                AddCoins(30000);
                break;
            case "6":
                AddCoins(50000);
                break;
            // The bundle product grants 5000 coins, writes 3 to both "Truck1" and "BuyGiftBag",
            // and then tries to close the gift bag panel.
            case "7":
                AddCoins(5000);
                PlayerPrefs.SetInt("Truck1", 3);
                PlayerPrefs.SetInt("BuyGiftBag", 3);
                // GameObject.Find returns null when no active "Canvas" exists, and GetComponent
                // can return null. The empty catch drops the resulting exception, so the coins and
                // flags written above are kept either way.
                try
                {
                    GameObject.Find("Canvas").GetComponent<MainUtility>().CloseGiftBag();
                }
                catch
                { 
                }
                break;
        }

    }

    /// <summary>
    /// Read-modify-write of the PlayerPrefs "Coins" balance, which is 0 when unset. For example,
    /// 1200 plus 1000 stores 2200. Save writes it to storage at once, and the display refresh is
    /// skipped when no MainUtility.Instance is set.
    /// </summary>
    public void AddCoins(int coinsNum)
    {
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coinsNum);
        PlayerPrefs.Save();
        if (MainUtility.Instance != null)
        {
            MainUtility.Instance.RefreshCoins();
        }
    }
}
/// <summary>
/// Umeng 统计关卡标识
/// </summary>
public class LorroFenUmengId
{
    /// <summary>
    /// Turns the stored "levelIndex" (0 when unset) into a tracking id. A value of 0 gives null, 1
    /// to 14 give the matching Level_n, and anything else gives Level_15. For example, both 20 and
    /// -1 give "Level_15".
    /// </summary>
    public static string CurLevelId
    {
        get
        {
            switch (PlayerPrefs.GetInt("levelIndex", 0))
            {
                case 0:
                    return null;
                case 1:
                    return LorroFenUmengId.Level_1;
                case 2:
                    return LorroFenUmengId.Level_2;
                case 3:
                    return LorroFenUmengId.Level_3;
                case 4:
                    return LorroFenUmengId.Level_4;
                case 5:
                    return LorroFenUmengId.Level_5;
                case 6:
                    return LorroFenUmengId.Level_6;
                case 7:
                    return LorroFenUmengId.Level_7;
                case 8:
                    return LorroFenUmengId.Level_8;
                case 9:
                    return LorroFenUmengId.Level_9;
                case 10:
                    return LorroFenUmengId.Level_10;
                case 11:
                    return LorroFenUmengId.Level_11;
                case 12:
                    return LorroFenUmengId.Level_12;
                case 13:
                    return LorroFenUmengId.Level_13;
                case 14:
                    return LorroFenUmengId.Level_14;
                default:
                    return LorroFenUmengId.Level_15;
            }
        }

    }

    /// <summary>
    /// Each constant's value equals its own name, so the id strings match the constant names.
    /// </summary>
    public const string Level_1 = "Level_1";

    public const string Level_2 = "Level_2";

    public const string Level_3 = "Level_3";

    public const string Level_4 = "Level_4";

    public const string Level_5 = "Level_5";

    public const string Level_6 = "Level_6";

    public const string Level_7 = "Level_7";

    public const string Level_8 = "Level_8";

    public const string Level_9 = "Level_9";

    public const string Level_10 = "Level_10";

    public const string Level_11 = "Level_11";

    public const string Level_12 = "Level_12";
    public const string Level_13 = "Level_13";

    public const string Level_14 = "Level_14";
    public const string Level_15 = "Level_15";

}
/// <summary>
/// U3d的Android java代码管理器
/// </summary>
public class LorroFenSdk : ILorroFenSdk
{
    /// <summary>
    /// Anchor values for ShowBanner. They are forwarded to Java unchanged.
    /// </summary>
    public const int TOP = 48;
    public const int BOTTOM = 80;

    public const string PAGE_HOME = "home";

    public const string PAGE_MAIN = "main";


    public const string PAGE_PAUSE = "pause";

    public const string PAGE_EXIT = "exit";

    public const string PAGE_LEVEL = "level";

    public const string PAGE_SUCCESS = "success";

    public const string PAGE_FAIL = "failed";

    public const string PAGE_GIFT = "gift";

    public const string PAGE_END = "end";

    public const string PAGE_NOACTION = "noaction";

    public const string PAGE_FREE = "free";

    public const string PAGE_SIGNIN = "signin";

    public const string PAGE_SWITCHIN = "switchin";

    public const string PAGE_PAY = "pay";

    public const string PAGE_SPLASH = "splash";

    /// <summary>
    /// Ad type codes, used as the first argument of ADEvent and as the argument of CloseAd.
    /// HideBanner sends AdType_BANNER.
    /// </summary>
    public const int AdType_SPLASH = 1;
    public const int AdType_BANNER = 2;
    public const int AdType_INTERSTITIAL = 3;
    public const int AdType_NATIVE = 4;
    public const int AdType_VIDEO = 5;

    /// <summary>
    /// Ad event codes used as the last part of an ADEvent key. Has* queries use AD_REQUEST and
    /// Show* calls use AD_SHOW.
    /// </summary>
    public const int AD_REQUEST = 1;
    public const int AD_ERROR = 2;
    public const int AD_READY = 3;
    public const int AD_SHOW = 4;
    public const int AD_CLOSE = 5;
    public const int AD_CLICK = 6;
    public const int AD_FINISH = 7;

    /// <summary>
    /// Switch keys meant for CanShowSwich. They are passed to Java unchanged.
    /// </summary>
    public const string SWICHTYPE_SHOW_LOGIN = "showLogin";
    public const string SWICHTYPE_SHOW_GET = "showBuy";
    public const string SWICHTYPE_SHOW_ENTRANCE = "showMarket";

    public const string SWICHTYPE_INVOKE_INTERSTITIAL = "invokeInterstitial";

    public const string SWICHTYPE_KEFU = "kefu";

    public const string SWICHTYPE_REMOVEAD = "removead";

    public const string SWICHTYPE_WECHAT = "wechat";

    public const string SWICHTYPE_INCENTIVE_AD = "incentive_ad";

    public const string SWICHTYPE_PAY_ESTIMATE = "pay_estimate";

    
    /// <summary>
    /// Support contact constants. Only WE_CHAT_URL is used here, by
    /// LorroFenAdManager.GotoOfficialAccount.
    /// </summary>
    public const string WE_CHAT_URL = "http://jump.example/WeChat/?k=YOUR_WECHAT_KEY&i=YOUR_WECHAT_ID";
    public const string QQ_SERVICE = "0000000000";
    public const string PHONE_NUMBER_SHOW = "0000-00000000";
    public const string PHONE_NUMBER_SERVICE = "000000000000";
    public const string EMAIL = "service@support.example";


    /// <summary>
    /// Set by Init to the current Android activity. It stays null on other platforms, and both
    /// CallMethod overloads then do nothing.
    /// </summary>
    protected AndroidJavaObject _aJavaObject;

    public bool enable
    {
        get;
        set;
    }

    /// <summary>
    /// 无返回值方法调用
    /// </summary>
    /// <param name="name"></param>
    /// <param name="agrus"></param>
    public void CallMethod(string name, params object[] agrus)
    {
        // The global switch is checked first, so with ENABLE false nothing is logged or called on
        // any platform.
        if (!LorroFenSdkManager.ENABLE)
            return;
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                // A null activity is only logged. The call is dropped rather than throwing.
                if (_aJavaObject == null)
                {
                    Debug.LogError("android java object is null, current platform : " + Application.platform);
                    return;
                }
                // With no arguments, the parameterless Call overload is used. Otherwise the array
                // is passed on, so Java receives each element as a separate argument.
                if (agrus.Length > 0)
                    _aJavaObject.Call(name, agrus);
                else
                    _aJavaObject.Call(name);
                Debug.Log("Call java method : " + name + " , agrus : " + agrus);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 带返回值类型的方法调用
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public T CallMethod<T>(string name, params object[] agrus)
    {
        // Same guards as the void overload. Every early exit returns default(T), which is false
        // for bool and null for string.
        if (!LorroFenSdkManager.ENABLE)
            return default(T);
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                if (_aJavaObject == null)
                {
                    Debug.LogError("android java object is null, current platform : " + Application.platform);
                    return default(T);
                }
                Debug.Log("Call java method : " + name + " , agrus : " + agrus);
                // The Java method must return a type that matches T. For example, HasVideo is read
                // as bool and GetChannelName as string.
                return _aJavaObject.Call<T>(name, agrus);
            default:
                return default(T);
        }
    }


    /// <summary>
    /// 初始化方法,需要游戏启动的时候调用一次
    /// </summary>
    public void Init()
    {
        // Must run before any CallMethod, because it alone fills _aJavaObject.
        // LorroFenSdkManager.Init calls it once when the manager is created.
        var platform = Application.platform;
        switch (platform)
        {
            case RuntimePlatform.Android:
                AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                // Fetches the static currentActivity field of Unity's player class. Every later
                // call by name is made on this object.
                _aJavaObject = jo.GetStatic<AndroidJavaObject>("currentActivity");
                if (_aJavaObject == null)
                {
                    Debug.LogError("Can not fetch the android java object");
                }
                break;
            default:
                break;
        }
    }

    public void CheckPay()
    {
        // The result arrives later through LorroFenSdkCallback.CheckPayCallBack. Calling this
        // directly skips storing the callback that LorroFenSdkManager.CheckPay sets.
        CallMethod("CheckPay");
       //开放接口 检测支付
    }

    /// <summary>
    /// 关闭广告UI 开放接口 
    /// </summary>
    /// <param name="adType">广告类型 1:开屏 2:Banner 3:插屏 5:视频类型 1-5</param>
    public void CloseAd(int adType)
    {
        CallMethod("CloseAd", adType);
    }

    /// <summary>
    /// 关闭所有广告 开放接口
    /// </summary>
    public void CloseAllAd()
    {
        CallMethod("CloseAllAd");
    }


    /// <summary>
    /// 调起支付 开放接口
    /// </summary>
    /// <param name="productid">产品ID</param>
    /// <param name="productname">产品名称</param>
    /// <param name="productdesc">物品描述</param>
    /// <param name="price">价格</param>
    public void Pay(string productid, string productname, string productdesc, int price)
    {
        CallMethod("Pay", productid, productname, productdesc, price);
    }

    public void UseRedemptionCode(string redemptionCode)
    {
        CallMethod("UseRedemptionCode", redemptionCode);
    }

    /// <summary>
    /// 显示广告 以展示插屏为主 开放接口
    /// </summary>
    public void ShowInterstitial()
    {
        CallMethod("ShowInterstitial");
    }

    /// <summary>
    /// 展开插屏广告 开放接口
    /// </summary>
    /// <param name="pageType">可参考名称</param>
    public void ShowInterstitial(string pageType, bool b)
    {
        CallMethod("ShowInterstitial", pageType, b);
    }

    public void ShowInterstitial(string pageType, int adType, int customVal)
    {
        // Records an AD_SHOW event and then calls the Java overload picked by its (string, int,
        // int) arguments.
        ADEvent(AdType_INTERSTITIAL, pageType, AD_SHOW);
        CallMethod("ShowInterstitial", pageType, adType, customVal);
    }

    public void ShowSpecialInterstitial(bool isShowBefore, string pageType, int adType, int customVal)
    {
        CallMethod("ShowSpecialInterstitial", isShowBefore, pageType, adType, customVal);
    }

    /// <summary>
    /// 显示banner广告 开放接口
    /// </summary>
    /// <param name="anchor"></param>
    /// <param name="pageType"></param>
    public virtual void ShowBanner(int anchor, string pageType)
    {
        ADEvent(AdType_BANNER, pageType, AD_SHOW);
        CallMethod("ShowBanner", anchor, pageType);
    }

    /// <summary>
    /// 关闭banner广告 开放接口
    /// </summary>
    public void HideBanner()
    {
        // Reuses Java's CloseAd with the banner type code instead of a separate hide method.
        CallMethod("CloseAd", AdType_BANNER);
    }

    /// <summary>
    /// 是否有banner广告
    /// </summary>
    /// <returns></returns>
    public bool HasBanner(string pageType)
    {
        // pageType is used only for the event key. The Java HasBanner is called with no arguments.
        ADEvent(AdType_BANNER, pageType, AD_REQUEST);
        return CallMethod<bool>("HasBanner");
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="customVal"></param>
    /// <param name="pageType"></param>
    public void ShowVideo(int customVal, string pageType)
    {
        ADEvent(AdType_VIDEO, pageType, AD_SHOW);
        CallMethod("ShowVideo", customVal, pageType);
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    public bool HasVideo(string pageType)
    {
        ADEvent(AdType_VIDEO, pageType, AD_REQUEST);
        // Unlike HasBanner, this passes pageType on to Java.
        return CallMethod<bool>("HasVideo", pageType);
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="pageType"></param>
    public void ShowMore(string pageType)
    {
        CallMethod("ShowMore", pageType);
    }

    public bool HasMore(string pageType)
    {
        return CallMethod<bool>("HasMore", pageType);
    }

    public bool IsTestEvn()
    {
        // The C# name differs from the Java method it calls, which is "IsTestEnv".
        return CallMethod<bool>("IsTestEnv");
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void ShowNative(int width, int height, int x, int y, string pageType)
    {

    }

    /// <summary>
    /// 开放接口
    /// </summary>
    public bool HasNative(string pageType)
    {
        // pageType is not forwarded. Java's HasNative is called with no arguments.
        return CallMethod<bool>("HasNative");
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    public void HideNative()
    {
    }


    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="pageType"></param>
    public bool HasInterstitialGift(string pageType)
    {
        return CallMethod<bool>("HasInterstitialGift", pageType);
    }

    /// <summary>
    /// 使用显示礼盒 开放接口
    /// </summary>
    /// <param name="pageType"></param>
    /// <param name="customVal"></param>
    public void ShowGift(string pageType, int customVal)
    {
        CallMethod("ShowGift", pageType, customVal);
    }


    /// <summary>
    /// 是否有控制功能
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool CheckCtrl(string key)
    {
        return CallMethod<bool>("CheckCtrl", key);
    }

    /// <summary>
    /// 是否有插屏广告
    /// </summary>
    /// <returns></returns>
    public bool HasInterstitial(string pageType)
    {
        ADEvent(AdType_INTERSTITIAL, pageType, AD_REQUEST);
        return CallMethod<bool>("HasInterstitial", pageType);
    }

    public void TrackEvent(string key)
    {
    }

    //展开离开提示 开放接口
    public void ShowExit()
    {
        CallMethod("ShowExit");
    }

    //是否能显示商店
    public bool CanShowMarket()
    {
        return CallMethod<bool>("CanShowMarket");
    }

    /// <summary>
    /// 打开应用商店 开放接口
    /// </summary>
    public void GotoMarket()
    {
        CallMethod("GotoMarket");
    }

    /// <summary>
    /// 判断是否展开商店页面
    /// </summary>
    /// <returns></returns>
    public bool GetMarketState()
    {
        // Read by LorroFenAdManager.OnApplicationFocus to decide on the one-time store reward.
        return CallMethod<bool>("GetMarketState");
    }

    public void SetNotificationText(string title, string longTimePass, string oneDayPass)
    {
    }

    /// <summary>
    /// 设置关卡 暂时不需要 开放接口
    /// </summary>
    /// <param name="level"></param>
    public void SetLevel(int level)
    {
    }

    /// <summary>
    /// 获得渠道名 调用方法
    /// </summary>
    /// <returns></returns>
    public string GetChannelName()
    {
        return CallMethod<string>("GetChannelName");
    }

    public void ADEvent(int adType, string eventType, int adEvent)
    {
        // The key joins the channel name, type code, page and event code with underscores. For
        // example, channel "abc", AdType_BANNER, "home" and AD_REQUEST give "abc_2_home_1". Off
        // Android the channel name is null and the key starts with "_".
        string key = GetChannelName() + "_" + adType + "_" + eventType + "_" + adEvent;
    }


    /// <summary>
    /// 打点 开始关卡 开放接口
    /// </summary>
    /// <param name="level"></param>
    public void StartLevel(string level)
    {
        CallMethod("StartLevel", level);
    }

    /// <summary>
    /// 打点 关卡失败 开放接口
    /// </summary>
    /// <param name="level"></param>
    public void FailLevel(string level)
    {
        CallMethod("FailLevel", level);
    }

    /// <summary>
    /// 打点 关卡通过 开放接口
    /// </summary>
    /// <param name="level"></param>
    public void FinishLevel(string level)
    {
        CallMethod("FinishLevel", level);
    }

    public void OnPlayerLevel(int level)
    {
        CallMethod("OnPlayerLevel", level);
    }

    /// <summary>
    /// 打点 获取奖励 开放接口
    /// </summary>
    /// <param name="coin"></param>
    /// <param name="trigger"></param>
    public void Bonus(double coin, int trigger)
    {
        CallMethod("Bonus", coin, trigger);
    }

    /// <summary>
    /// 打点 获取奖励 开放接口
    /// </summary>
    /// <param name="id"></param>
    /// <param name="number"></param>
    /// <param name="price"></param>
    /// <param name="trigger"></param>
    public void Bonus(string id, int number, double price, int trigger)
    {
        CallMethod("Bonus", id, number, price, trigger);
    }

    /// <summary>
    /// 打点 购买物品 开放接口
    /// </summary>
    /// <param name="id"></param>
    /// <param name="number"></param>
    /// <param name="price"></param>
    public void Buy(string id, int number, double price)
    {
        CallMethod("Buy", id, number, price);
    }

    /// <summary>
    /// 消耗物品 开放接口
    /// </summary>
    /// <param name="id"></param>
    /// <param name="number"></param>
    /// <param name="price"></param>
    public void Use(string id, int number, double price)
    {
        CallMethod("Use", id, number, price);
    }

    /// <summary> 
    /// 自定义事件 例如分享 开放接口
    /// </summary>
    /// <param name="eventId"></param>
    public void OnEvent(string eventId)
    {
        CallMethod("OnEvent", eventId);
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="dic"></param>
    public void OnEvent(string eventId, Dictionary<string, string> dic)
    {
        // The dictionary is copied into a new Java HashMap before the call. Java receives the map,
        // not the C# object.
        CallMethod("OnEvent", eventId, ToJavaHashMap(dic));
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="dic"></param>
    /// <param name="value"></param>
    public void OnEventValue(string eventId, Dictionary<string, string> dic, int value)
    {
        CallMethod("OnEvent", eventId, ToJavaHashMap(dic), value);
    }

    /// <summary>
    /// 将字典转换为java的HashMap
    /// </summary>
    /// <param name="dic"></param>
    /// <returns></returns>
    private static AndroidJavaObject ToJavaHashMap(Dictionary<string, string> dic)
    {
        // Builds an empty java.util.HashMap and looks up its put method once, then reuses one
        // two-slot argument array for every entry. An empty dictionary yields an empty map, and a
        // null one throws when enumerated.
        AndroidJavaObject jo = new AndroidJavaObject("java.util.HashMap");
        IntPtr put = AndroidJNIHelper.GetMethodID(jo.GetRawClass(), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
        object[] args = new object[2];
        foreach (KeyValuePair<string, string> kvp in dic)
        {
            // Each key and value is wrapped in a java.lang.String that the using blocks dispose
            // right after its put.
            using (AndroidJavaObject k = new AndroidJavaObject("java.lang.String", kvp.Key))
            {
                using (AndroidJavaObject v = new AndroidJavaObject("java.lang.String", kvp.Value))
                {
                    args[0] = k;
                    args[1] = v;
                    // Calls put through raw JNI. The previous value that put returns is discarded.
                    AndroidJNI.CallObjectMethod(jo.GetRawObject(), put, AndroidJNIHelper.CreateJNIArgArray(args));
                }
            }
        }
        // The caller receives the map as an AndroidJavaObject and is responsible for it.
        return jo;
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="swichType"></param>
    /// <returns></returns>
    public bool CanShowSwich(string swichType)
    {
        return CallMethod<bool>("CanShowSwich", swichType);
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <returns></returns>
    public bool ShowAdTip()
    {
        return CallMethod<bool>("ShowAdTip");
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="number"></param>
    public void CallPhone(string number)
    {
        CallMethod("CallPhone", number);
    }

	/// <summary>
	/// 开放接口
	/// </summary>
    public void OpenEmail()
	{
		CallMethod("OpenEmail");
	}

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public bool SkipQQ(string number)
    {
        return CallMethod<bool>("SkipQQ", number);
    }

    /// <summary>
    /// 开放接口
    /// </summary>
    /// <returns></returns>
    public bool IncludeAd()
    {
        return CallMethod<bool>("IncludeAd");
    }

    /// <summary>
    /// 弹出上下文相关内容
    /// </summary>
    /// <param name="content"></param>
    public void ShowToastInGame(string content)
    {
        CallMethod("ShowToastInGame",content);
    }
}
/// <summary>
/// java call csharp
/// </summary>
public class LorroFenSdkCallback : MonoBehaviour
{
    /// <summary>
    /// "succ" serves as the success marker both for exact video replies and as the prefix of
    /// "succ_&lt;value&gt;" replies to pay and video calls.
    /// </summary>
    private const string VIDEO_PLAY_SUCCESS = "succ";

    private const string VIDEO_PLAY_FAILED = "failed";

    /// <summary>
    /// Holds the last custom value parsed from a successful video reply.
    /// </summary>
    private int _customVal;

    public void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            Debug.Log("sdk----------focus");
        }
    }

    /// <summary>
    /// Accepts only "succ_&lt;int&gt;". For example, "succ_0" parses to 0 and fires the success
    /// handler stored by PlayLorroFenVideo with 0. Strings with any other prefix, or with more or
    /// fewer than one underscore, are ignored, and a non-numeric tail makes int.Parse throw.
    /// </summary>
    public void VedioPlayedCallback(string strCustomVal)
    {
        Debug.Log("sdk----------VedioPlayedCallback");
        string[] splitstr = strCustomVal.Split('_');
        if (splitstr.Length == 2 && splitstr[0].Equals(VIDEO_PLAY_SUCCESS))
        {
            _customVal = int.Parse(splitstr[1].Trim());
            LorroFenSdkManager.Instance.InvokeVideoCallBack(int.Parse(splitstr[1].Trim()));
        }
    }

    public void GiftPlayedCallback(string strCustomVal)
    {
    }

    public void InterstitialPlayedCallback(string strCustomVal)
    {
        Debug.Log("sdk----------InterstitialPlayedCallback");
        // Passes the raw string on without parsing. The handler is the one stored by
        // ShowInterstitial(pageType, true, onFinish).
        LorroFenSdkManager.Instance.InvokeIntersectCallback(strCustomVal);
    }

    /// <summary>
    /// Static, unlike the other handlers. It adds 1000 coins straight to PlayerPrefs and does not
    /// refresh any coin display.
    /// </summary>
    public static void GotoMarketCallback(string data)
    {
        Debug.Log("发放奖励：" + data);
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
        PlayerPrefs.Save();
        
    }

    public void UseRedemptionCodeCallbackSucc(string data)
    {
        // Treats the returned data as a product id, so the redeemed reward follows the same table
        // as purchases in DeliverProduct.
        LorroFenAdManager.Instance.DeliverProduct(data);
        LorroFenAdManager.Instance.ShowToast("兑换成功");
    }

    public void UseRedemptionCodeCallbackFail(string data)
    {
       
    }

    /// <summary>
    /// "succ_5" hands "5" to the callback stored by LorroFenSdkManager.CheckPay. "fail_5" only
    /// logs. Strings without exactly one underscore are ignored.
    /// </summary>
    public void CheckPayCallBack(string result)
    {
        string[] splitstr = result.Split('_');

        if (splitstr.Length == 2)
        {
            if (splitstr[0].Equals(VIDEO_PLAY_SUCCESS))
            {
                string productid = splitstr[1];
                LorroFenSdkManager.Instance.InvokeCheckPayCallback(productid);
            }
            else
            {
                Debug.Log("支付失败!");
            }
        }
    }


    /// <summary>
    /// Same format as CheckPayCallBack. For example, "succ_3" delivers product "3", which adds
    /// 14500 coins, and then shows a success toast.
    /// </summary>
    public void PayCallBack(string result)
    {


        string[] splitstr = result.Split('_');

        if (splitstr.Length == 2)
        {
            if (splitstr[0].Equals(VIDEO_PLAY_SUCCESS))
            {
                string productid = splitstr[1];
                LorroFenAdManager.Instance.DeliverProduct(productid);
                LorroFenAdManager.Instance.ShowToast("支付成功");
            }
            else
            {
                Debug.Log("支付失败!");
            }
        }

    }
    /// <summary>
    /// Needs an exact "succ" or "failed". These fire the public OnPlayVideo* delegates, not the
    /// Action&lt;int&gt; that VedioPlayedCallback uses. Any other string is ignored.
    /// </summary>
    public void ShowVideoCallBack(string state)
    {
        //成功
        if (state == VIDEO_PLAY_SUCCESS)
        {
            LorroFenSdkManager.Instance.InvokePlayVideoSuccessCallBack();
        }
        else if (state == VIDEO_PLAY_FAILED)
        {
            LorroFenSdkManager.Instance.InvokePlayVideoFailedCallBack();
        }
    }

    /// <summary>
    /// code is a coin amount, and its handling depends on the active scene. In "Garage" with a
    /// "MainPanel" it is shown through MainUtility.ShowNotify. In "Garage" without one, or in any
    /// scene whose name contains "Level", it is credited at once. In "FirstIn" it is stored for
    /// later. For example, "500" in a Level scene adds 500 coins.
    /// </summary>
    public void OpenFromNotifyCallBack(string code)
    {
        Debug.Log("PushCallBack" + code);
        GameObject obj = GameObject.Find("MainPanel");
        if (SceneManager.GetActiveScene().name == "Garage" && obj != null)
        {

            GameObject.Find("Canvas").GetComponent<MainUtility>().ShowNotify(code);
        }
        // The same scene is checked again here, so the "MainPanel" case above falls through to the
        // else-if branches, which do not match "Garage".
        if(SceneManager.GetActiveScene().name == "Garage" && obj == null){
          
			LorroFenAdManager.Instance.ShowToast("奖励" + code + "金币");
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + int.Parse(code));
			PlayerPrefs.Save();
            GameObject.Find("Item-Triggers").GetComponent<ItemManager>().RefreshCoins();
        }
        else if (SceneManager.GetActiveScene().name.Contains("Level"))
        {
			LorroFenAdManager.Instance.ShowToast("奖励" + code + "金币");
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + int.Parse(code));
			PlayerPrefs.Save();
			GameObject.Find("Item-Triggers").GetComponent<ItemManager>().RefreshCoins();
            
        }
        else if (SceneManager.GetActiveScene().name == "FirstIn")
        {
            Debug.Log("intent call back");
            // Only stores the amount. Nothing here credits coins in this scene.
            FirstIn.RewardFromIntent = int.Parse(code);
        }
    }
}
/// <summary>
/// 渠道管理器
/// 
/// 
/// 注：所有归类为开放接口的方法，都将无例外的提供给渠道合作者进行包的构建
/// 
/// </summary>
public class LorroFenSdkManager
{

    /// <summary>
    /// Global switch read at the start of both LorroFenSdk.CallMethod overloads. False turns every
    /// Java call into a no-op that returns a default value.
    /// </summary>
    public static bool ENABLE = true;

    /// <summary>
    /// Custom values passed with a video request, which Java echoes back in its reply. Note that 1
    /// is not used.
    /// </summary>
    public static int CUSTOM_ADDMONEY_TYPE = 0;
    public static int CUSTOM_REVIVE_TYPE = 2;
    public static int CUSTOM_FREEBIKE_TYPE = 3;
    public static int CUSTOM_LUCKY_TYPE = 4;

    /// <summary>
    /// Interstitial custom values. InvokeYunbufailCallback quits the application after its failure
    /// handler when it receives INTERSECT_CUSTOM_EXIT.
    /// </summary>
    public static int INTERSECT_CUSTOM_EXIT = 1;
    public static int INTERSECT_CUSTOM_FIRST = 2;
    public static int INTERSECT_CUSTOM_STARTLEVEL = 3;
    public static int INTERSECT_CUSTOM_PAUSE = 4;
    public static int INTERSECT_CUSTOM_ENDLEVEL = 5;

    public delegate void OnPlayVideoHandle();

    private string evenType = string.Empty;

    private static LorroFenSdkManager _instace = null;

    private static readonly object _lock = new object();

    private ILorroFenSdk _curLorroFenSdk;

    private float _startTime;

    /// <summary>
    /// Each callback slot holds only the latest handler. A new request of the same kind overwrites
    /// it, and nothing clears it after it fires.
    /// </summary>
    private Action<int> _onCallback;

    private Action<string> _onIntersectCallback;

    private Action<int> _lorrofenSuccCallback;

    private Action<int> _yunbufaidCallback;

    private Action<int> _lorrofenVideoSuccCallback;

    private Action<string> _lorrofenCheckPayCallback;

    private Dictionary<int, float> _mapIntesectTime = new Dictionary<int, float>();

    /// <summary>
    /// Public delegates fired by ShowVideoCallBack. PlayLorroFenVideo overwrites the failure
    /// delegate on each call.
    /// </summary>
    public OnPlayVideoHandle OnPlayVideoSuccessHandle;
    public OnPlayVideoHandle OnPlayVideoFailedHandle;

    /// <summary>
    /// Double-checked locking. The inner null test stops two threads that both passed the outer
    /// test from creating and initialising two managers.
    /// </summary>
    public static LorroFenSdkManager Instance
    {
        get
        {
            if (_instace == null)
            {
                lock (_lock)
                {
                    if (_instace == null)
                    {
                        _instace = new LorroFenSdkManager();
                        _instace.Init();
                    }
                }
            }
            return _instace;
        }
    }

    /// <summary>
    /// 如果有的渠道在开启游戏是尚未加载sdk相关信息
    /// </summary>
    public void Build()
    {

    }

    /// <summary>
    /// 初始化渠道管理器
    /// </summary>
    private void Init()
    {
        // Creates and initialises the SDK before adding the callback component. The persistent
        // "Global" object then hosts LorroFenSdkCallback for the rest of the session.
        _startTime = Time.time;
        _curLorroFenSdk = new LorroFenSdk();
        _curLorroFenSdk.Init();
        GameObject gameObject = new GameObject("Global");
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
        gameObject.AddComponent<LorroFenSdkCallback>();
    }

    public ILorroFenSdk CurLorroFenSdk
    {
        get
        {
            return this._curLorroFenSdk;
        }
        // Replacing the implementation redirects every LorroFenAdManager forward, because each
        // call reads this property afresh.
        set
        {
            this._curLorroFenSdk = value;
        }
    }

    public void InvokeLorrofenSuccCallback(int customVal, int type = 0)
    {
        if (_lorrofenSuccCallback != null)
        {
            _lorrofenSuccCallback(customVal);
        }
    }

    public void InvokeYunbufailCallback(int customVal)
    {
        if (_yunbufaidCallback != null)
        {
            _yunbufaidCallback(customVal);
        }
        // The exit check runs after the failure handler, so that handler still runs before
        // Application.Quit.
        if (customVal == INTERSECT_CUSTOM_EXIT)
        {
            Application.Quit();
        }
    }

    public void InvokeVedioCallback(int customVal)
    {
        if (customVal == CUSTOM_ADDMONEY_TYPE)
        {
        }
        // Fires the handler stored by PlayVideo, not the one stored by PlayLorroFenVideo.
        if (_onCallback != null)
        {
            _onCallback(customVal);
        }
    }

    public void InvokeVideoCallBack(int customVal)
    {
        if (_lorrofenVideoSuccCallback != null)
        {
            _lorrofenVideoSuccCallback(customVal);
        }
    }

    public void InvokeIntersectCallback(string customVal)
    {

        if (_onIntersectCallback != null)
        {
            _onIntersectCallback(customVal);
        }
    }

    public void InvokeCheckPayCallback(string data)
    {
        if (_lorrofenCheckPayCallback != null)
        {
            _lorrofenCheckPayCallback(data);
        }
    }

    public void CheckPay(Action<string> data)
    {
        // Stored before the request so the later reply through CheckPayCallBack has a target.
        _lorrofenCheckPayCallback = data;
        _curLorroFenSdk.CheckPay();
    }


    /// <summary>
    /// 播放视频
    /// </summary>
    /// <param name="customVal"></param>
    /// <param name="onFinish"></param>
    public void PlayVideo(int customVal, Action<int> onFinish)
    {
        this._onCallback = onFinish;
        // Always uses PAGE_MAIN as the page, whatever screen is calling.
        this._curLorroFenSdk.ShowVideo(customVal, LorroFenSdk.PAGE_MAIN);
    }

    public void LorroFenGotoMarket(Action<int> succ)
    {
        _lorrofenSuccCallback = succ;
        _curLorroFenSdk.GotoMarket();
    }

    public void PlayLorroFenVideo(int customVal, string pageType, Action<int> succ = null, OnPlayVideoHandle failed = null)
    {
        // A null succ clears any earlier success handler, and failed replaces the public failure
        // delegate.
        _lorrofenVideoSuccCallback = succ;
        OnPlayVideoFailedHandle = failed;
        _curLorroFenSdk.ShowVideo(customVal, pageType);
    }

    public void ShowInterstitial(bool noad, string pageType, int adtype, int customVal, Action<int> succ, Action<int> fail)
    {
        // When noad is true no ad is requested. fail is called directly with customVal, and the
        // stored handlers are left as they were. Because InvokeYunbufailCallback is bypassed, even
        // INTERSECT_CUSTOM_EXIT does not quit here.
        if (!noad)
        {
            _lorrofenSuccCallback = succ;
            _yunbufaidCallback = fail;
            evenType = pageType;
            _curLorroFenSdk.ShowInterstitial(pageType, adtype, customVal);

        }
        else
        { // 不显示广告，直接走失败回调
            if (fail != null)
            {
                fail(customVal);
            }

        }

    }

    public void ShowInterstitial(string pageType, bool state = false, Action<string> onFinish = null)
    {
        // With state false the stored handler is left in place, so an earlier onFinish can still
        // fire for this interstitial.
        if (state)
        {
            _onIntersectCallback = onFinish;
        }

        _curLorroFenSdk.ShowInterstitial(pageType, state);
    }

    public void InvokePlayVideoSuccessCallBack()
    {
        if (OnPlayVideoSuccessHandle != null)
        {
            OnPlayVideoSuccessHandle();
        }
    }

    public void InvokePlayVideoFailedCallBack()
    {
        if (OnPlayVideoFailedHandle != null)
        {
            OnPlayVideoFailedHandle();
        }
    }

}

/// <summary>
/// 购物车,金币界面
/// </summary>
public class Shop : MonoBehaviour
{
    public Text txt_gold;
    public GameObject diaLogObj;
    public Text txt_dialog;
    /// <summary>
    /// Reward for the next watched video, set by GetRewardByVideo before each request.
    /// </summary>
    private int watchVedioGold;
    public GameObject Tips_coin;
    public MainUtility mainUtility;

    /// <summary>
    /// The coin tips panel starts hidden and is shown only when no free video can be played.
    /// </summary>
    void Awake()
    {
        Tips_coin.SetActive(false);
    }

    public void OnClickSure()
    {

        // Computed first so the success lambda below adds the amount chosen for this click.
        GetRewardByVideo();

        // Requires a ready video for PAGE_FREE, free gold still allowed, and no cooldown left.
        // Otherwise the shop closes and the coin tips appear.
        if (LorroFenAdManager.Instance.HaveVideo(LorroFenSdk.PAGE_FREE) && PlayerData.Instace.CanFreeGold && mainUtility.CurCoolSecond <= 0)
        {
            // The null failure argument clears LorroFenSdkManager.OnPlayVideoFailedHandle. The
            // lambda runs only when Java reports "succ_<n>".
            LorroFenSdkManager.Instance.PlayLorroFenVideo(LorroFenSdkManager.CUSTOM_ADDMONEY_TYPE, LorroFenSdk.PAGE_FREE, (result) =>
                {
                    PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + watchVedioGold);
                    txt_gold.text = PlayerPrefs.GetInt("Coins") + string.Empty;
                    gameObject.SetActive(false);
                    diaLogObj.SetActive(true);
                    // The message language follows the PlayerPrefs "Languages" value. English
                    // gives for example "Get 300 coins", and any other language uses the Chinese
                    // text.
                    txt_dialog.text = PlayerPrefs.GetInt("Languages") == (int)LanguageType.English ? "Get " + watchVedioGold + " coins" : "获得 " + watchVedioGold + " 金币";
                    PlayerData.Instace.FreeGoldSuccess();
                    mainUtility.ShowFreeGoldButton();

                }
            , null);
        }
        else
        {
            gameObject.SetActive(false);
            Tips_coin.SetActive(true);
        }
    }
    /// <summary>
    /// Picks the reward from "RemainingFreeGoldTimes", which is 0 when unset: 3 gives 200, 2 gives
    /// 300, 1 gives 500, 0 gives 1000, and any other value, including negatives, gives 1500.
    /// </summary>
    public void GetRewardByVideo()
    {
        switch (PlayerPrefs.GetInt("RemainingFreeGoldTimes", 0))
        {
            case 3:
                watchVedioGold = 200;
                break;
            case 2:
                watchVedioGold = 300;
                break;
            case 1:
                watchVedioGold = 500;
                break;
            case 0:
                watchVedioGold = 1000;
                break;
            default:
                watchVedioGold = 1500;
                break;
        }

    }

}
