/*
 * Drives the gun shop screen: it pages through the gun list held by ShopItemData, shows each gun's
 * stats as slider fills, and buys or equips the gun on display. The coin balance and equipped gun
 * are kept in PlayerPrefs under "Coins" and "ActiveWeapon", and purchase flags are saved through
 * ShopItemData. The coin purchase buttons hand off to IAP, and AddCoins credits coins and shows
 * the credit panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    public Text _gunName;
    public Text _purchaseCost;
    public Image _gunImage;
    public Button _buyButton;
    public Button _equipBtton;
    public Image _scopeSliderImage;
    public Image _reloadSliderImage;
    public Image _ammoSliderImage;
    public Image _stabilitySliderimage;



    ShopItemData shopdata;
    /// <summary>
    /// Position of the displayed gun in the list; the buy and equip buttons act on it.
    /// </summary>
    int index;
    int coinsAvailable;

    public Text availableCoinText;
    public Text equippedGunNameText;

    public Button nextButton;
    public Button previousButton;
    /// <summary>
    /// Set in Awake so other objects can call AddCoins through it.
    /// </summary>
    public static Shop Instance { get; set; }

    public GameObject creditPanel;
    public Text creditCoins;

    void Awake()
    {
        Instance = this;
    }
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        shopdata = GetComponent<ShopItemData>();
        coinsAvailable = PlayerPrefs.GetInt("Coins");
        availableCoinText.text = "COINS :" + coinsAvailable.ToString();
        // The stored ActiveWeapon value is used directly as a list index, so it must be within the
        // list.
        equippedGunNameText.text = "EQUIPPED GUN :" + shopdata._GunDataList[PlayerPrefs.GetInt("ActiveWeapon")].gunName;
        index = 0;
        fillData(index);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(0);
        }
    }
    void fillData(int i)
    {
        _gunName.text = shopdata._GunDataList[i].gunName;
        _purchaseCost.text = shopdata._GunDataList[i].purchaseCost.ToString() + " " + shopdata._GunDataList[i].cashType.ToString();
        _gunImage.sprite = shopdata.gunImage[index];
        // Each stat is scaled to 0..1: minScope 3 gives 1 - 3/6 = 0.5, reloadTime 1 gives 0.5,
        // ammoSize 10 gives 0.5, and stability 0.2 fills 0.8.
        _scopeSliderImage.fillAmount = 1 - (shopdata._GunDataList[i].minScope / 6f);
        _reloadSliderImage.fillAmount = (shopdata._GunDataList[i].reloadTime / 2f);
        _ammoSliderImage.fillAmount = shopdata._GunDataList[i].ammoSize / 20f;
        _stabilitySliderimage.fillAmount = 1 - shopdata._GunDataList[i].stability;
        // Owned guns can be equipped but not bought again, and unowned guns the reverse.
        if (shopdata._GunDataList[i].purchaseStaus)
        {
            _buyButton.interactable = false;
            _equipBtton.interactable = true;
        }
        else
        {
            _equipBtton.interactable = false;
            _buyButton.interactable = true;
        }
    }

    public void NextItem()
    {
        // At the last gun a press disables Next instead of moving, and Previous does the same at
        // index 0; the tap sound plays only when the index moves.
        if (index < shopdata._GunDataList.Count - 1)
        {
            previousButton.interactable = true;
            TapSound.Instance.TapButton();
            index++;
            fillData(index);
        }
        else
        {
            nextButton.interactable = false;
        }
    }

    public void Previous()
    {
        if (index > 0)
        {
            nextButton.interactable = true;
            TapSound.Instance.TapButton();
            index--;
            fillData(index);
        }
        else
        {
            previousButton.interactable = false;
        }
    }

    public void buyButton()
    {

        coinsAvailable = PlayerPrefs.GetInt("Coins");
        // Only guns priced in coins can be bought here, and any other cash type, or too few coins,
        // opens the credit panel with the not-enough-coins message.
        if (shopdata._GunDataList[index].cashType == "coins" && coinsAvailable >= shopdata._GunDataList[index].purchaseCost)
        {
            int value = PlayerPrefs.GetInt("Coins") - shopdata._GunDataList[index].purchaseCost;
            PlayerPrefs.SetInt("Coins", value);
            // The owned flag is set in memory and then persisted through shopdata.save.
            shopdata._GunDataList[index].purchaseStaus = true;
            shopdata.save();
            availableCoinText.text = "COINS :" + value.ToString();
            _buyButton.interactable = false;
            _equipBtton.interactable = true;
        }
        else
        {
            creditPanel.SetActive(true);
            creditCoins.text = "YOU DONT HAVE ENOUGH COINS";
        }
        TapSound.Instance.TapButton();
    }

    public void EquipButton()
    {
        // Equipping stores only the list index, which Start reads back to label the equipped gun.
        PlayerPrefs.SetInt("ActiveWeapon", index);
        equippedGunNameText.text = "EQUIPPED GUN :" + shopdata._GunDataList[index].gunName;
        _equipBtton.interactable = false;
        TapSound.Instance.TapButton();
    }

    public void PurchaseCoins2500()
    {

        IAP.Instance.Purchase2500coins();
    }
    public void PurchaeCoins10000()
    {

        IAP.Instance.Purchase10000coins();
    }
    public void PurchaseCoins20000()
    {

        IAP.Instance.Purchase20000coins();
    }
    public void AddCoins(int coins)
    {
        creditPanel.SetActive(true);
        creditCoins.text = "YOU HAVE EARNED " + coins + " Coins";
        // Adds to the balance read fresh from PlayerPrefs, not to the coinsAvailable field, then
        // writes it back and refreshes the label.
        int coinsAvailable = PlayerPrefs.GetInt("Coins");
        int totalValue = coinsAvailable + coins;
        PlayerPrefs.SetInt("Coins", totalValue);
        availableCoinText.text = "COINS :" + totalValue;

    }
    public void HideCreditPanel()
    {
        creditPanel.SetActive(false);
    }


}
