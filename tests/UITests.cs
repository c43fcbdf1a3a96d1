/*
 * Exercises the UI components against the shared scene: localized text and sprites, sprite lookup
 * and playback, the gradient mesh effect, emoji filtering, camera letterboxing, page dragging and
 * pointer raycasts. Language, screen size and config entries are static state shared by every
 * test, so each test that changes them puts them back in finally.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ValviRia.Game;
using Xunit;

public class UITests
{
    /// <summary>
    /// GetHashCode returns the same value for every float, so comparison always falls through to
    /// Equals and its 1e-4 tolerance.
    /// </summary>
    private class FloatComparer : IEqualityComparer<float>
    {
        public bool Equals(float x, float y) { return System.Math.Abs(x - y) < 1e-4f; }
        public int GetHashCode(float obj) { return 0; }
    }

    [Fact]
    public void UITextFollowsTheLanguage()
    {
        // Touching TestGame.Lua builds the shared scene before the label is created.
        TestGame.Run("return 0");
        UIText label = TestGame.Active("label", typeof(UIText)).GetComponent<UIText>();
        TestGame.SetGlobal("Label", label);
        try
        {
            TestGame.Run("Label:SetText('Welcome', 'Tom')");
            Assert.Equal("Welcome, Tom!", label.text);
            Assert.Equal("Latin", label.font.name);
            // Switching the language re-renders the existing label from its last key and arguments
            // and changes its font, with no new SetText call.
            UIText.SetLanguageKey("Hin");
            Assert.Equal("स्वागत है, Tom!", label.text);
            Assert.Equal("Devanagari", label.font.name);

            // The two assertions expect different code-point sequences for the same key: the one
            // SetText produces and the one FallBackText then puts back.
            label.SetText("Book");
            Assert.Equal("\u093F\u0915\u0924\u093E\u092C", label.text);
            label.FallBackText();
            Assert.Equal("किताब", label.text);
            UIText.SetLanguageKey("Ben");
            TestGame.Run("Label:SetTextTable('Score', {3, 10})");
            Assert.Equal("\u09C7\u09B8\u09CD\u0995\u09BE\u09B0 3 / 10", label.text);

            UIText.SetLanguageKey("English");
            TestGame.Run("Label:SetTextTable('Score', {'3', '5'})");
            Assert.Equal("Score 3 of 5", label.text);
            // 84 is expected, with 12 equal to the character count of "Score 3 of 5".
            Assert.Equal(12 * 14 * 0.5f, label.GetPreferredWidth(), 3);
            label.SetText("No such key");
            Assert.Equal("No such key", label.text);

            // Draft has only an English column, so in Hin both SetText and GetLanguageStr fall
            // back to the English value; a key missing altogether is shown as the key itself.
            BaseMonoInstance<ConfigManager>.Instance.LanguageConfigDic["Draft"] = new Dictionary<string, string> { { "Key", "Draft" }, { "English", "Draft" } };
            UIText.SetLanguageKey("Hin");
            label.SetText("Draft");
            Assert.Equal("Draft", label.text);
            Assert.Equal("Draft", UIText.GetLanguageStr("Draft", "Hin"));
        }
        finally
        {
            BaseMonoInstance<ConfigManager>.Instance.LanguageConfigDic.Remove("Draft");
            UIText.SetLanguageKey("English");
        }
    }

    [Fact]
    public void UISpriteLanguageShowsTheLanguagesSprite()
    {
        var go = new GameObject("flag");
        Image image = go.AddComponent<Image>();
        var english = new Sprite { name = "en" };
        var hindi = new Sprite { name = "hi" };
        go.SetActive(false);
        // The component is added while the object is inactive, so the sprites are assigned before
        // activation applies the current English one.
        var sprites = go.AddComponent<UISpriteLanguage>();
        sprites.English = english;
        sprites.Hin = hindi;
        go.SetActive(true);
        try
        {
            Assert.Same(english, image.sprite);
            UIText.SetLanguageKey("Hin");
            Assert.Same(hindi, image.sprite);
            // No Ben sprite is assigned, and the image keeps the Hin sprite rather than changing.
            UIText.SetLanguageKey("Ben");
            Assert.Same(hindi, image.sprite);
        }
        finally
        {
            UIText.SetLanguageKey("English");
        }
    }

    [Fact]
    public void SpritesAreFoundAndPlayed()
    {
        Sprite[] frames = { new Sprite { name = "a" }, new Sprite { name = "b" }, new Sprite { name = "c" } };
        var helper = new GameObject("sprites").AddComponent<SpriteHelp>();
        helper.AllSprite = frames;
        Assert.Same(frames[1], helper.GetSpriteById(1));
        Assert.Null(helper.GetSpriteById(3));
        Assert.Null(helper.GetSpriteById(-1));
        Assert.Same(frames[2], helper.GetSpriteByName("c"));
        Assert.Null(helper.GetSpriteByName("d"));

        var go = new GameObject("play");
        var player = go.AddComponent<ImagePlay>();
        player.mImage = go.AddComponent<Image>();
        player.mImageGroup = frames;
        player.mSpeed = 10;
        player.Play(0.45f, 1);
        var shown = new List<string>();
        for (int i = 0; i < 6; i++)
        {
            TestGame.Frames(1, 0.1f);
            shown.Add(player.mImage.sprite.name);
        }
        // Each 0.1 s step at speed 10 advances one sprite, wrapping from c back to a, and from the
        // fourth step on the image stays on b.
        Assert.Equal(new[] { "b", "c", "a", "b", "b", "b" }, shown);
    }

    [Fact]
    public void GradientColoursAQuadAlongItsAxis()
    {
        var effect = TestGame.Active("gradient", typeof(UnityEngine.UI.Gradient)).GetComponent<UnityEngine.UI.Gradient>();
        // Builds a quad with corners at x 0 and 10 and y 0 and 10, runs the effect on it and
        // returns each vertex's red byte; vertices 0 and 2 sit at x = 0, and 0 and 1 at y = 0.
        float[] Channel(TextType type, Blend blend, Color start)
        {
            var helper = new VertexHelper();
            foreach (var p in new[] { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(0, 10, 0), new Vector3(10, 10, 0) })
            {
                helper.AddVert(new UIVertex { position = p, color = start });
            }
            effect.GradientType = type;
            effect.BlendMode = blend;
            effect.ModifyMesh(helper);
            var result = new float[4];
            var vertex = new UIVertex();
            for (int i = 0; i < 4; i++)
            {
                helper.PopulateUIVertex(ref vertex, i);
                result[i] = vertex.color.r;
            }
            return result;
        }
        var grey = new Color(0.5f, 0.5f, 0.5f);
        // Grey 0.5 becomes byte 128: Multiply scales it to 0 at the start of the x axis and keeps
        // 128 at the end, Add keeps 128 at y = 0 and saturates to 255 at y = 10, and Override
        // replaces it with 0 to 255.
        Assert.Equal(new[] { 0f, 128, 0, 128 }, Channel(TextType.Horizontal, Blend.Multiply, grey));
        Assert.Equal(new[] { 128f, 128, 255, 255 }, Channel(TextType.Vertical, Blend.Add, grey));
        Assert.Equal(new[] { 0f, 255, 0, 255 }, Channel(TextType.Horizontal, Blend.Override, grey));
    }

    [Fact]
    public void EmojiIsFilteredFromTheInputField()
    {
        GameObject go = TestGame.Active("input", typeof(InputField), typeof(InputFieldFilterEmoji));
        // One frame lets the filter finish its setup before text is assigned; both emoji and the
        // variation selector after the heart are removed.
        TestGame.Frames(1);
        var field = go.GetComponent<InputField>();
        field.text = "hi\U0001F600 there\u2764\uFE0F!";
        Assert.Equal("hi there!", field.text);
    }

    [Fact]
    public void ScreenSizeSetLetterboxesTallScreens()
    {
        try
        {
            Screen.width = 1080;
            Screen.height = 2400;
            Camera tall = TestGame.Active("tall", typeof(Camera), typeof(ScreenSizeSet)).GetComponent<Camera>();
            Rect rect = tall.rect;
            // On 1080 by 2400 the viewport keeps 0.8 of the height (1920 pixels, a 1080 by 1920
            // area) centred with 0.1 bars above and below; at 1080 by 1920 it fills the screen.
            Assert.Equal(new[] { 0, 0.1f, 1, 0.8f }, new[] { rect.x, rect.y, rect.width, rect.height }, new FloatComparer());
            Screen.height = 1920;
            Camera full = TestGame.Active("full", typeof(Camera), typeof(ScreenSizeSet)).GetComponent<Camera>();
            rect = full.rect;
            Assert.Equal(new[] { 0, 0, 1, 1f }, new[] { rect.x, rect.y, rect.width, rect.height }, new FloatComparer());
        }
        finally
        {
            Screen.height = 1920;
        }
    }

    [Fact]
    public void DraggingThePanelTurnsThePage()
    {
        var go = new GameObject("panel");
        go.transform.localPosition = new Vector3(-789, 0, 0);
        go.AddComponent<OnDrag>();
        TestGame.SetGlobal("Panel", go.GetComponent<OnDrag>());
        TestGame.Run("Pages = {} Panel.effectiveDrag = function(page) table.insert(Pages, page) end");
        EventTriggerListener listener = EventTriggerListener.Get(go);

        listener.OnDrag(new PointerEventData { delta = new Vector2(-60, 0) });
        listener.OnEndDrag(new PointerEventData());
        TestGame.Frames(20);
        // A 60-unit drag doesn't turn the page, and after release the panel returns to -789.
        Assert.Equal(-789f, go.transform.localPosition.x, 3);

        listener.OnDrag(new PointerEventData { delta = new Vector2(-150, 0) });
        Assert.Equal(-939f, go.transform.localPosition.x, 3);
        listener.OnEndDrag(new PointerEventData());
        TestGame.Frames(10);
        // A 150-unit drag first moves the panel by the delta (-939); after release it eases rather
        // than jumping, is not settled after 10 frames, reaches -1389 (600 beyond the start) by
        // 16, and effectiveDrag is called once with page 3.
        Assert.NotEqual(-1389f, go.transform.localPosition.x);
        TestGame.Frames(6);
        Assert.Equal(-1389f, go.transform.localPosition.x, 3);
        Assert.Equal("3", TestGame.Run("return table.concat(Pages, ',')"));
    }

    [Fact]
    public void PointerPressOverAColliderReachesLua()
    {
        var target = new GameObject("target");
        target.transform.position = new Vector3(1, 2, 0);
        target.AddComponent<BoxCollider2D>();
        var eye = new GameObject("eye");
        eye.transform.position = new Vector3(0, 0, -10);
        Camera camera = eye.AddComponent<Camera>();
        TestGame.SetGlobal("Eye", eye);
        TestGame.Run(@"local caster = Eye:AddComponent(typeof(CS.CameraRayCast))
            caster.mCamera = Eye:GetComponent(typeof(CS.UnityEngine.Camera))
            caster:SetHitCallBack(function(go) Hit = go.name end)");

        TestGame.Run("Hit = nil");
        Input.mousePosition = Vector3.zero;
        Input.PressMouseButton(0);
        TestGame.Frames(1);
        Assert.Null(TestGame.Run("return Hit"));

        Input.mousePosition = camera.WorldToScreenPoint(new Vector3(1.3f, 1.8f, 0));
        TestGame.Frames(1);
        // Moving the pointer over the collider without a new press reports no hit, so the earlier
        // press did not carry over; the press at the origin before it missed.
        Assert.Null(TestGame.Run("return Hit"));
        Input.PressMouseButton(0);
        TestGame.Frames(1);
        Assert.Equal("target", TestGame.Run("return Hit"));
        UnityEngine.Object.Destroy(target);
        TestGame.Frames(1);
    }
}
