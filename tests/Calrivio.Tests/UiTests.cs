/*
 * Exercises UI components as the engine drives them. Ui builds RectTransform objects at a local
 * position and size, and Pointer builds PointerEventData for ExecuteEvents. Tests trigger
 * behaviour by stepping EngineLoop, sending pointer events, setting touches, or forcing canvas
 * rebuilds. They then read the canvas renderer's vertices or the components' own outputs. Several
 * tests route UnityEvents to Lua functions through DelegateFactory.
 */
using System.Collections.Generic;
using calrivio;
using EnhancedUI.EnhancedScroller;
using EnhancedUI.EnhancedScroller.Extension;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The UI components as the engine drives them: pointer events, gestures, mesh rebuilds, lists.
[Collection("Engine")]
public class UiTests
{
    static GameObject Ui(string name, Transform parent, Vector2 position, Vector2 size)
    {
        var go = new GameObject(name, typeof(RectTransform));
        var rt = (RectTransform)go.transform;
        // Parenting with worldPositionStays false keeps the given position as local to the parent.
        if (parent != null) rt.SetParent(parent, false);
        rt.localPosition = position;
        rt.sizeDelta = size;
        return go;
    }

    static PointerEventData Pointer(Vector2 position, Vector2 delta = default(Vector2))
    {
        // Position and press position are the same point. Delta is only set for drag events.
        return new PointerEventData(EventSystem.current) { position = position, pressPosition = position, delta = delta };
    }

    [Fact]
    public void JoyStickPointerAndDragGiveTheDirectionAndIntensityItsEventsReport()
    {
        EngineCollection.Fresh();
        var root = Ui("UI", null, Vector2.zero, new Vector2(800, 600));
        var panel = Ui("Panel", root.transform, Vector2.zero, new Vector2(800, 600));
        var stickGo = Ui("JoyStick", panel.transform, new Vector2(100, 100), new Vector2(300, 300));
        var holder = Ui("Holder", stickGo.transform, Vector2.zero, new Vector2(200, 200)).AddComponent<Image>();
        var thumb = Ui("Thumb", holder.transform, Vector2.zero, new Vector2(80, 80)).AddComponent<Image>();
        var stick = stickGo.AddComponent<UIJoyStick>();
        stick.JoyStickID = 71;
        stick.Holder = holder.rectTransform;
        stick.Thumb = thumb.rectTransform;
        var reported = new List<string>();
        UnityAction<int> report = id => reported.Add(UIJoyStick.GetDirection(id).ToString("F2") + " " + UIJoyStick.GetIntensity(id).ToString("F3"));
        stick.onPointDown.AddListener(report);
        stick.onPointUp.AddListener(report);
        EngineLoop.Step(0.02f);
        // The idle thumb is drawn at half alpha. Pressing makes it opaque.
        Assert.Equal(0.5f, thumb.canvasRenderer.GetAlpha());

        // The press at (160,180) is offset (60,80) from the stick at (100,100), a length of 100.
        // That gives direction (0.6,0.8) and intensity 100/120 ≈ 0.833, so the full radius is 120.
        ExecuteEvents.Execute(stickGo, Pointer(new Vector2(160, 180)), ExecuteEvents.pointerDownHandler);
        Assert.Equal(1f, thumb.canvasRenderer.GetAlpha());
        ExecuteEvents.Execute(stickGo, Pointer(new Vector2(160, 180)), ExecuteEvents.beginDragHandler);
        Assert.True(UIJoyStick.IsDraging(71));
        // The offset (300,0) is beyond the radius, so the thumb is clamped to (120,0,0) with
        // intensity 1.
        ExecuteEvents.Execute(stickGo, Pointer(new Vector2(400, 100)), ExecuteEvents.dragHandler);
        Assert.Equal(new Vector3(120, 0, 0), thumb.transform.localPosition);
        ExecuteEvents.Execute(stickGo, Pointer(new Vector2(400, 100)), ExecuteEvents.pointerUpHandler);

        // The up listener still sees the last drag values. The direction is reset to zero only
        // after the listeners run.
        Assert.Equal(new[] { "(0.60, 0.80) 0.833", "(1.00, 0.00) 1.000" }, reported);
        Assert.Equal(Vector2.zero, UIJoyStick.GetDirection(71));
        Assert.False(UIJoyStick.IsDraging(71));
        // After release, the thumb returns to the stick's position.
        Assert.Equal(new Vector3(100, 100, 0), thumb.transform.position);
    }

