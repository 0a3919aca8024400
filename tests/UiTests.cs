/*
 * Tests the UI helpers by building small object trees in code, running engine frames and reading
 * back the results. Child parents new objects, and Drag simulates a horizontal begin, drag and
 * end, with the end delta standing in for release speed. The tests cover cached materials, sorting
 * orders that follow a parent canvas, paged grid placement, snapping and stepped scrolling,
 * selection clearing, click forwarding, the number-scroll tween, and lowering the frame rate when
 * idle.
 */
using System.Linq;
using Blaze.UI;
using Fenralia.Hall.UI;
using Fenralia.Hall.Utilities;
using IXSAVEX.UI;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class UiTests
    {
        /// <summary>
        /// A plain object, not a component, that records the last click it received.
        /// </summary>
        private class ClickTarget : IPointerClickHandler
        {
            public PointerEventData Last;
            public void OnPointerClick(PointerEventData eventData) { Last = eventData; }
        }

        private static GameObject Child(string name, GameObject parent)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go;
        }

        private static void Drag(IBeginDragHandler target, float from, float to, float speed = 0f)
        {
            target.OnBeginDrag(new PointerEventData(null) { position = new Vector2(from, 0) });
            ((IDragHandler)target).OnDrag(new PointerEventData(null));
            ((IEndDragHandler)target).OnEndDrag(new PointerEventData(null) { position = new Vector2(to, 0), delta = new Vector2(speed, 0) });
        }

        [Fact]
        public void UIMaterialUtilityCachesOneMaterialPerShaderAndKeywordMix()
        {
            var split = UIMaterialUtility.Stand_AlphaSplit;
            // Each access returns the same cached material.
            Assert.Same(split, UIMaterialUtility.Stand_AlphaSplit);
            Assert.Equal("Blaze/UI/Standard", split.shader.name);
            Assert.Equal(new[] { "BLAZE_UI_ALPHASPLIT" }, split.shaderKeywords);
            Assert.Equal(new[] { "BLAZE_UI_ALPHASPLIT", "BLAZE_UI_ETC1COMPRESS" }, UIMaterialUtility.FastStand_AlphaSplit_AutoETC1.shaderKeywords);
            // Each shader and keyword mix is its own cached material.
            Assert.Equal(("Blaze/UI/FastStandard", 0), (UIMaterialUtility.FastStand.shader.name, UIMaterialUtility.FastStand.shaderKeywords.Length));

            Object.DestroyImmediate(split);
            // Destroying a cached material makes the next access build a new one.
            Assert.NotSame(split, UIMaterialUtility.Stand_AlphaSplit);
        }

        [Fact]
        public void UIDepthOrdersFromTheNearestUnmanagedParentCanvasAndFollowsChanges()
        {
            var root = new GameObject("root");
            var rootCanvas = root.AddComponent<Canvas>();
            rootCanvas.sortingOrder = 10;
            var mid = Child("mid", root);
            mid.AddComponent<UIDepth>().UIOrder = 5;
            var item = Child("item", mid);
            var renderer = Child("fx", item).AddComponent<MeshRenderer>();
            var depth = item.AddComponent<UIDepth>();
            depth.UIOrder = 1;
            depth.RenderOrder = 2;

            EngineHost.RunFrame();
            var canvas = item.GetComponent<Canvas>();
            // mid's canvas is managed by its own UIDepth, so item is ordered from the root's 10:
            // the canvas gets 10 + 1 = 11, the renderer 10 + 2 = 12, and mid 10 + 5 = 15.
            Assert.Equal((true, 11, 12, 15), (canvas.overrideSorting, canvas.sortingOrder, renderer.sortingOrder, mid.GetComponent<Canvas>().sortingOrder));

            rootCanvas.sortingOrder = 20;
            EngineHost.RunFrame();
            // The orders follow the root from 20 with nothing else set: 21 and 22.
            Assert.Equal((21, 22), (canvas.sortingOrder, renderer.sortingOrder));

            // The outer UIDepth reapplies: the renderer keeps the nested one's order.
            mid.GetComponent<UIDepth>().RenderOrder = 3;
            EngineHost.RunFrame();
            // The renderer stays at 22.
            Assert.Equal(22, renderer.sortingOrder);
            Object.DestroyImmediate(root);
        }

        [Fact]
        public void PagegridLayoutGroupPlacesChildrenPageByPageForEachCornerAndAxis()
        {
            var grid = new GameObject("grid").AddComponent<PagegridLayoutGroup>();
            grid.constraint = PagegridLayoutGroup.Constraint.FixedColumnCount;
            grid.constraintCount = 2;
            grid.perPageCount = 4;
            grid.spacing = new Vector2(10, 10);
            grid.pageOffset = new Vector2(50, 20);
            // Two columns and four cells per page put the sixth cell, cells[5], second on page
            // two.
            var cells = Enumerable.Range(0, 6).Select(i => Child("cell", grid.gameObject).AddComponent<RectTransform>()).ToArray();

            var h = PagegridLayoutGroup.Axis.Horizontal;
            var v = PagegridLayoutGroup.Axis.Vertical;
            // Each row gives the expected position of cells[5] for one start corner and axis.
            // Starting from a right corner moves it to the lower x, and starting from a lower
            // corner changes y.
            var expected = new[]
            {
                (PagegridLayoutGroup.Corner.UpperLeft, h, 430f, -70f), (PagegridLayoutGroup.Corner.UpperRight, h, 320f, -70f),
                (PagegridLayoutGroup.Corner.LowerLeft, h, 430f, -180f), (PagegridLayoutGroup.Corner.LowerRight, h, 320f, -180f),
                (PagegridLayoutGroup.Corner.UpperLeft, v, 210f, -290f), (PagegridLayoutGroup.Corner.UpperRight, v, 100f, -290f),
                (PagegridLayoutGroup.Corner.LowerLeft, v, 210f, -70f), (PagegridLayoutGroup.Corner.LowerRight, v, 100f, -70f),
            };
            foreach (var (corner, axis, x, y) in expected)
            {
                grid.startCorner = corner;
                grid.startAxis = axis;
                EngineHost.RunFrame();
                Assert.Equal((corner, axis, new Vector2(x, y)), (corner, axis, cells[5].anchoredPosition));
            }
            // Cells get an upper-left anchor and a 100 by 100 size.
            Assert.Equal((Vector2.up, new Vector2(100, 100)), (cells[0].anchorMin, cells[0].sizeDelta));
            // Six cells at four per page round up to two pages.
            Assert.Equal((2, 480f), (grid.TotalPage, grid.preferredWidth));
            grid.startAxis = h;
            EngineHost.RunFrame();
            Assert.Equal(230f, grid.preferredHeight);
            Object.DestroyImmediate(grid.gameObject);
        }

        [Fact]
        public void CenterOnChildSnapsToTheNearestChildAfterADrag()
        {
            var view = new GameObject("view");
            var scroll = view.AddComponent<ScrollRect>();
            scroll.vertical = false;
            var content = Child("content", view).AddComponent<RectTransform>();
            var grid = content.gameObject.AddComponent<GridLayoutGroup>();
            grid.spacing = new Vector2(10, 10);
            for (var i = 0; i < 4; i++) Child("cell", content.gameObject);
            scroll.content = content;
            var center = view.AddComponent<CenterOnChild>();
            center.Curve = AnimationCurve.Linear(0, 0, 1, 1);
            // Adding CenterOnChild changed the movement type from Unity's default of Elastic to
            // Unrestricted.
            Assert.Equal(ScrollRect.MovementType.Unrestricted, scroll.movementType);

            // 40 px left, past the threshold: half a cell further, so the next child.
            content.anchoredPosition = new Vector2(-150, 0);
            Drag(center, 500, 460);
            scroll.velocity = new Vector2(9, 0);
            EngineHost.RunFrames(15);
            // After 15 frames the content is still on its way, and it ends exactly on -220 with
            // the velocity cleared.
            Assert.InRange(content.anchoredPosition.x, -219f, -151f);
            EngineHost.RunFrames(20);
            Assert.Equal((new Vector2(-220, 0), Vector2.zero), (content.anchoredPosition, scroll.velocity));

            // Under the threshold: back to the nearest child.
            content.anchoredPosition = new Vector2(-150, 0);
            Drag(center, 500, 480);
            EngineHost.RunFrames(35);
            // A 20 px drag does not pass the threshold, so the content snaps to the nearer child
            // at -110.
            Assert.Equal(new Vector2(-110, 0), content.anchoredPosition);
            Object.DestroyImmediate(view);
        }

        [Fact]
        public void SliderControlStepsOneItemPerSwipeAndEasesTheScrollbarThere()
        {
            var view = new GameObject("slider");
            var loop = view.AddComponent<LoopScrollRect>();
            loop.totalCount = 3;
            var bar = Child("bar", view).AddComponent<Scrollbar>();
            loop.horizontalScrollbar = bar;
            loop.content = Child("content", view).AddComponent<RectTransform>();
            loop.content.gameObject.AddComponent<GridLayoutGroup>().cellSize = new Vector2(400, 100);
            var slider = view.AddComponent<SliderControl>();
            // One frame lets the layout and slider set up before the swipes.
            EngineHost.RunFrame();

            Drag(slider, 500, 0);
            EngineHost.RunFrame();
            Assert.Equal(1, slider.GetIndex());
            // Index 1 of 3 maps to a scrollbar value of 1 / (3 - 1) = 0.5; one frame in, the bar
            // is still easing there.
            Assert.InRange(bar.value, 0.01f, 0.49f);
            Assert.True(EngineHost.RunUntil(() => bar.value == 0.5f, 120));

            Drag(slider, 500, 0);
            Drag(slider, 500, 0);
            // Further left swipes stop at the last index, 2.
            Assert.Equal(2, slider.GetIndex());
            Drag(slider, 450, 500, 30);
            Assert.Equal(1, slider.GetIndex());
            Drag(slider, 450, 500, 5);
            // A 50 px right drag steps back when its end speed is 30 but not when it is 5.
            Assert.Equal(1, slider.GetIndex());
            Assert.True(EngineHost.RunUntil(() => bar.value == 0.5f, 120));
            Object.DestroyImmediate(view);
        }

        [Fact]
        public void UnselectableDropsItsSelectionNextFrameUnlessItMoved()
        {
            var system = new GameObject("events").AddComponent<EventSystem>();
            var button = new GameObject("button");
            button.AddComponent<Unselectable>();
            var other = new GameObject("other");

            system.SetSelectedGameObject(button);
            Assert.Same(button, system.currentSelectedGameObject);
            EngineHost.RunFrame();
            // A selection left in place is dropped on the next frame.
            Assert.Null(system.currentSelectedGameObject);

            system.SetSelectedGameObject(button);
            system.SetSelectedGameObject(other);
            EngineHost.RunFrame();
            // If the selection moved on before that frame, the new selection stays.
            Assert.Same(other, system.currentSelectedGameObject);
            Object.DestroyImmediate(system.gameObject);
            Object.DestroyImmediate(button);
            Object.DestroyImmediate(other);
        }

        [Fact]
        public void PointerClickForwarderRelaysAClickToItsTarget()
        {
            var forwarder = new GameObject("forwarder").AddComponent<PointerClickForwarder>();
            // Adding the forwarder also brings a RaycastBlocker.
            Assert.NotNull(forwarder.GetComponent<RaycastBlocker>());
            var click = new PointerEventData(null);
            // With no target the click is simply ignored.
            forwarder.OnPointerClick(click);

            var target = new ClickTarget();
            forwarder.Target = target;
            forwarder.OnPointerClick(click);
            Assert.Same(click, target.Last);
            Object.DestroyImmediate(forwarder.gameObject);
        }

        [Fact]
        public void NumberScrollCountsOnTheTextOnceAFrameAndJumpsToTheEndWhenDisabled()
        {
            var text = new GameObject("score").AddComponent<TMP_Text>();
            var writes = 0;
            var tween = text.DONumberScroll(n => { writes++; return n.ToString("0"); }, 0, 60, 0.5f);
            EngineHost.RunFrames(10);
            // From 0 to 60 over 0.5 s, 9 per-frame writes of 1/60 s give 60 × 0.15 / 0.5 = 18.
            Assert.Equal((9, "18", true), (writes, text.text, tween.IsPlaying()));
            EngineHost.RunFrames(25);
            Assert.Equal(("60", false), (text.text, tween.IsPlaying()));

            var killed = text.DONumberScroll(null, 0, 10, 1f);
            var second = text.DONumberScroll(null, 100, 200, 1f);
            // A new scroll on the same text kills the running one, and only one effect component
            // remains.
            Assert.False(killed.IsPlaying());
            EngineHost.RunFrames(3);
            var effect = text.GetComponents<TMPNumberScrollEffect>().Single();
            Assert.NotEqual("200", text.text);
            effect.enabled = false;
            // Disabling the effect jumps the text to the end value and stops the tween; a null
            // formatter is accepted.
            Assert.Equal(("200", false), (text.text, second.IsPlaying()));
            Object.DestroyImmediate(text.gameObject);
        }

        [Fact]
        public void AutoDecreaseFPSDropsAfterTimeoutAndRestoresOnATouch()
        {
            var fps = AutoDecreaseFPS.Instance;
            fps.Timeout = 1f;
            fps.TargetFPS = 60;
            EngineHost.RunFrames(30);
            Assert.Equal(60, Application.targetFrameRate);
            EngineHost.RunFrames(40);
            // Rates stay at 60 for about 0.5 s, then drop to 30 once the 1 s timeout has passed.
            Assert.Equal(30, Application.targetFrameRate);
            fps.LowFPS = 20;
            // Changing LowFPS while idle applies at once.
            Assert.Equal(20, Application.targetFrameRate);

            Input.touchCount = 1;
            EngineHost.RunFrame();
            Input.touchCount = 0;
            fps.LowFPS = 25;
            // A touch restores 60, and LowFPS changes after that no longer affect the rate.
            Assert.Equal(60, Application.targetFrameRate);
            Object.DestroyImmediate(fps);
            // Sets the rate back to -1, Unity's default, so other tests are not affected.
            Application.targetFrameRate = -1;
        }
    }
}
