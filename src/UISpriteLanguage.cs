/*
 * Swaps an Image's sprite to the one assigned for UIText.LanguageType on every language switch
 * event and on each enable while playing. The subscription lasts from Awake to OnDestroy, so
 * disabled objects still update.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class UISpriteLanguage : MonoBehaviour
{
    private Image mLanguageImage;
    public Sprite English;
    public Sprite Ben;
    public Sprite Guj;
    public Sprite Hin;
    public Sprite Mar;
    public Sprite Tel;
    protected void Awake()
    {
        // Awake runs before OnEnable, so the Image is fetched before the first SetImage.
        UIText.SwithLanguageEvent += SetImage;
        mLanguageImage = GetComponent<Image>();
    }
    protected void OnDestroy()
    {
        UIText.SwithLanguageEvent -= SetImage;
    }
    protected void OnEnable()
    {
        if (Application.isPlaying)
        {
            SetImage();
        }
    }
    private void SetImage()
    {
        Sprite sprite = null;
        switch (UIText.LanguageType)
        {
            case "English":
                sprite = English;
                break;
            case "Ben":
                sprite = Ben;
                break;
            case "Guj":
                sprite = Guj;
                break;
            case "Hin":
                sprite = Hin;
                break;
            case "Mar":
                sprite = Mar;
                break;
            case "Tel":
                sprite = Tel;
                break;
            default:
                break;
        }
        // An unknown language or an unassigned sprite leaves the current sprite in place.
        if (sprite != null)
        {
            mLanguageImage.sprite = sprite;
        }
    }
}
