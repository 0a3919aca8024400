// Stand-in for the TextMeshPro text component (TMPro.TMP_Text) and the types its members name.
// Plain, no text rendering: the text and the settings are stored, SetText formats what it is given,
// GetParsedText drops rich-text tags, and the measured sizes are zero.
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace TMPro
{
    public enum TextAlignmentOptions
    {
    }

    [System.Flags]
    public enum FontStyles
    {
        Bold = 1,
    }

    public enum TextOverflowModes
    {
    }

    public enum TextureMappingOptions
    {
    }

    public enum TextRenderFlags
    {
        Render = 1,
    }

    public enum VertexSortingOrder
    {
    }

    [System.Flags]
    public enum TMP_VertexDataUpdateFlags
    {
    }

    public partial struct VertexGradient
    {
    }

    public partial class TMP_FontAsset : ScriptableObject
    {
    }

    public partial class TMP_SpriteAsset : ScriptableObject
    {
    }

    public partial class TMP_ColorGradient : ScriptableObject
    {
    }

    public partial class TMP_TextInfo
    {
    }

    [RequireComponent(typeof(RectTransform))]
    public partial class TMP_Text : MonoBehaviour
    {
        private readonly TMP_TextInfo mTextInfo = new TMP_TextInfo();
        private Mesh mMesh;

        public string text { get; set; }
        public bool isRightToLeftText { get; set; }
        public TMP_FontAsset font { get; set; }
        public Material fontSharedMaterial { get; set; }
        public Material[] fontSharedMaterials { get; set; }
        public Material fontMaterial { get; set; }
        public Material[] fontMaterials { get; set; }
        public Color color { get; set; } = Color.white;
        public bool enableVertexGradient { get; set; }
        public VertexGradient colorGradient { get; set; }
        public TMP_ColorGradient colorGradientPreset { get; set; }
        public TMP_SpriteAsset spriteAsset { get; set; }
        public bool tintAllSprites { get; set; }
        public bool overrideColorTags { get; set; }
        public Color32 faceColor { get; set; } = new Color32(255, 255, 255, 255);
        public Color32 outlineColor { get; set; } = new Color32(0, 0, 0, 255);
        public float outlineWidth { get; set; }
        public float fontSize { get; set; }
        public float fontScale { get { return 1f; } }
        public int fontWeight { get; set; } = 400;
        public float pixelsPerUnit { get { return 1f; } }
        public bool enableAutoSizing { get; set; }
        public float fontSizeMin { get; set; }
        public float fontSizeMax { get; set; }
        public FontStyles fontStyle { get; set; }
        public bool isUsingBold { get { return (fontStyle & FontStyles.Bold) != 0; } }
        public TextAlignmentOptions alignment { get; set; }
        public float characterSpacing { get; set; }
        public float wordSpacing { get; set; }
        public float lineSpacing { get; set; }
        public float lineSpacingAdjustment { get; set; }
        public float paragraphSpacing { get; set; }
        public float characterWidthAdjustment { get; set; }
        public bool enableWordWrapping { get; set; } = true;
        public float wordWrappingRatios { get; set; }
        public TextOverflowModes overflowMode { get; set; }
        /// <summary>
        /// Always false here (and firstOverflowCharacterIndex is always -1), because nothing is
        /// laid out; in TextMeshPro it reports text that does not fit the rect.
        /// </summary>
        public bool isTextOverflowing { get { return false; } }
        public int firstOverflowCharacterIndex { get { return -1; } }
        public TMP_Text linkedTextComponent { get; set; }
        public bool isLinkedTextComponent { get; set; }
        public bool isTextTruncated { get { return false; } }
        public bool enableKerning { get; set; } = true;
        public bool extraPadding { get; set; }
        public bool richText { get; set; } = true;
        public bool parseCtrlCharacters { get; set; } = true;
        public bool isOverlay { get; set; }
        public bool isOrthographic { get; set; }
        public bool enableCulling { get; set; }
        public bool ignoreRectMaskCulling { get; set; }
        public bool ignoreVisibility { get; set; }
        public TextureMappingOptions horizontalMapping { get; set; }
        public TextureMappingOptions verticalMapping { get; set; }
        public float mappingUvLineOffset { get; set; }
        public TextRenderFlags renderMode { get; set; } = TextRenderFlags.Render;
        public VertexSortingOrder geometrySortingOrder { get; set; }
        public int firstVisibleCharacter { get; set; }
        public int maxVisibleCharacters { get; set; } = int.MaxValue;
        public int maxVisibleWords { get; set; } = int.MaxValue;
        public int maxVisibleLines { get; set; } = int.MaxValue;
        public bool useMaxVisibleDescender { get; set; } = true;
        public int pageToDisplay { get; set; } = 1;
        public Vector4 margin { get; set; }
        public TMP_TextInfo textInfo { get { return mTextInfo; } }
        public bool havePropertiesChanged { get; set; }
        public bool isUsingLegacyAnimationComponent { get; set; }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public bool autoSizeTextContainer { get; set; }
        public Mesh mesh { get { return mMesh ?? (mMesh = new Mesh()); } }
        public bool isVolumetricText { get; set; }
        public Bounds bounds { get { return new Bounds(); } }
        public Bounds textBounds { get { return new Bounds(); } }
        public float flexibleHeight { get { return -1f; } }
        public float flexibleWidth { get { return -1f; } }
        public float minWidth { get { return 0f; } }
        public float minHeight { get { return 0f; } }
        public float maxWidth { get { return 0f; } }
        public float maxHeight { get { return 0f; } }
        public float preferredWidth { get { return 0f; } }
        public float preferredHeight { get { return 0f; } }
        public float renderedWidth { get { return 0f; } }
        public float renderedHeight { get { return 0f; } }
        public int layoutPriority { get { return 0; } }

        public float alpha
        {
            get { return color.a; }
            set { color = new Color(color.r, color.g, color.b, value); }
        }

        /// <summary>
        /// These mesh and vertex calls do nothing here; in TextMeshPro, ForceMeshUpdate regenerates
        /// the mesh and textInfo at once.
        /// </summary>
        public void ForceMeshUpdate(bool ignoreActiveState = false) { }
        public void UpdateGeometry(Mesh mesh, int index) { }
        public void UpdateVertexData() { }
        public void UpdateVertexData(TMP_VertexDataUpdateFlags flags) { }
        public void SetVertices(Vector3[] vertices) { }
        public void UpdateMeshPadding() { }
        /// <summary>
        /// Both cross-fades do nothing here; Unity's Graphic tweens the rendered color or alpha
        /// over the duration.
        /// </summary>
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { }
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
        public void ClearMesh() { }
        public void ClearMesh(bool updateMesh) { }

        public void SetText(string sourceText, bool syncTextInputBox = true)
        {
            text = sourceText;
        }

        public void SetText(StringBuilder sourceText)
        {
            text = sourceText.ToString();
        }

        /// <summary>
        /// These overloads use .NET composite formatting, so in {0:2} the 2 is read as a .NET
        /// custom format, whereas TextMeshPro reads it as two decimal places.
        /// </summary>
        public void SetText(string sourceText, float arg0) { SetText(sourceText, new object[] { arg0 }); }
        public void SetText(string sourceText, float arg0, float arg1) { SetText(sourceText, new object[] { arg0, arg1 }); }
        public void SetText(string sourceText, float arg0, float arg1, float arg2) { SetText(sourceText, new object[] { arg0, arg1, arg2 }); }

        private void SetText(string format, object[] args)
        {
            text = string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public void SetCharArray(char[] sourceText)
        {
            text = new string(sourceText);
        }

        public void SetCharArray(char[] sourceText, int start, int length)
        {
            text = new string(sourceText, start, length);
        }

        public void SetCharArray(int[] sourceText, int start, int length)
        {
            text = string.Concat(sourceText.Skip(start).Take(length).Select(char.ConvertFromUtf32));
        }

        public Vector2 GetPreferredValues() { return Vector2.zero; }
        public Vector2 GetPreferredValues(float width, float height) { return Vector2.zero; }
        public Vector2 GetPreferredValues(string text) { return Vector2.zero; }
        public Vector2 GetPreferredValues(string text, float width, float height) { return Vector2.zero; }
        public Vector2 GetRenderedValues() { return Vector2.zero; }
        public Vector2 GetRenderedValues(bool onlyVisibleCharacters) { return Vector2.zero; }

        /// <summary>
        /// Only stores the text and returns textInfo, which nothing here fills; TextMeshPro parses
        /// the text and fills textInfo with character data.
        /// </summary>
        public TMP_TextInfo GetTextInfo(string text)
        {
            this.text = text;
            return mTextInfo;
        }

        /// <summary>The text without its rich-text tags (when richText is on).</summary>
        public string GetParsedText()
        {
            // Removes every span from < to the next >, even tags TextMeshPro does not recognize
            // and would leave as visible text.
            return richText && text != null ? Regex.Replace(text, "<[^>]*>", string.Empty) : text;
        }
    }
}
