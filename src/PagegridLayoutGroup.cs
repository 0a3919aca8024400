using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Layout class that puts it's children in a Grid.
/// </summary>
/// <remarks>
/// The layout component groups its child elements into a Grid.
/// </remarks>
[AddComponentMenu("Layout/PageGrid Layout Group", 999)]
public class PagegridLayoutGroup : LayoutGroup
{
    /// <summary>
    /// Which corner is the starting corner for the grid.
    /// </summary>
    public enum Corner
    {
        UpperLeft = 0,///<左上角为起始点
        UpperRight,///<右上角为起始点
        LowerLeft,///<左下角为起始点
        LowerRight///<右下角为起始点
    }

    /// <summary>
    /// Which axis cells should be laid out first.
    /// </summary>
    public enum Axis
    {
        Horizontal = 0,///<水平轴
        Vertical///<垂直方向
    }
    /// <summary>
    /// 布局约束
    /// </summary>
    public enum Constraint
    {
        /// <summary>其他约束 子物体的列数和行数是不受限制的</summary>
        Flexible = 0,
        /// <summary>一行的子物体的列数是固定的(必须大于等于一行的列数)</summary>
        FixedColumnCount,
        /// <summary>一列的子物体的行数是固定的(必须大于等于一列的行数) </summary>
        FixedRowCount
    }

    [SerializeField] protected Constraint m_Constraint = Constraint.Flexible;

    /// <summary>
    /// The constraint count for the layout. Must be greater than 0.
    /// - The number of columns when using FixedColumnCount
    /// - The number of rows when using FixedRowCount
    /// </summary>
    [SerializeField] protected int m_ConstraintCount = 2;

    #region 新增字段