    [Fact]
    public void JoyStickLosingFocusMidDragTellsItsListenersAndLetsGo()
    {
        EngineCollection.Fresh();
        var root = Ui("UI", null, Vector2.zero, new Vector2(800, 600));
        var stickGo = Ui("JoyStick", Ui("Panel", root.transform, Vector2.zero, Vector2.zero).transform, Vector2.zero, new Vector2(300, 300));
        var stick = stickGo.AddComponent<UIJoyStick>();
        stick.JoyStickID = 72;
        stick.Holder = Ui("Holder", stickGo.transform, Vector2.zero, Vector2.zero).AddComponent<Image>().rectTransform;
        stick.Thumb = Ui("Thumb", stick.Holder, Vector2.zero, Vector2.zero).AddComponent<Image>().rectTransform;
        int lost = 0;
        stick.onPauseOrLostFocus.AddListener(id => lost++);
        EngineLoop.Step(0.02f);

        // Losing focus while nothing is pressed must not fire onPauseOrLostFocus.
        EngineLoop.Broadcast("OnApplicationFocus", false);
        Assert.Equal(0, lost);
        ExecuteEvents.Execute(stickGo, Pointer(new Vector2(0, 60)), ExecuteEvents.pointerDownHandler);
        ExecuteEvents.Execute(stickGo, Pointer(new Vector2(0, 60)), ExecuteEvents.beginDragHandler);
        // Losing focus mid-drag fires the event once, ends the drag and zeroes the direction.
        EngineLoop.Broadcast("OnApplicationFocus", false);

        Assert.Equal(1, lost);
        Assert.False(UIJoyStick.IsDraging(72));
        Assert.Equal(Vector2.zero, UIJoyStick.GetDirection(72));
    }

