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
        // Subscribes to the static event in Awake and unsubscribes in OnDestroy, so inactive
        // objects still switch languages.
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
        Sprite temp = null;
        // The keys must match the language strings set through UIText.SetLanguageKey.
        switch (UIText.LanguageType)
        {
            case "English":
                temp = English;
                break;
            case "Ben":
                temp = Ben;
                break;
            case "Guj":
                temp = Guj;
                break;
            case "Hin":
                temp = Hin;
                break;
            case "Mar":
                temp = Mar;
                break;
            case "Tel":
                temp = Tel;
                break;
            default:
                break;
        }
        // An unknown language or an unassigned sprite keeps the current sprite.
        if (temp != null)
        {
            mLanguageImage.sprite = temp;
        }
    }
}
