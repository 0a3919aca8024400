/*
 * Sets sorting orders as offsets from the nearest parent canvas that has no UIDepth of its own. A
 * Canvas on this object, added if missing, overrides sorting at parent order + UIOrder, and
 * renderers beneath it get parent order + RenderOrder. Update reapplies this when an offset, the
 * parent transform or the parent canvas order changes, and retries while no parent canvas is
 * found.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDepth : MonoBehaviour
{
    public int RenderOrder;
    public int UIOrder;

    Transform mParent;

    int mUIOrder;

    int mRenderOrder;

    Canvas mParentCanvas;

    bool mIsDirty = true;

    int mParentCanvasSorting = -1;

    /// <summary>
    /// GetComponentsInParent includes this object, which is skipped, and canvases with their own
    /// UIDepth are skipped too. So a nested UIDepth counts its offsets from the same plain canvas
    /// as the outer one.
    /// </summary>
    static Canvas getParentCanvas(GameObject obj)
    {
        foreach (var c in obj.GetComponentsInParent<Canvas>())
        {
            if (c.gameObject == obj)
            {
                continue;
            }

            if (c.GetComponent<UIDepth>() != null)
            {
                continue;
            }

            return c;
        }

        return null;
    }

    void modify()
    {
        mParent = transform.parent;

        mParentCanvas = getParentCanvas(gameObject);

        if (mParentCanvas == null)
        {
            return;
        }

        // Includes inactive renderers, so ones enabled later already have the order. Renderers
        // under a nested UIDepth keep the order that one gives them.
        foreach (var r in GetComponentsInChildren<Renderer>(true))
        {
            // Index 0 is the nearest UIDepth at or above the renderer.
            if (r.gameObject.GetComponentsInParent<UIDepth>(true)[0] != this)
            {
                continue;
            }

            r.sortingOrder = mParentCanvas.sortingOrder + RenderOrder;
        }

        var canvas = GetComponent<Canvas>();
        if (!canvas)
        {
            canvas = gameObject.AddComponent<Canvas>();
        }

        canvas.overrideSorting = true;
        // With a parent canvas at order 10 and UIOrder 5, this canvas sorts at 15.
        canvas.sortingOrder = mParentCanvas.sortingOrder + UIOrder;
        mParentCanvasSorting = mParentCanvas.sortingOrder;
        mIsDirty = false;
    }

    void OnDisable()
    {
        mParent = null;
    }

    void OnEnable()
    {
        modify();
    }

    void Update()
    {
        // Retries every frame until a plain parent canvas is found, for example after the object
        // is moved under one.
        if (mParentCanvas == null)
        {
            mUIOrder = UIOrder;
            mRenderOrder = RenderOrder;
            mIsDirty = true;
            modify();
            return;
        }

        if (
            mUIOrder != UIOrder ||
            mRenderOrder != RenderOrder ||
            mParent != transform.parent ||
            mParentCanvas.sortingOrder != mParentCanvasSorting
        )
        {
            mUIOrder = UIOrder;
            mRenderOrder = RenderOrder;
            mIsDirty = true;
        }

        if (mIsDirty)
        {
            modify();
        }
    }
}