    [SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;


    [SerializeField] protected Axis m_StartAxis = Axis.Horizontal;


    [SerializeField] protected Vector2 m_CellSize = new Vector2(100, 100);


    [SerializeField] protected Vector2 m_Spacing = Vector2.zero;

    #endregion
    
    #region 修改部分字段
    /// <summary>
    /// Number of children on each page. Must be at least 1, because child positions divide the
    /// index by it as an integer.
    /// </summary>
    [SerializeField] int m_perPageCount = 1;
    #endregion
    
    #region 新增字段

    [SerializeField] Vector2 m_pageOffset = Vector2.zero;

    #endregion
    
    #region 构造
    protected PagegridLayoutGroup()
    { }
    #endregion
    
    #region 属性
    #region 公有属性
    /// <summary>
    /// 子物体左上角的轴心点的枚举
    /// </summary>
    public Corner startCorner { get { return m_StartCorner; } set { SetProperty(ref m_StartCorner, value); } }

    /// <summary>
    ///枚举  沿着x轴还是y轴
    /// </summary>
    public Axis startAxis { get { return m_StartAxis; } set { SetProperty(ref m_StartAxis, value); } }

    /// <summary>
    /// 子物体的尺寸
    /// </summary>
    public Vector2 cellSize { get { return m_CellSize; } set { SetProperty(ref m_CellSize, value); } }

    /// <summary>
    /// 子物体在x轴和y轴上的间距
    /// </summary>
    public Vector2 spacing { get { return m_Spacing; } set { SetProperty(ref m_Spacing, value); } }

    /// <summary>
    ///储存布局的控制变量
    /// </summary>
    public Constraint constraint { get { return m_Constraint; } set { SetProperty(ref m_Constraint, value); } }

    /// <summary>
    /// Clamped to at least 1. In horizontal mode this is the number of columns on each page.
    /// </summary>
    public int constraintCount { get { return m_ConstraintCount; } set { SetProperty(ref m_ConstraintCount, Mathf.Max(1, value)); } }

    /// <summary>
    /// 每页容量
    /// </summary>
    public int perPageCount { get => m_perPageCount; set => SetProperty(ref m_perPageCount, value); }
    /// <summary>
    /// Extra gap added at each page boundary. Page n is shifted by n times this offset on both
    /// axes.
    /// </summary>
    public Vector2 pageOffset { get => m_pageOffset; set => SetProperty(ref m_pageOffset, value); }
    /// <summary>
    /// 页总数量
    /// </summary>
    #endregion

    public int TotalPage => Mathf.CeilToInt(rectChildren.Count / (perPageCount + 0.001f));
    #endregion
    #region 方法

    #region 隐藏方法
    // 计算水平轴上的"应该值"(preferred value),"最小值"(min value)，和"弹性"(flexible)属性的值
    // 自动调整子物体的尺寸
    public override void CalculateLayoutInputHorizontal()
    {
        base.CalculateLayoutInputHorizontal();
        int minColumns = 0;
        int preferredColumns = 0;
        switch (m_Constraint)
        {
            //以固定列数为例
            case Constraint.FixedColumnCount:
                // Width covers every page side by side, with constraintCount columns per page.
                // Example: 10 children, perPageCount 6 and constraintCount 3 give 2 pages and 6
                // columns.
                minColumns = preferredColumns = m_ConstraintCount * TotalPage;
                break;
            //以固定行数为例 minColumns和preferredColumns都等于m_ConstraintCount * TotalPage
            case Constraint.FixedRowCount:
                minColumns = preferredColumns = m_ConstraintCount * TotalPage;
                break;
            default:
                minColumns = 1;
                preferredColumns = Mathf.CeilToInt(Mathf.Sqrt(rectChildren.Count));
                break;
        }
        // Example: padding 0, cell 100, spacing 10, 6 columns, 2 pages and pageOffset.x 50 give
        // 6*110 - 10 + 50 = 700. Min and preferred width differ only in the flexible case.
        SetLayoutInputForAxis(
            padding.horizontal + (cellSize.x + spacing.x) * minColumns - spacing.x + TotalPage*pageOffset.x - pageOffset.x,
            padding.horizontal + (cellSize.x + spacing.x) * preferredColumns - spacing.x + (TotalPage - 1) * pageOffset.x,
            -1f, 0);
    }
    // 计算垂直方向的"应该值"(preferred value),"最小值"(min value)，和"弹性"(flexible)的值  
    // 自动调整子物体的尺寸 
    public override void CalculateLayoutInputVertical()
    {
        int minRows = 0;
        switch (m_Constraint)
        {
            case Constraint.FixedColumnCount:
                // The -0.001 stops an exact multiple from rounding up through float error. 10
                // children in 5 columns gives 2 rows, and 8 gives ceil(1.599) = 2. Along the
                // horizontal axis the pages stand side by side, so only one page's rows count.
                minRows = Mathf.CeilToInt((startAxis == Axis.Horizontal ? Mathf.Min(rectChildren.Count, perPageCount) : rectChildren.Count) / (float)m_ConstraintCount-0.001f);
                break;
            case Constraint.FixedRowCount:
                minRows = m_ConstraintCount;
                break;
            default:
                {
                    float width = rectTransform.rect.size.x;
                    int cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                    minRows = Mathf.CeilToInt(rectChildren.Count / (float)cellCountX);
                    break;
                }
        }
        // Min and preferred height are the same value, so the group asks for exactly this height.
        // Each page beyond the first adds pageOffset.y.
        float minSpace = padding.vertical + (cellSize.y + spacing.y) * minRows - spacing.y + (TotalPage - 1) * pageOffset.y;
        SetLayoutInputForAxis(minSpace, minSpace, -1f, 1);
    }
    public override void SetLayoutHorizontal()
    {
        SetCellsAlongAxis(0);
    }
    public override void SetLayoutVertical()
    {
        SetCellsAlongAxis(1);
    }
    void SetCellsAlongAxis(int axis)
    {
        // The horizontal pass only fixes anchors and sizes. The layout system calls
        // SetLayoutVertical after SetLayoutHorizontal, so both coordinates are placed in that
        // later pass.
        if (axis == 0)
        {
            //水平方向
            // Only set the sizes when horizontal axis is specified.
            for (int i = 0; i < rectChildren.Count; i++)
            {
                RectTransform rect = rectChildren[i];
                // Marks these properties as driven by this group, so they cannot be edited by hand
                // while it controls them. Anchors are pinned to the top-left corner (Vector2.up)
                // because SetChildAlongAxis measures offsets from the top-left.
                m_Tracker.Add(this, rect,
                        DrivenTransformProperties.Anchors |
                        DrivenTransformProperties.AnchoredPosition |
                        DrivenTransformProperties.SizeDelta);
                //m_Tracker.Add 用于指定要变化的物体的哪些属性（跟踪对象属性变化） 
                rect.anchorMin = Vector2.up;
                //定位子物体的基准点 是左上角
                rect.anchorMax = Vector2.up;
                rect.sizeDelta = cellSize;
                //固定子物体的单元格尺寸
            }

            return;
        }
        // Precomputed to avoid repetitive computation later.
        //预计算directive的水平和垂直方向的尺寸
        float width = rectTransform.rect.size.x;//组件矩形容器的宽
        float height = rectTransform.rect.size.y;//组件矩形容器的高

        int cellCountX = 1;
        int cellCountY = 1;

        if (m_Constraint == Constraint.FixedColumnCount)
        {
            //固定列数
            //一行的列数
            cellCountX = m_ConstraintCount;//转为cellCountX 

            //接下来我们需要求出cellCountY


            //因为cellCountX确定了；每行的列数也确定了。
            //  而子物体的总数确定了；
            //而每行最多能放下子物体的数量 = cellCountX*cellCountY
            //子物体的总数  / （cellCountX*cellCountY）则为需要的行数


            // rectChildren.Count / cellCountX 是需要的行数（因为不能水平不能被占满）
            //例如需要8个子物体， 每行为5列， 那么需要8/5 向上取整为 2 行

            // Along the horizontal axis the pages stand side by side, so the rows are one page's.
            cellCountY = Mathf.CeilToInt((startAxis == Axis.Horizontal ? Mathf.Min(rectChildren.Count, perPageCount) : rectChildren.Count) / (float)cellCountX - 0.001f);
        }
        else if (m_Constraint == Constraint.FixedRowCount)
        {
            //固定行数
            //一列的子物体数量 为 m_ConstraintCount
            cellCountY = m_ConstraintCount;

            //Count / cellCountY 可推出需要的列数。
            // 先强制类型转化让int 变成float变为浮点型
            // 此时除号后获得浮点型的除后商 
            // 使用Mathf.CeilToInt 向上取整
            cellCountX = Mathf.CeilToInt(rectChildren.Count / (float)cellCountY - 0.001f);
        }
        else
        {
            //没有任何的限制 即这行有多少个子物体都可以
            //水平想放几个子物体都是可以的话 
            if (cellSize.x + spacing.x <= 0)
            {
                //如果子物体宽度小于零 
                cellCountX = int.MaxValue;
                //列数设为int最大值
            }
            else
            {
                //这段代码假设子物体没有溢出 
                cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));

                //求出列数
                //width - padding.horizontal + spacing.x是rect扣除padding.horizontal
                //再减去 最后一行边缘（超出一行宽度）的间隙spacing.x
    
                //width - padding.horizontal + spacing.x + 0.001f 约等于（width - padding.horizontal）
                //等于扣除掉padding.horizontal后 一行中子物体的宽的总和      
                
                //那么（width - padding.horizontal + spacing.x + 0.001f）/（cellSize.x+spacing.x ）则可以
                //得到这一行中能摆放的子物体的列数cellCountX = 子物体的总宽度和总水平间距/
                //子物体的宽度和水平间距之和                    
            }

            if (cellSize.y + spacing.y <= 0)
            {
                //与上面无区别，垂直方向
                cellCountY = int.MaxValue;

                //与上面无区别，垂直方向
            }
            else
            {
                //与上面无区别，垂直方向                
                cellCountY = Mathf.Max(1, Mathf.FloorToInt((height - padding.vertical + spacing.y + 0.001f) / (cellSize.y + spacing.y)));

                //与上面无区别，垂直方向
            }
        }
        //分析子物体的轴心点的类型
        //对2取模（Corner的枚举类型取值范围为0、1、2、3）
        //左上和左下都为0
        int cornerX = (int)startCorner % 2;
        //除以2向下取整
        //左上和右上都为0
        int cornerY = (int)startCorner / 2;
        