    [Fact]
    public void AnEasyTouchTapOnTheTriggersObjectReachesTheLuaHandlerAndATapElsewhereDoesNot()
    {
        EngineCollection.Fresh();
        DelegateFactory.Init();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject("EasyTouch").AddComponent<EasyTouch>();
        var canvas = Ui("Canvas", null, Vector2.zero, Vector2.zero);
        canvas.AddComponent<Canvas>();
        var button = Ui("Button", canvas.transform, new Vector2(200, 150), new Vector2(100, 100));
        button.AddComponent<Image>();
        // Other sits opposite Button, so the first tap lands on Other and the second on Button.
        Ui("Other", canvas.transform, new Vector2(-200, -150), new Vector2(100, 100)).AddComponent<Image>();
        var trigger = button.AddComponent<UGUIEasyTouchTrigger>();
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                taps, over = 0, nil
                function onTap(g) taps = taps + 1; over = g:IsOverUIElement() end
                function result() return taps == 1 and over == true end");
            // The Lua function becomes a typed UnityAction<Gesture> so it can be added as an
            // ordinary listener.
            trigger.onSimpleTap.AddListener((UnityAction<Gesture>)DelegateFactory.CreateDelegate(typeof(UnityAction<Gesture>), L.GetFunction("onTap")));
            EngineLoop.Step(0.02f);

            foreach (Vector2 at in new[] { new Vector2(-190, -140), new Vector2(210, 160) })
            {
                // Each tap is one frame with a Began touch, then a 0.5 s step with no touches. Lua
                // must count only the tap on Button, and that tap's gesture must report being over
                // a UI element.
                Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Began });
                EngineLoop.Step(0.02f);
                Input.SetTouches();
                EngineLoop.Step(0.5f);
            }
            Assert.True(L.GetFunction("result").Invoke<bool>());
        }
    }

    [Fact]
    public void OutlineRebuildDrawsTheQuadEightTimesOffsetAndTintedWithTheOriginalLast()
    {
        EngineCollection.Fresh();
        var go = Ui("Label", null, Vector2.zero, new Vector2(20, 10));
        var image = go.AddComponent<Image>();
        image.color = new Color(1, 1, 1, 0.5f);
        var outline = go.AddComponent<CalrivioOutLine>();
        outline.effectColor = Color.red;
        outline.effectDistance = new Vector2(2, 3);
        Canvas.ForceUpdateCanvases();

        List<UIVertex> v = image.canvasRenderer.vertices;
        // A 20x10 quad is 6 vertices. 54 = 9 quads: eight offset copies, then the original.
        Assert.Equal(54, v.Count);
        // Copies are shifted by combinations of ±2 in x and ±3 in y around the corner (-10,-5).
        // The first copy is (+2,+3), the third (-2,+3) and the eighth (0,-3).
        Assert.Equal(new Vector3(-10 + 2, -5 + 3, 0), v[0].position);
        // The copies take the red effect colour with the image's 0.5 alpha, 0.5×255 rounded to
        // 128.
        Assert.Equal(new Color32(255, 0, 0, 128), v[0].color);
        Assert.Equal(new Vector3(-10 - 2, -5 + 3, 0), v[12].position);
        Assert.Equal(new Vector3(-10, -5 - 3, 0), v[42].position);
        // The original quad comes last, so it draws on top with its own colour.
        Assert.Equal(new Vector3(-10, -5, 0), v[48].position);
        Assert.Equal(new Color32(255, 255, 255, 128), v[48].color);
    }

    [Fact]
    public void TextSpacingMovesEachCharacterOfALineByItsPlaceAndBoldAddsFourCopies()
    {
        EngineCollection.Fresh();
        var go = Ui("Text", null, Vector2.zero, new Vector2(200, 40));
        var text = go.AddComponent<Text>();
        text.fontSize = 20;
        text.text = "abc\nd";
        var spacing = go.AddComponent<TextSpacing>();
        spacing.TextSpace = 3;
        Canvas.ForceUpdateCanvases();

        List<UIVertex> v = text.canvasRenderer.vertices;
        // The four visible glyphs of "abc\nd" give 24 vertices. The newline adds none.
        Assert.Equal(24, v.Count);
        // At this font size each glyph advances 10, so the nth character of a line shifts by 10n
        // plus spacing 3n.
        Assert.Equal(10 + 3, v[6].position.x - v[0].position.x);
        Assert.Equal(20 + 6, v[12].position.x - v[0].position.x);
        // 'd' starts a new line, so its spacing offset restarts at zero and it lines up with 'a'.
        Assert.Equal(v[0].position.x, v[18].position.x);

        spacing.NeedBold = true;
        Canvas.ForceUpdateCanvases();
        // Bold adds four more copies of every glyph, five times the vertices in all.
        Assert.Equal(24 * 5, text.canvasRenderer.vertices.Count);
    }

    [Fact]
    public void TextTangentCarriesEachTrianglesUvBounds()
    {
        EngineCollection.Fresh();
        var go = Ui("Text", null, Vector2.zero, new Vector2(200, 40));
        var text = go.AddComponent<Text>();
        text.text = "x";
        go.AddComponent<AdjustTextTangent>();
        Canvas.ForceUpdateCanvases();

        // Each vertex's tangent holds the minimum uv in xy and the maximum in zw of its triangle,
        // here 0 to 1.
        Assert.All(text.canvasRenderer.vertices, v => Assert.Equal(new Vector4(0, 0, 1, 1), v.tangent));
    }

    [Fact]
    public void ChatShortcutTurnsEmojiCodesIntoQuadTagsAndLeavesColourTagsAndOtherCodesAlone()
    {
        int height;
        // "#012" becomes a quad tag of the given size. The colour value inside the tag and "#005"
        // stay as written.
        Assert.Equal("hi<quad size=40 width=1 emoji=#012/> <color=#100100>x</color> #005",
            UIAndTextHelpTools.Chat_ShortcutEmotion("hi#012 <color=#100100>x</color> #005", 40, out height));
        // The out height is the given size when an emoji was placed, and 36 for the emoji-free
        // line with size 20.
        Assert.Equal(40, height);
        Assert.Equal("a #999", UIAndTextHelpTools.Chat_ShortcutEmotion("a #999", 20, out height));
        Assert.Equal(36, height);
    }

    static EnhancedListView NewList(int cellHeight, out GameObject prefab)
    {
        var go = Ui("List", null, Vector2.zero, new Vector2(200, 300));
        go.AddComponent<EnhancedScroller>();
        var list = go.AddComponent<EnhancedListView>();
        // Cells of 100 in a 300-tall scroller: three fit in the view.
        list.m_CellViewSize = cellHeight;
        prefab = Ui("CellPrefab", null, Vector2.zero, new Vector2(200, cellHeight));
        list.m_CellViewPrefab = prefab.AddComponent<EnhancedListViewCell>();
        // The prefab stays inactive and serves only as the template for cells.
        prefab.SetActive(false);
        return list;
    }

    [Fact]
    public void ListViewReloadMakesTheVisibleCellsForACountGivenFromLua()
    {
        EngineCollection.Fresh();
        DelegateFactory.Init();
        GameObject prefab;
        EnhancedListView list = NewList(100, out prefab);
        using (var L = new LuaState())
        {
            L.DoString(@"
                got = 0
                function count() return 8 end
                function onCell(go) got = got + 1 end
                function result() return got end");
            list.onGetCellView.AddListener((UnityAction<GameObject>)DelegateFactory.CreateDelegate(typeof(UnityAction<GameObject>), L.GetFunction("onCell")));
            EngineLoop.Step(0.02f);
            list.SetCellCount(L.GetFunction("count").Invoke<int>(), true);

            // Reloading with 8 cells builds only the three visible ones and calls onGetCellView
            // once for each.
            Assert.Equal(3, L.GetFunction("result").Invoke<int>());
            Assert.Equal(new[] { "Cell 0", "Cell 1", "Cell 2" }, System.Array.ConvertAll(list.GetComponentsInChildren<EnhancedListViewCell>(), c => c.name));
            EnhancedScroller scroller = list.m_Scroller;
            // The last offset is 8 × 100 = 800, the total content height.
            Assert.Equal(800f, scroller.CellViewOffsetArray.Last());
            scroller.ScrollPosition = 250;
            int[] shown = System.Array.ConvertAll(list.GetComponentsInChildren<EnhancedListViewCell>(), c => c.dataIndex);
            System.Array.Sort(shown);
            // Scroll position 250 shows 250–550, which covers cells 2 to 5. Cell 2 is kept and
            // cells 3–5 are fetched, bringing the Lua count from 3 to 6.
            Assert.Equal(new[] { 2, 3, 4, 5 }, shown);
            Assert.Equal(6, L.GetFunction("result").Invoke<int>());
            // Listeners that call into Lua are removed before the state is disposed.
            list.onGetCellView.RemoveAllListeners();
        }
    }

    [Fact]
    public void ScrollArrowShowsTheArrowsThatPointAtMoreContentWhenADragEnds()
    {
        EngineCollection.Fresh();
        GameObject prefab;
        EnhancedListView list = NewList(100, out prefab);
        var arrows = list.gameObject.AddComponent<ScrollArrow>();
        arrows.m_topOrLeftArrowSprite = new GameObject("Up");
        arrows.m_bottomOrRightSprite = new GameObject("Down");
        EngineLoop.Step(0.02f);
        // Toggling enabled reruns the enable logic after the first step has set up the scroller.
        arrows.enabled = false;
        arrows.enabled = true;
        list.SetCellCount(10, true);
        // At the top of 1000 of content in a 300 view, only the down arrow shows.
        Assert.False(arrows.m_topOrLeftArrowSprite.activeSelf);
        Assert.True(arrows.m_bottomOrRightSprite.activeSelf);

        GameObject go = list.gameObject;
        var shown = new List<string>();
        foreach (float dy in new[] { 700f, -350f, -350f })
        {
            ExecuteEvents.Execute(go, Pointer(Vector2.zero), ExecuteEvents.beginDragHandler);
            // Both arrows stay hidden for the whole drag and reappear only on end drag.
            Assert.False(arrows.m_topOrLeftArrowSprite.activeSelf || arrows.m_bottomOrRightSprite.activeSelf);
            ExecuteEvents.Execute(go, Pointer(Vector2.zero, new Vector2(0, dy)), ExecuteEvents.dragHandler);
            ExecuteEvents.Execute(go, Pointer(Vector2.zero), ExecuteEvents.endDragHandler);
            shown.Add(arrows.m_topOrLeftArrowSprite.activeSelf + "/" + arrows.m_bottomOrRightSprite.activeSelf);
        }
        // Dragging +700 reaches the bottom (up only), -350 the middle (both), and -350 back to the
        // top (down only).
        Assert.Equal(new[] { "True/False", "True/True", "False/True" }, shown);

        list.SetCellCount(2, true);
        // Two cells (200) fit in the view, so there is no more content below.
        Assert.False(arrows.m_bottomOrRightSprite.activeSelf);
    }

    [Fact]
    public void LauncherProgressTweensTheSliderAndLabelOverItsFramesToThePercentGiven()
    {
        EngineCollection.Fresh();
        var window = new GameObject("Launcher").AddComponent<calrivioLauncherWindow>();
        window.StepDesc = Ui("Step", null, Vector2.zero, Vector2.zero).AddComponent<Text>();
        window.ProgresDesc = Ui("Desc", null, Vector2.zero, Vector2.zero).AddComponent<Text>();
        window.ProgresSlider = new GameObject("Slider").AddComponent<Slider>();
        // The -60 must end as a slider value of 0.6 and a label showing 60%, reached gradually.
        window.SetStepText("Unpacking", -60f, "");

        EngineLoop.Step(0.1f);
        float early = window.ProgresSlider.value;
        // After the first 0.1 s step, the tween is partway.
        Assert.InRange(early, 0.01f, 0.59f);
        for (int i = 0; i < 8; i++) EngineLoop.Step(0.1f);
        // After 0.9 s in total, the slider has settled at 0.6.
        Assert.Equal(0.6f, window.ProgresSlider.value, 4);
        Assert.Equal("当前进度：60%", window.ProgresDesc.text);
    }

    [Fact]
    public void FitControlSizeResizesItsTargetWhenItsOwnRectChanges()
    {
        EngineCollection.Fresh();
        var source = Ui("Label", null, Vector2.zero, new Vector2(80, 30));
        var target = (RectTransform)Ui("Frame", null, Vector2.zero, Vector2.zero).transform;
        var extra = (RectTransform)Ui("Icon", null, Vector2.zero, new Vector2(20, 0)).transform;
        var fit = source.AddComponent<UIFitControlSize>();
        fit.AffectTarget = target;
        fit.addOtherSourceRects = new[] { extra };
        fit.Padding = new Vector2(10, 0);
        fit.m_minWidth = 50;
        fit.EffectTargetDefaultWidth = 64;
        fit.m_maxHeight = 25;

        ((RectTransform)source.transform).sizeDelta = new Vector2(81, 30);
        // Width 81 + extra 20 + padding 10 = 111. Height 30 is capped at m_maxHeight 25.
        Assert.Equal(new Vector2(111, 25), target.sizeDelta);
        ((RectTransform)source.transform).sizeDelta = new Vector2(40, 20);
        // This smaller source yields the default width 64, and height 20 is under the cap.
        Assert.Equal(new Vector2(64, 20), target.sizeDelta);
    }

    [Fact]
    public void WordNumControlCountsWideCharactersTwiceAndALimitOfZeroTakesAnyInput()
    {
        EngineCollection.Fresh();
        var field = Ui("Name", null, Vector2.zero, new Vector2(100, 30)).AddComponent<InputField>();
        field.gameObject.AddComponent<InputFiledWordNumControl>();
        field.characterLimit = 4;
        // "ab" counts 2 and the wide '中' counts 2, so 4 reaches the limit of 4 and the character
        // is accepted.
        Assert.Equal('中', field.onValidateInput("ab", 2, '中'));
        // Adding 'c' to "ab中" would make 5, so the validator returns '\0' to refuse it.
        Assert.Equal('\0', field.onValidateInput("ab中", 3, 'c'));
        field.characterLimit = 0;
        // A limit of 0 means no limit, so the same input is accepted.
        Assert.Equal('c', field.onValidateInput("ab中", 3, 'c'));
    }

    [Fact]
    public void ColdButtonSetFromLuaRefusesClicksWhileCoolingDown()
    {
        EngineCollection.Fresh();
        var button = Ui("Button", null, Vector2.zero, new Vector2(100, 40)).AddComponent<ColdButton>();
        int clicks = 0, cold = 0;
        button.onClick.AddListener(() => clicks++);
        button.onColdClick.AddListener(() => cold++);
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString("function setup(b) b.clickColdTime = 1.5 end");
            // The field is set through the Lua binding. The state is disposed before any clicks.
            L.GetFunction("setup").Call(button);
        }
        Assert.Equal(1.5f, button.clickColdTime);

        // Clicks come at 0.1 s, 1.1 s and 2.1 s. The second is 1.0 s after the first, within the
        // 1.5 s cool-down, so it fires onColdClick. The third is 2.0 s after and counts as a
        // click.
        foreach (float dt in new[] { 0.1f, 1f, 1f })
        {
            EngineLoop.Step(dt);
            ExecuteEvents.Execute(button.gameObject, Pointer(Vector2.zero), ExecuteEvents.pointerClickHandler);
        }
        Assert.Equal(2, clicks);
        Assert.Equal(1, cold);
    }

    class SpriteLoader : IAssetLoader
    {
        public Object LoadAsset(string assetPath, System.Type type)
        {
            // Each load creates a new 4x4 sprite named after its path, so the assert can tell
            // which request was shown.
            Sprite s = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
            s.name = assetPath;
            return s;
        }
    }

    [Fact]
    public void AnImageShowsTheSpriteOfItsLatestRequestOnly()
    {
        EngineCollection.Fresh();
        var image = Ui("Icon", null, Vector2.zero, new Vector2(32, 32)).AddComponent<Image>();
        var done = new List<string>();
        GResources.Initalize(new SpriteLoader());
        try
        {
            image.CalrivioSetSprite("icons/sword", go => done.Add("sword"));
            image.CalrivioSetSprite("icons/shield", go => done.Add("shield"));
            // Neither request is applied synchronously.
            Assert.Null(image.sprite);
            EngineLoop.Step(0.02f);
        }
        finally
        {
            // The loader is a shared static and is cleared even on failure.
            GResources.Initalize(null);
        }
        Assert.Equal("icons/shield", image.sprite.name);
        // The shield request supersedes the sword one, so only shield's sprite is shown and only
        // its callback runs.
        Assert.Equal(new[] { "shield" }, done);
    }

    [Fact]
    public void WorldMarkerFollowsItsJoyStickTurnedByTheCameraYaw()
    {
        EngineCollection.Fresh();
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        // A 90° yaw turns the camera's forward (0,0,1) into (1,0,0).
        cam.transform.rotation = Quaternion.Euler(0, 90, 0);
        new GameObject("UGuiSystem").AddComponent<Camera>();
        var root = Ui("UI", null, Vector2.zero, Vector2.zero);
        var stickGo = Ui("JoyStick", Ui("Panel", root.transform, Vector2.zero, Vector2.zero).transform, Vector2.zero, new Vector2(300, 300));
        var stick = stickGo.AddComponent<UIJoyStick>();
        stick.JoyStickID = 73;
        stick.Holder = Ui("Holder", stickGo.transform, Vector2.zero, Vector2.zero).AddComponent<Image>().rectTransform;
        stick.Thumb = Ui("Thumb", stick.Holder, Vector2.zero, Vector2.zero).AddComponent<Image>().rectTransform;
        var marker = new GameObject("Marker");
        marker.transform.position = new Vector3(5, 0, 5);
        var thumb = new GameObject("Thumb");
        thumb.transform.SetParent(new GameObject("ThumbRoot").transform);
        var world = marker.AddComponent<WorldJoyStickAssociation>();
        world.JoyStickID = 73;
        world.Radius = 2;
        world.ThumbObject = thumb.transform;
        EngineLoop.Step(0.02f);

        // The press at (0,60) above the stick points up. Turned by the camera's yaw, up becomes
        // world +x.
        ExecuteEvents.Execute(stickGo, Pointer(new Vector2(0, 60)), ExecuteEvents.pointerDownHandler);
        EngineLoop.Step(0.02f);

        // The thumb's local offset is one unit along +x. Its world position (6,0,5) is the marker
        // at (5,0,5) plus that offset.
        Assert.True(Vector3.Distance(new Vector3(1, 0, 0), thumb.transform.localPosition) < 1e-4f);
        Assert.True(Vector3.Distance(new Vector3(6, 0, 5), thumb.transform.position) < 1e-4f);
        Assert.True(Vector3.Distance(Vector3.right, world.CurrentDirection) < 1e-4f);
    }
}
