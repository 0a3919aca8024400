/*
 * Makes a horizontal scroll view snap to whole items after a drag. At drag end it moves one item
 * left or right if either the total drag distance or the last frame's pointer delta is large
 * enough. It then sets a scrollbar target of index times step size, and Update eases the scrollbar
 * toward it with SmoothDamp. Dragging again stops the easing, so it does not fight the user's
 * drag.
 */
using Blaze.Framework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Fenralia.Hall.UI
{
    public class SliderControl : MonoBehaviour,IBeginDragHandler,IEndDragHandler,IDragHandler
    {
        private static readonly Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof(SliderControl));
        private LoopScrollRect m_ScrollRect;
        private Scrollbar m_Scrollbar;
        private float m_TargetValue;
        private bool m_NeedMove;
        private float m_MoveSpeed;
        private float m_StepSize;
        private int m_Index;
        /// <summary>
        /// Minimum drag in pixels to change item: the cell width divided by moveDistance. A
        /// 400-wide cell with moveDistance 4 needs 100 pixels.
        /// </summary>
        private float distanceThreshold;
        public float moveSpeed = 1.0f;
        public float smotthTime = 0.1f;
        /// <summary>
        /// Compared with the x pointer delta of the final drag frame, in pixels.
        /// </summary>
        public float speedThreshold = 20;
        private Vector2 m_BeginDragPos;
        public float moveDistance = 4;//需要移动的距离
        public void OnBeginDrag(PointerEventData eventData)
        {
            m_BeginDragPos = eventData.position;
            UpdateStepSize();
        }

        public void OnDrag(PointerEventData eventData)
        {
            m_NeedMove = false;
        }

        public void OnEndDrag(PointerEventData eventData)
        {                                    //终点-起点
            var difference = eventData.position - m_BeginDragPos;
            var dragSpeed = eventData.delta;
            //移动的距离大于阈值或者速度大于阈值
            if (Mathf.Abs(difference.x) >= distanceThreshold || Mathf.Abs(dragSpeed.x) >= speedThreshold)
            {                                         //往右拖动索引减1 往左拖动索引加1
                // Mathf.Sign returns 1 for zero, so a fast flick with no net x movement advances
                // to the next index.
                m_Index += (Mathf.Sign(difference.x) > 0 ? -1 : 1);
                //索引小于零则索引为零
                if (m_Index < 0)
                    m_Index = 0;
               
                if (m_Index > m_ScrollRect.totalCount - 1)
                    m_Index = Mathf.Max(0, m_ScrollRect.totalCount - 1);
               
            }
            // Clearing the SmoothDamp velocity makes each snap start from rest.
            m_MoveSpeed = 0;
            m_NeedMove = true;                                    // 步长*序号--目标值         
            m_TargetValue = m_Index * m_StepSize;
        }
        private void Awake()
        {
            //获取滚动视图组件
            m_ScrollRect = GetComponent<LoopScrollRect>();
            //获取水平滚动条
            m_Scrollbar = m_ScrollRect.horizontalScrollbar;

            if (m_ScrollRect == null || m_Scrollbar == null)
            {
                mLogger.Error("[CenterOnChild]No ScrollRect");
                return;
            }
        }

        private void Start() {
            //算出组件的一个单元格的阈值
            distanceThreshold = m_ScrollRect
                .content  
                .GetComponent<GridLayoutGroup>().cellSize.x / moveDistance;  //单行每个格子的宽度/需要的距离
        }
        private void Update()
        {
            if (!CheckAvail())
                return;
            //如果需要移动
            if (m_NeedMove)
            {
                //浮点数精度问题
                if (Mathf.Abs(m_Scrollbar.value - m_TargetValue) < 0.001f)
                {
                    m_Scrollbar.value = m_TargetValue;
                    m_NeedMove = false;
                    return;
                }

                m_Scrollbar.value =
                    Mathf.SmoothDamp(m_Scrollbar.value, m_TargetValue, ref m_MoveSpeed, smotthTime);
            }
        }

        public int GetIndex() {
            return m_Index;
        }
        /// <summary>
        /// Jumps the scrollbar straight to the index, with no easing and no clamping to the item
        /// count.
        /// </summary>
        public void SetIndex(int index) {
            m_Index = index;
            m_TargetValue = m_Index * m_StepSize;
            m_Scrollbar.value = m_TargetValue;
        }


        /// <summary>
        /// With 5 items the step is 1/4 = 0.25, so index 3 maps to scrollbar value 0.75. It is
        /// recomputed at each drag start, which picks up changes in item count.
        /// </summary>
        void UpdateStepSize()
        {
            //小于两个则不用刷新
            if (!CheckAvail())
                return;
            m_StepSize = 1f / (m_ScrollRect.totalCount - 1);
        }

        /// <summary>
        /// With fewer than two items there is nothing to snap between, and the step 1/(count-1)
        /// would divide by zero.
        /// </summary>
        bool CheckAvail()
        {
            return m_ScrollRect.totalCount > 1;
        }
    }
}