        int cellsPerPage;
        int requiredCellCountX;
        int requiredCellCountY;
        // These counts only size the block used for alignment (requiredSpace). Child positions
        // below come from perPageCount and constraintCount instead.
        if (startAxis == Axis.Horizontal)
        {
            cellsPerPage = cellCountX;
            // Clamped to the child count, so a nearly empty grid is aligned by the cells it uses,
            // not by the whole rect.
            requiredCellCountX = Mathf.Clamp(cellCountX, 1, rectChildren.Count);
            requiredCellCountY = Mathf.Clamp(cellCountY, 1,
                Mathf.CeilToInt(rectChildren.Count / (float) cellsPerPage));
        }
        else
        {
            cellsPerPage = cellCountY;
            requiredCellCountY = Mathf.Clamp(cellCountY, 1, rectChildren.Count);
            requiredCellCountX = Mathf.Clamp(cellCountX, 1,
                Mathf.CeilToInt(rectChildren.Count / (float) cellsPerPage));
        }
        
        // Example: 3 columns of 100 with spacing 10 need 3*100 + 2*10 = 320.
        Vector2 requiredSpace = new Vector2(
            requiredCellCountX * cellSize.x + (requiredCellCountX - 1) * spacing.x,
            requiredCellCountY * cellSize.y + (requiredCellCountY - 1) * spacing.y
        );
        // GetStartOffset places this block inside the padded rect according to childAlignment.
        Vector2 startOffset = new Vector2(
            GetStartOffset(0, requiredSpace.x),
            GetStartOffset(1, requiredSpace.y)
        );


