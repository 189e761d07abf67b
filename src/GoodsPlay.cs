/*
 * Wires its Button to start an in-app purchase: on click, the goods row with GoodsConfigId is
 * looked up and its product id, name, description and price are handed to LorroFenAdManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;

public class GoodsPlay : MonoBehaviour
{
    public int GoodsConfigId;
    private Button _btnBuy;
    private Text _txtCoins;
    void Start()
    {
        _btnBuy = transform.GetComponent<Button>();
        _btnBuy.onClick.AddListener(BuyGoods);
        // Start throws if no object tagged Coins with a Text exists when it runs.
        _txtCoins = GameObject.FindGameObjectWithTag("Coins").GetComponent<Text>();
    }

    public void BuyGoods()
    {
        GoodsConfigContent gconfigContent = ContentManager.Instance.FindContent<GoodsConfigContent>(GoodsConfigId,
            ContentManager.Instance.DicGoodsConfigContents);
        string productId = gconfigContent.ProductId;
        string productName = gconfigContent.ProductName;
        string productDes = gconfigContent.ProductDes;
        int price = gconfigContent.ProductPrice;


        // The price passed is the row's integer ProductPrice, unchanged.
        LorroFenAdManager.Instance.InPurchasing(productId, productName, productDes, price);
        
    }
        

    // Update is called once per frame
    void Update()
    {
      
    }
}
