using Blaze.Framework;
using Blaze.Framework.Logging;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Place this script on the scroll-rect object that will represent the container holding the children.
/// Have it also specify the object that will be used as "the center". This will have default values for the
/// swipe time and the curve to use for animating such swipe. Changed accordingly to what's needed. 
///
/// Avoid any Layout group objects on the entries, since the layout itself will specify where things are. 
///
/// If set to run continuously (not animated) this could be used for parallax. Extending classes could also
/// then change the curve via code to do bounces, or specify a "strength" of swiping could be computed so that
/// we could center on the closest possible child based on the "flick" of the swipe.
/// </summary>
public class CenterOnChild : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    private static readonly Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof (CenterOnChild));

    /// <summary>
    /// 速度曲线
    /// </summary>
    public AnimationCurve Curve;

    public float Duration = 0.5f;

    /// <summary>
    /// 开始拖拽时的鼠标位置
    /// </summary>
    private Vector2 mBeginDragPos;

    /// <summary>
    /// 要中心化的区域，必须是ScrollRect的子元素
    /// </summary>
    private RectTransform mContainer;

    /// <summary>
    /// 当Content存在多个GridLayoutGroup时需要手动改变值
    /// </summary>
    private GridLayoutGroup mGrid;

    private bool mIsTweening;

    /// <summary>
    /// 开始动画时的位置
    /// </summary>
    private Vector2 mTweenBeginPos;

    /// <summary>
    /// 开始动画的时间
    /// </summary>
    private float mTweenBeginTime;

    /// <summary>
    /// 结束动画的位置
    /// </summary>
    private Vector2 mTweenEndPos;

    private float mTweenProgress;

    public float Threshold = 35f;
    private ScrollRect mScrollRect;
    private LoopScrollRect mLoopScroll;
    public void OnBeginDrag(PointerEventData eventData)
    {
        mBeginDragPos = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        mIsTweening = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        mIsTweening = true;
        mTweenProgress = 0f;
        mTweenBeginPos = mContainer.anchoredPosition;
        mTweenBeginTime = Time.time;

        //判断拖放的方向，从而动态计算末端位置
        var deltaPos = eventData.position - mBeginDragPos;
        var offset = new Vector2();
        if (Mathf.Abs(deltaPos.x) > Threshold)
        {
            offset.x = 0.5f*mGrid.cellSize.x*Mathf.Sign(deltaPos.x)*(Horizontal ? 1 : 0);
        }
        if (Mathf.Abs(deltaPos.y) > Threshold)
        {
            offset.y = 0.5f*mGrid.cellSize.y*Mathf.Sign(deltaPos.y)*(Vertical ? 1 : 0);
        }

        mTweenEndPos = getClosestPos(mContainer.anchoredPosition + offset);
    }

    private void Awake()
    {
        mScrollRect = GetComponent<ScrollRect>();
        mLoopScroll = GetComponent<LoopScrollRect>();
        if (mScrollRect != null)
        {
            mContainer = mScrollRect.content;
            mGrid = mContainer.GetComponent<GridLayoutGroup>();
            mScrollRect.movementType = ScrollRect.MovementType.Unrestricted;
        }
        else if (mLoopScroll != null)
        {
            mContainer = mLoopScroll.content;
            mGrid = mContainer.GetComponent<GridLayoutGroup>();
            mLoopScroll.movementType = LoopScrollRect.MovementType.Unrestricted;
        }
        else
        {
            mLogger.Error("[CenterOnChild]No ScrollRect");
            return;
        }
    }

    // 自动计算最近的一个位置
    private Vector2 getClosestPos(Vector2 currentPos)
    {
        var pos = new Vector2();
        float closestX = float.PositiveInfinity, closestY = float.PositiveInfinity;

        //我就不优化了。假设现有6个孩子，目标应该是找出距离当前位置最近的6个位置。
        for (var i = 0; i < mContainer.childCount; i++)
        {
            // 确保孩子的锚点在左上角，即(0, 1)
            var nearPos = new Vector2();
            nearPos.x = -i*(mGrid.cellSize.x + mGrid.spacing.x);
            nearPos.y = i*(mGrid.cellSize.y + mGrid.spacing.y);

            var dx = Mathf.Abs(nearPos.x - currentPos.x);
            var dy = Mathf.Abs(nearPos.y - currentPos.y);

            if (dx < closestX)
            {
                closestX = dx;
                pos.x = nearPos.x;
            }

            if (dy < closestY)
            {
                closestY = dy;
                pos.y = nearPos.y;
            }
        }

        return pos;
    }

    // Use this for initialization
    private void Start()
    {
    }

	private Vector2 Velocity
	{
		set
		{
			if (mScrollRect != null)
			{
				mScrollRect.velocity = value;
			}

			if (mLoopScroll != null)
			{
				mLoopScroll.velocity = value;
			}
		}
	}

	private bool Horizontal
	{
		get
		{
			if (mScrollRect != null)
			{
				return mScrollRect.horizontal;
			}

			return mLoopScroll.horizontal;
		}
	}

	private bool Vertical
	{
		get
		{
			if (mScrollRect != null)
			{
				return mScrollRect.vertical;
			}

			return mLoopScroll.vertical;
		}
	}
    // Update is called once per frame
    private void Update()
    {
        if (!mIsTweening)
        {
            return;
        }

        if (Duration <= 0)
        {
            mTweenProgress = 1;
        }
        else
        {
            mTweenProgress = Mathf.Clamp01((Time.time - mTweenBeginTime)/Duration);
        }
        mContainer.anchoredPosition = Vector2.Lerp(mTweenBeginPos, mTweenEndPos, Curve.Evaluate(mTweenProgress));

        if (mTweenProgress >= 1)
        {
            mIsTweening = false;
            Velocity = Vector2.zero;
        }
    }
}