        //遍历RectChild的数量次数 设置子物体的位置和尺寸
        for (int i = 0; i < rectChildren.Count; i++)
        {
            int positionX;
            int positionY;
            
            // Integer division, so perPageCount 0 throws DivideByZeroException.
            int page = i / perPageCount;
            //判断开始的方向  是否是x轴
            if (startAxis == Axis.Horizontal)
            {
                // Each page takes constraintCount columns, placed after the previous page's
                // columns. Example: perPageCount 6, constraintCount 3, i = 7 gives page 1, column
                // 1 + 3 = 4, row 1 / 3 = 0.
                positionX = i % perPageCount % constraintCount + page * constraintCount;
                positionY = i % perPageCount / constraintCount;
            }
            else
            {
                // This axis fills columns of cellCountY and does not use perPageCount here.
                // pageOffset is still applied per page below.
                positionX = i / cellCountY;
                positionY = i % cellCountY;
            }

            // Right-side corners mirror the column index within requiredCellCountX. cornerX is 1
            // for UpperRight and LowerRight. Along the horizontal axis the mirror is within the
            // child's own page, so later pages stay to the right.
            if (cornerX == 1)
            {
                //左上和左下为0 右上和右下为1
                positionX = requiredCellCountX - 1 - positionX + (startAxis == Axis.Horizontal ? 2 * page * constraintCount : 0);
            }

            // Lower corners mirror the row index within requiredCellCountY in the same way.
            if (cornerY == 1)
            {
                positionY = requiredCellCountY - 1 - positionY;
            }

            //要设置的子物体 横轴方向（0） 子物体的排列位置（x,positionX）子物体的尺寸（cellSize.x）
            SetChildAlongAxis(rectChildren[i], 0, startOffset.x + (cellSize[0] + spacing[0]) * positionX + pageOffset.x * page,
                cellSize[0]);
            //要设置的子物体 垂直轴方向（1）子物体的排列位置（y,positionY）子物体的尺寸（cellSize.y）
            SetChildAlongAxis(rectChildren[i], 1, startOffset.y + (cellSize[1] + spacing[1]) * positionY + pageOffset.y * page,
                cellSize[1]);

            //传递清单：需要修改大小的子物体，轴(0)，子物体的位置，子物体的大小
            //修改子物体的基准点到子物体的rect的左上角的距离和子物体的大小
        }

    }
    #endregion

    #endregion
}
