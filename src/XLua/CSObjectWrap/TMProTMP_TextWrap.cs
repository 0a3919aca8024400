/*
 * Lets Lua scripts running under xLua call, read and write members of TextMeshPro TMP_Text
 * components. __Register builds the lookup tables for the type: a method table, a getter table and
 * a setter table for instances, plus a class table whose one entry, New, only raises an error.
 * Each member callback asks ObjectTranslatorPool for the translator of the calling Lua state,
 * takes the component from stack slot 1 through Self, converts the further slots to C# values,
 * calls the component and pushes any result back. Overloaded methods pick a C# overload by
 * argument count and raw Lua type, testing fixed forms in order and raising an "invalid arguments"
 * error when none fits. C# exceptions are caught inside each callback and raised again as Lua
 * errors that carry the exception text.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class TMProTMP_TextWrap
    {
        /// <summary>
        /// Builds all the Lua-visible metadata for TMP_Text in one pass. BeginObjectRegister opens
        /// the instance tables, the RegisterFunc calls fill them, and EndObjectRegister closes
        /// them. BeginClassRegister, one RegisterFunc and EndClassRegister then do the same for the
        /// class table. Each RegisterFunc writes into tables that its Begin call left on the Lua
        /// stack, so it has to stay between that Begin call and the matching End call. A
        /// registration moved past EndObjectRegister would no longer reach the instance tables.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator belongs to this Lua state. Passing it to both the Begin and the End
            // calls means registration and the later callbacks, which look it up by the same state
            // pointer, work with the same translator.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TMPro.TMP_Text);
            // The 15, 84 and 61 passed here equal the numbers of METHOD_IDX, GETTER_IDX and
            // SETTER_IDX registrations that follow. They stay correct only if they are edited
            // together with those lists; for example, the 15 becomes 16 when a sixteenth method is
            // registered.
            Utils.BeginObjectRegister(type, L, translator, 0, 15, 84, 61, -1);

            // METHOD_IDX is the method table that BeginObjectRegister leaves on the stack. The
            // getter registrations use GETTER_IDX and the setter registrations SETTER_IDX, so these
            // three groups must not be reordered relative to those indices.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ForceMeshUpdate", _m_ForceMeshUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateGeometry", _m_UpdateGeometry);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateVertexData", _m_UpdateVertexData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetVertices", _m_SetVertices);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateMeshPadding", _m_UpdateMeshPadding);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CrossFadeColor", _m_CrossFadeColor);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CrossFadeAlpha", _m_CrossFadeAlpha);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetText", _m_SetText);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCharArray", _m_SetCharArray);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPreferredValues", _m_GetPreferredValues);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRenderedValues", _m_GetRenderedValues);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTextInfo", _m_GetTextInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearMesh", _m_ClearMesh);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetParsedText", _m_GetParsedText);
            // DONumberScroll is not a member of TMP_Text. Its callback hands the component to a
            // static tweening extension, yet Lua reaches it with the same colon syntax,
            // t:DONumberScroll(...), as the component methods above.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DONumberScroll", _m_DONumberScroll);

            // Getters go into the table at GETTER_IDX. Some getters have no matching setter, such as
            // fontScale, isUsingBold, pixelsPerUnit, isTextOverflowing, textInfo and the layout
            // sizes. Assigning those from Lua is therefore not routed to the component.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "text", _g_get_text);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isRightToLeftText", _g_get_isRightToLeftText);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "font", _g_get_font);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontSharedMaterial", _g_get_fontSharedMaterial);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontSharedMaterials", _g_get_fontSharedMaterials);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontMaterial", _g_get_fontMaterial);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontMaterials", _g_get_fontMaterials);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "color", _g_get_color);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "alpha", _g_get_alpha);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "enableVertexGradient", _g_get_enableVertexGradient);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "colorGradient", _g_get_colorGradient);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "colorGradientPreset", _g_get_colorGradientPreset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "spriteAsset", _g_get_spriteAsset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "tintAllSprites", _g_get_tintAllSprites);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "overrideColorTags", _g_get_overrideColorTags);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "faceColor", _g_get_faceColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "outlineColor", _g_get_outlineColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "outlineWidth", _g_get_outlineWidth);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontSize", _g_get_fontSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontScale", _g_get_fontScale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontWeight", _g_get_fontWeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pixelsPerUnit", _g_get_pixelsPerUnit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "enableAutoSizing", _g_get_enableAutoSizing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontSizeMin", _g_get_fontSizeMin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontSizeMax", _g_get_fontSizeMax);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fontStyle", _g_get_fontStyle);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isUsingBold", _g_get_isUsingBold);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "alignment", _g_get_alignment);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "characterSpacing", _g_get_characterSpacing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "wordSpacing", _g_get_wordSpacing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "lineSpacing", _g_get_lineSpacing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "lineSpacingAdjustment", _g_get_lineSpacingAdjustment);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "paragraphSpacing", _g_get_paragraphSpacing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "characterWidthAdjustment", _g_get_characterWidthAdjustment);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "enableWordWrapping", _g_get_enableWordWrapping);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "wordWrappingRatios", _g_get_wordWrappingRatios);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "overflowMode", _g_get_overflowMode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isTextOverflowing", _g_get_isTextOverflowing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "firstOverflowCharacterIndex", _g_get_firstOverflowCharacterIndex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "linkedTextComponent", _g_get_linkedTextComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isLinkedTextComponent", _g_get_isLinkedTextComponent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isTextTruncated", _g_get_isTextTruncated);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "enableKerning", _g_get_enableKerning);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "extraPadding", _g_get_extraPadding);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "richText", _g_get_richText);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "parseCtrlCharacters", _g_get_parseCtrlCharacters);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isOverlay", _g_get_isOverlay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isOrthographic", _g_get_isOrthographic);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "enableCulling", _g_get_enableCulling);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ignoreRectMaskCulling", _g_get_ignoreRectMaskCulling);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ignoreVisibility", _g_get_ignoreVisibility);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "horizontalMapping", _g_get_horizontalMapping);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "verticalMapping", _g_get_verticalMapping);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mappingUvLineOffset", _g_get_mappingUvLineOffset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "renderMode", _g_get_renderMode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "geometrySortingOrder", _g_get_geometrySortingOrder);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "firstVisibleCharacter", _g_get_firstVisibleCharacter);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxVisibleCharacters", _g_get_maxVisibleCharacters);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxVisibleWords", _g_get_maxVisibleWords);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxVisibleLines", _g_get_maxVisibleLines);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "useMaxVisibleDescender", _g_get_useMaxVisibleDescender);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pageToDisplay", _g_get_pageToDisplay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "margin", _g_get_margin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "textInfo", _g_get_textInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "havePropertiesChanged", _g_get_havePropertiesChanged);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isUsingLegacyAnimationComponent", _g_get_isUsingLegacyAnimationComponent);
            // transform and rectTransform push the Unity transform object that the component
            // property returns; this wrapper registers no setter for either.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "transform", _g_get_transform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "rectTransform", _g_get_rectTransform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "autoSizeTextContainer", _g_get_autoSizeTextContainer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mesh", _g_get_mesh);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isVolumetricText", _g_get_isVolumetricText);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bounds", _g_get_bounds);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "textBounds", _g_get_textBounds);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "flexibleHeight", _g_get_flexibleHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "flexibleWidth", _g_get_flexibleWidth);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "minWidth", _g_get_minWidth);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "minHeight", _g_get_minHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxWidth", _g_get_maxWidth);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxHeight", _g_get_maxHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "preferredWidth", _g_get_preferredWidth);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "preferredHeight", _g_get_preferredHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "renderedWidth", _g_get_renderedWidth);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "renderedHeight", _g_get_renderedHeight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "layoutPriority", _g_get_layoutPriority);

            // Setters go into the table at SETTER_IDX. Only properties listed here can be assigned from
            // Lua.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "text", _s_set_text);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isRightToLeftText", _s_set_isRightToLeftText);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "font", _s_set_font);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontSharedMaterial", _s_set_fontSharedMaterial);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontSharedMaterials", _s_set_fontSharedMaterials);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontMaterial", _s_set_fontMaterial);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontMaterials", _s_set_fontMaterials);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "color", _s_set_color);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "alpha", _s_set_alpha);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "enableVertexGradient", _s_set_enableVertexGradient);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "colorGradient", _s_set_colorGradient);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "colorGradientPreset", _s_set_colorGradientPreset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "spriteAsset", _s_set_spriteAsset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "tintAllSprites", _s_set_tintAllSprites);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "overrideColorTags", _s_set_overrideColorTags);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "faceColor", _s_set_faceColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "outlineColor", _s_set_outlineColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "outlineWidth", _s_set_outlineWidth);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontSize", _s_set_fontSize);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontWeight", _s_set_fontWeight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "enableAutoSizing", _s_set_enableAutoSizing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontSizeMin", _s_set_fontSizeMin);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontSizeMax", _s_set_fontSizeMax);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fontStyle", _s_set_fontStyle);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "alignment", _s_set_alignment);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "characterSpacing", _s_set_characterSpacing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "wordSpacing", _s_set_wordSpacing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "lineSpacing", _s_set_lineSpacing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "lineSpacingAdjustment", _s_set_lineSpacingAdjustment);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "paragraphSpacing", _s_set_paragraphSpacing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "characterWidthAdjustment", _s_set_characterWidthAdjustment);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "enableWordWrapping", _s_set_enableWordWrapping);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "wordWrappingRatios", _s_set_wordWrappingRatios);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "overflowMode", _s_set_overflowMode);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "linkedTextComponent", _s_set_linkedTextComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isLinkedTextComponent", _s_set_isLinkedTextComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "enableKerning", _s_set_enableKerning);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "extraPadding", _s_set_extraPadding);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "richText", _s_set_richText);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "parseCtrlCharacters", _s_set_parseCtrlCharacters);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isOverlay", _s_set_isOverlay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isOrthographic", _s_set_isOrthographic);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "enableCulling", _s_set_enableCulling);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ignoreRectMaskCulling", _s_set_ignoreRectMaskCulling);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ignoreVisibility", _s_set_ignoreVisibility);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "horizontalMapping", _s_set_horizontalMapping);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "verticalMapping", _s_set_verticalMapping);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mappingUvLineOffset", _s_set_mappingUvLineOffset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "renderMode", _s_set_renderMode);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "geometrySortingOrder", _s_set_geometrySortingOrder);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "firstVisibleCharacter", _s_set_firstVisibleCharacter);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "maxVisibleCharacters", _s_set_maxVisibleCharacters);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "maxVisibleWords", _s_set_maxVisibleWords);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "maxVisibleLines", _s_set_maxVisibleLines);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "useMaxVisibleDescender", _s_set_useMaxVisibleDescender);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "pageToDisplay", _s_set_pageToDisplay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "margin", _s_set_margin);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "havePropertiesChanged", _s_set_havePropertiesChanged);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isUsingLegacyAnimationComponent", _s_set_isUsingLegacyAnimationComponent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "autoSizeTextContainer", _s_set_autoSizeTextContainer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isVolumetricText", _s_set_isVolumetricText);

            // All five trailing arguments are null, so the instance registration supplies no
            // functions beyond the method, getter and setter tables filled above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance becomes the creator for the class. The 1 matches the single
            // class-level registration, New, and the two zeros count no static getters and no
            // static setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            // New is bound to the same function as the creator. Calling TMPro.TMP_Text.New() and
            // calling the class table both land in __CreateInstance, and both raise an error.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Every path ends in luaL_error. Calling the class table, TMPro.TMP_Text(), puts that
        /// table at slot 1, so argc is 1 and the message says there is no constructor.
        /// TMPro.TMP_Text.New() with a dot passes nothing, so argc is 0 and the message is "invalid
        /// arguments".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The text component is abstract, and a component is made by AddComponent, so no
                // form is accepted. Any argument falls through to the "invalid arguments" error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    return LuaAPI.luaL_error(L, "TMPro.TMP_Text does not have a constructor!");
                }
            }
            catch (System.Exception ex)
            {
                // Turns a C# exception into a Lua error whose message is "c# exception:" followed
                // by the exception's ToString text. The Lua caller sees the failure, and the
                // exception does not leave the native callback.
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text constructor!");
        }

        /// <summary>
        /// Fetches the receiver from stack slot 1, where the object sits for t:Method(...) calls,
        /// t.prop reads and t.prop = v writes. The hard cast throws InvalidCastException when slot
        /// 1 maps to a C# object of another type, and the calling callback reports that as a Lua
        /// error. If the lookup gives null, the cast passes null through; the first member access
        /// then throws NullReferenceException, which is reported the same way.
        /// </summary>
        private static TMPro.TMP_Text Self(ObjectTranslator translator, System.IntPtr L)
        {
            return (TMPro.TMP_Text)translator.FastGetCSObj(L, 1);
        }

        /// <summary>
        /// Picks the overload from the argument count, which includes the receiver.
        /// t:ForceMeshUpdate() has argc 1 and calls the parameterless form; t:ForceMeshUpdate(true)
        /// has argc 2. The second argument must have Lua type boolean, so t:ForceMeshUpdate(1) or
        /// t:ForceMeshUpdate(nil) matches neither branch and ends in the invalid-arguments error
        /// after the try.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ForceMeshUpdate(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                int argc = LuaAPI.lua_gettop(L);
                if (argc == 1)
                {
                    target.ForceMeshUpdate();
                    return 0;
                }
                if (argc == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool ignoreActiveState = LuaAPI.lua_toboolean(L, 2);
                    target.ForceMeshUpdate(ignoreActiveState);
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            // Reached only when no branch returned, for example with a non-boolean second argument
            // or with three or more arguments. Exceptions take the catch path instead.
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text.ForceMeshUpdate!");
        }

        /// <summary>
        /// Has one C# form, so nothing checks the argument count or types: slot 2 is converted to a
        /// Mesh and slot 3 is read as an int, whatever Lua passed. A conversion that throws, or a
        /// failure inside UpdateGeometry, comes back through the catch as a Lua error. Every path
        /// through the try returns or throws, which is why there is no trailing invalid-arguments
        /// error as in the overloaded methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateGeometry(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                UnityEngine.Mesh mesh = (UnityEngine.Mesh)translator.GetObject(L, 2, typeof(UnityEngine.Mesh));
                int index = LuaAPI.xlua_tointeger(L, 3);
                target.UpdateGeometry(mesh, index);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// The parameterless form runs for argc 1. With one extra argument, Assignable first checks
        /// that slot 2 can become a TMP_VertexDataUpdateFlags, and only then does Get convert it. A
        /// value that cannot be converted therefore falls to the invalid-arguments error rather
        /// than throwing inside Get.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateVertexData(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                int argc = LuaAPI.lua_gettop(L);
                if (argc == 1)
                {
                    target.UpdateVertexData();
                    return 0;
                }
                if (argc == 2 && translator.Assignable<TMPro.TMP_VertexDataUpdateFlags>(L, 2))
                {
                    TMPro.TMP_VertexDataUpdateFlags flags;
                    // Get fills the enum through an out parameter, as the other struct and enum
                    // reads in this class also do.
                    translator.Get<TMPro.TMP_VertexDataUpdateFlags>(L, 2, out flags);
                    target.UpdateVertexData(flags);
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text.UpdateVertexData!");
        }

        /// <summary>
        /// Converts slot 2 to a Vector3 array without an Assignable test and passes it straight to
        /// SetVertices. The array's length and contents are not inspected here; a failed
        /// conversion, or a throw inside SetVertices, becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetVertices(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                UnityEngine.Vector3[] vertices = (UnityEngine.Vector3[])translator.GetObject(L, 2, typeof(UnityEngine.Vector3[]));
                target.SetVertices(vertices);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// Uses only the receiver. The argument count is never read, so t:UpdateMeshPadding(1, 2)
        /// runs the same as t:UpdateMeshPadding().
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateMeshPadding(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                target.UpdateMeshPadding();
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// Reads four positional arguments with no count or type test. lua_tonumber yields 0 for a
        /// value that is neither a number nor a numeric string, so an omitted duration becomes 0.
        /// The flags go through lua_toboolean, for which only nil and false are false:
        /// t:CrossFadeColor(c, 0.5, 0, 1) passes true for both ignoreTimeScale and useAlpha, and
        /// leaving both out passes false for both.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CrossFadeColor(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                UnityEngine.Color targetColor;
                // The Color type of the out variable selects the conversion that the translator
                // applies to slot 2.
                translator.Get(L, 2, out targetColor);
                // The Lua number is a double, and the cast rounds it to float; a duration of 0.1
                // becomes 0.100000001490116 in float.
                float duration = (float)LuaAPI.lua_tonumber(L, 3);
                bool ignoreTimeScale = LuaAPI.lua_toboolean(L, 4);
                bool useAlpha = LuaAPI.lua_toboolean(L, 5);
                target.CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// Reads its arguments by the same rules as CrossFadeColor, with a numeric alpha at slot 2
        /// and no useAlpha flag. t:CrossFadeAlpha(0) therefore calls CrossFadeAlpha(0, 0, false),
        /// because the omitted duration reads as 0 and the omitted flag reads as false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CrossFadeAlpha(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                float alpha = (float)LuaAPI.lua_tonumber(L, 2);
                float duration = (float)LuaAPI.lua_tonumber(L, 3);
                bool ignoreTimeScale = LuaAPI.lua_toboolean(L, 4);
                target.CrossFadeAlpha(alpha, duration, ignoreTimeScale);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// Accepts nil as well as strings, because lua_tostring of nil gives a null string, which
        /// the string overloads then receive. A Lua number fails this test even though lua_tostring
        /// could convert it, so t:SetText(5) does not reach the string form.
        /// </summary>
        private static bool IsStringOrNil(System.IntPtr L, int index)
        {
            return LuaAPI.lua_isnil(L, index) || LuaAPI.lua_type(L, index) == LuaTypes.LUA_TSTRING;
        }

        /// <summary>
        /// Checks the raw Lua type, so a numeric string such as "5" is rejected even though
        /// lua_tonumber would convert it. The numeric overloads therefore take no string arguments.
        /// </summary>
        private static bool IsNumber(System.IntPtr L, int index)
        {
            return LuaAPI.lua_type(L, index) == LuaTypes.LUA_TNUMBER;
        }

        /// <summary>
        /// Tries the forms in a fixed order and returns on the first match: one string or nil, one
        /// StringBuilder, a string plus a boolean, then a string plus one, two or three numbers.
        /// The string test comes before the StringBuilder test, so t:SetText(nil) calls
        /// SetText(string) with null. For example, t:SetText("{0} of {1}", 7, 8) has argc 4, a
        /// string at slot 2 and numbers at slots 3 and 4, so SetText(format, 7f, 8f) runs. More
        /// than four arguments after the receiver, or a mix such as string, boolean, number,
        /// matches nothing and raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                int argc = LuaAPI.lua_gettop(L);
                if (argc == 2 && IsStringOrNil(L, 2))
                {
                    string value = LuaAPI.lua_tostring(L, 2);
                    target.SetText(value);
                    return 0;
                }
                // Reached for two arguments only when slot 2 is neither a string nor nil.
                // Assignable decides whether the value can become a StringBuilder before GetObject
                // converts it.
                if (argc == 2 && translator.Assignable<System.Text.StringBuilder>(L, 2))
                {
                    System.Text.StringBuilder builder = (System.Text.StringBuilder)translator.GetObject(L, 2, typeof(System.Text.StringBuilder));
                    target.SetText(builder);
                    return 0;
                }
                // lua_type separates a boolean third argument from a numeric one. t:SetText("x",
                // true) and t:SetText("x", 1) therefore reach different overloads, and these two
                // tests could run in either order.
                if (argc == 3 && IsStringOrNil(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    string value = LuaAPI.lua_tostring(L, 2);
                    bool syncTextInputBox = LuaAPI.lua_toboolean(L, 3);
                    target.SetText(value, syncTextInputBox);
                    return 0;
                }
                if (argc == 3 && IsStringOrNil(L, 2) && IsNumber(L, 3))
                {
                    string format = LuaAPI.lua_tostring(L, 2);
                    // Format arguments are narrowed to float, so large integers lose precision:
                    // 16777217 arrives as 16777216.
                    float arg0 = (float)LuaAPI.lua_tonumber(L, 3);
                    target.SetText(format, arg0);
                    return 0;
                }
                if (argc == 4 && IsStringOrNil(L, 2) && IsNumber(L, 3) && IsNumber(L, 4))
                {
                    string format = LuaAPI.lua_tostring(L, 2);
                    float arg0 = (float)LuaAPI.lua_tonumber(L, 3);
                    float arg1 = (float)LuaAPI.lua_tonumber(L, 4);
                    target.SetText(format, arg0, arg1);
                    return 0;
                }
                if (argc == 5 && IsStringOrNil(L, 2) && IsNumber(L, 3) && IsNumber(L, 4) && IsNumber(L, 5))
                {
                    string format = LuaAPI.lua_tostring(L, 2);
                    float arg0 = (float)LuaAPI.lua_tonumber(L, 3);
                    float arg1 = (float)LuaAPI.lua_tonumber(L, 4);
                    float arg2 = (float)LuaAPI.lua_tonumber(L, 5);
                    target.SetText(format, arg0, arg1, arg2);
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text.SetText!");
        }

        /// <summary>
        /// Dispatches on count and element type. Two arguments pass a whole char array; four pass a
        /// char-array or int-array slice with a start and a length. The char[] test runs before the
        /// int[] test, so any value that passes both takes the char[] path. start and length are
        /// not range-checked here, and an exception from SetCharArray comes back as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetCharArray(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                int argc = LuaAPI.lua_gettop(L);
                if (argc == 2 && translator.Assignable<char[]>(L, 2))
                {
                    char[] chars = (char[])translator.GetObject(L, 2, typeof(char[]));
                    target.SetCharArray(chars);
                    return 0;
                }
                if (argc == 4 && translator.Assignable<char[]>(L, 2) && IsNumber(L, 3) && IsNumber(L, 4))
                {
                    char[] chars = (char[])translator.GetObject(L, 2, typeof(char[]));
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int length = LuaAPI.xlua_tointeger(L, 4);
                    target.SetCharArray(chars, start, length);
                    return 0;
                }
                // Reached only when slot 2 is not assignable to char[]. start and length are read
                // the same way as in the char[] slice form.
                if (argc == 4 && translator.Assignable<int[]>(L, 2) && IsNumber(L, 3) && IsNumber(L, 4))
                {
                    int[] codes = (int[])translator.GetObject(L, 2, typeof(int[]));
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int length = LuaAPI.xlua_tointeger(L, 4);
                    target.SetCharArray(codes, start, length);
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text.SetCharArray!");
        }

        /// <summary>
        /// Returns one Vector2 and offers four forms: no arguments, width and height, a text
        /// string, or a text string with width and height. The count is tested first and then the
        /// types. t:GetPreferredValues(200, 50) has argc 3 and two numbers, so it calls
        /// GetPreferredValues(200f, 50f); t:GetPreferredValues("abc") has argc 2 and calls
        /// GetPreferredValues("abc"). A lone number, or a number followed by a string, fits no form
        /// and raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetPreferredValues(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                int argc = LuaAPI.lua_gettop(L);
                if (argc == 1)
                {
                    // The Vector2 goes through the translator's dedicated Vector2 push. The branch
                    // returns 1 because exactly one value is left on the stack for Lua.
                    translator.PushUnityEngineVector2(L, target.GetPreferredValues());
                    return 1;
                }
                if (argc == 3 && IsNumber(L, 2) && IsNumber(L, 3))
                {
                    float width = (float)LuaAPI.lua_tonumber(L, 2);
                    float height = (float)LuaAPI.lua_tonumber(L, 3);
                    translator.PushUnityEngineVector2(L, target.GetPreferredValues(width, height));
                    return 1;
                }
                // A nil argument reads as a null string through lua_tostring, so
                // t:GetPreferredValues(nil) reaches the string overload and not the parameterless
                // one.
                if (argc == 2 && IsStringOrNil(L, 2))
                {
                    string value = LuaAPI.lua_tostring(L, 2);
                    translator.PushUnityEngineVector2(L, target.GetPreferredValues(value));
                    return 1;
                }
                if (argc == 4 && IsStringOrNil(L, 2) && IsNumber(L, 3) && IsNumber(L, 4))
                {
                    string value = LuaAPI.lua_tostring(L, 2);
                    float width = (float)LuaAPI.lua_tonumber(L, 3);
                    float height = (float)LuaAPI.lua_tonumber(L, 4);
                    translator.PushUnityEngineVector2(L, target.GetPreferredValues(value, width, height));
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text.GetPreferredValues!");
        }

        /// <summary>
        /// Uses the same dispatch as ForceMeshUpdate: argc 1 calls the parameterless form, argc 2
        /// needs a Lua boolean, and each successful branch pushes one Vector2 and returns 1.
        /// t:GetRenderedValues(0) is rejected because 0 has Lua type number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetRenderedValues(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                int argc = LuaAPI.lua_gettop(L);
                if (argc == 1)
                {
                    translator.PushUnityEngineVector2(L, target.GetRenderedValues());
                    return 1;
                }
                if (argc == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool onlyVisibleCharacters = LuaAPI.lua_toboolean(L, 2);
                    translator.PushUnityEngineVector2(L, target.GetRenderedValues(onlyVisibleCharacters));
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text.GetRenderedValues!");
        }

        /// <summary>
        /// Has no argument test. Slot 2 goes through lua_tostring, so a number converts to its
        /// string form (t:GetTextInfo(12) passes "12"), and nil or an omitted argument passes null.
        /// The resulting TMP_TextInfo is pushed as a C# object for Lua to index.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetTextInfo(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                string value = LuaAPI.lua_tostring(L, 2);
                TMPro.TMP_TextInfo info = target.GetTextInfo(value);
                translator.Push(L, info);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// Has the same shape as ForceMeshUpdate: t:ClearMesh(), or t:ClearMesh(flag) with a Lua
        /// boolean. Any other shape raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ClearMesh(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                int argc = LuaAPI.lua_gettop(L);
                if (argc == 1)
                {
                    target.ClearMesh();
                    return 0;
                }
                if (argc == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool updateMesh = LuaAPI.lua_toboolean(L, 2);
                    target.ClearMesh(updateMesh);
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TMPro.TMP_Text.ClearMesh!");
        }

        /// <summary>
        /// Ignores any arguments after the receiver and returns one Lua string pushed from the
        /// result of GetParsedText.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetParsedText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                string parsed = target.GetParsedText();
                LuaAPI.lua_pushstring(L, parsed);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// Connects t:DONumberScroll(fn, from, to, duration) to a static tweening extension that
        /// takes the component as its first argument. GetDelegate turns the Lua value at slot 2
        /// into a Func&lt;float, string&gt;. Slots 3 to 5 are read as numbers with no checks, so an
        /// omitted duration reads as 0. The Tweener that the extension returns is pushed, which
        /// gives the Lua caller a handle to the tween.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DONumberScroll(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                System.Func<float, string> formatter = translator.GetDelegate<System.Func<float, string>>(L, 2);
                float from = (float)LuaAPI.lua_tonumber(L, 3);
                float to = (float)LuaAPI.lua_tonumber(L, 4);
                float duration = (float)LuaAPI.lua_tonumber(L, 5);
                // The extension decides how the formatter is called and how from, to and duration
                // are used; this callback only converts the arguments and forwards them.
                DG.Tweening.Tweener tweener = Fenralia.Hall.UI.DOTweenExtension.DONumberScroll(target, formatter, from, to, duration);
                translator.Push(L, tweener);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        /// <summary>
        /// Pushes the text as a Lua string. Getter callbacks return 1 after the try because the one
        /// pushed value is the result of the Lua property read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushstring(L, Self(translator, L).text);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed with lua_pushboolean, so Lua sees true or false and not 0 or 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isRightToLeftText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isRightToLeftText);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The font asset is pushed through the general Push, which accepts any C# object. The
        /// setter reads it back with GetObject and a cast to TMP_FontAsset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_font(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).font);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the shared material object. The matching setter assigns a Material converted from
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontSharedMaterial(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).fontSharedMaterial);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The whole Material array is pushed as a single value through the general Push. The
        /// setter reads a Material[] back from slot 2 in the same form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontSharedMaterials(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).fontSharedMaterials);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed through the general Push like fontSharedMaterial. This wrapper reads and assigns
        /// the two properties independently.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontMaterial(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).fontMaterial);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the fontMaterials array as one value. The setter expects a Material[] at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontMaterials(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).fontMaterials);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Uses the dedicated PushUnityEngineColor path for the float Color. faceColor and
        /// outlineColor further down push Color32 values through the general Push instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_color(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushUnityEngineColor(L, Self(translator, L).color);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The float alpha widens to a double on push, so 0.3f reads in Lua as 0.30000001192092896.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_alpha(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).alpha);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean. Writes come back through lua_toboolean, so any value other than
        /// nil or false enables the gradient.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_enableVertexGradient(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).enableVertexGradient);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// VertexGradient is a struct and goes through the general Push. The setter reads it back
        /// with Get&lt;VertexGradient&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_colorGradient(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).colorGradient);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the preset gradient object. Its setter converts slot 2 with GetObject and casts
        /// the result to TMP_ColorGradient.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_colorGradientPreset(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).colorGradientPreset);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The sprite asset is pushed as an object reference. Assigning it casts slot 2 to
        /// TMP_SpriteAsset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_spriteAsset(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).spriteAsset);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean. Writes go through _s_set_tintAllSprites, where any value other
        /// than nil and false counts as true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_tintAllSprites(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).tintAllSprites);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. The setter counterpart treats 0 and an empty string as true, following Lua
        /// truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_overrideColorTags(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).overrideColorTags);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// faceColor is a Color32 with byte channels and travels through the general Push. color,
        /// above, is a float Color with its own dedicated push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_faceColor(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).faceColor);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A Color32 pushed through the general Push and paired with Get&lt;Color32&gt; in the
        /// setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_outlineColor(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).outlineColor);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float widened to a double on push; a width of 0.2f reads back as 0.20000000298023224.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_outlineWidth(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).outlineWidth);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua number. Assigning it goes through _s_set_fontSize, which narrows the
        /// value back to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontSize(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).fontSize);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Read from the component on each access and pushed as a double. This wrapper keeps no
        /// copy of it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontScale(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).fontScale);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed with xlua_pushinteger, so Lua receives an integer. The setter reads it back with
        /// xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontWeight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).fontWeight);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Read from the component on every access and widened to a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_pixelsPerUnit(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).pixelsPerUnit);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean. The setter converts back with lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_enableAutoSizing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).enableAutoSizing);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float pushed as a Lua number. The setter narrows writes to float, so a value past
        /// float range becomes infinity there.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontSizeMin(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).fontSizeMin);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed the same way as fontSizeMin. The two are read and written independently by this
        /// wrapper.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontSizeMax(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).fontSizeMax);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The FontStyles enum goes through the general Push. The setter converts slot 2 with
        /// Get&lt;FontStyles&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fontStyle(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).fontStyle);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean each time it is read. This wrapper stores nothing about it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isUsingBold(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isUsingBold);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The alignment enum goes through the general Push and comes back through
        /// Get&lt;TextAlignmentOptions&gt; in the setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_alignment(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).alignment);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float pushed as a Lua number. The setter reads writes with lua_tonumber and a float
        /// cast.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_characterSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).characterSpacing);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua number. A non-numeric write reads as 0 in the setter, because lua_tonumber yields 0
        /// for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_wordSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).wordSpacing);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a double. Writes through the setter are rounded back to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_lineSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).lineSpacing);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float widened to a Lua number. The paired setter uses the same lua_tonumber conversion
        /// as the other float properties.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_lineSpacingAdjustment(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).lineSpacingAdjustment);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua number. A write such as t.paragraphSpacing = "4" converts the numeric string to 4 in
        /// the setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_paragraphSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).paragraphSpacing);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float pushed as a Lua number. The setter narrows writes back to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_characterWidthAdjustment(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).characterWidthAdjustment);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. The paired setter treats only nil and false as false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_enableWordWrapping(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).enableWordWrapping);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float pushed as a Lua number, read from the component on each access.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_wordWrappingRatios(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).wordWrappingRatios);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The overflow mode enum goes through the general Push. The setter converts slot 2 with
        /// Get&lt;TextOverflowModes&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_overflowMode(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).overflowMode);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean from the component's current state each time it is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isTextOverflowing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isTextOverflowing);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// An int pushed with xlua_pushinteger. No setter is registered, so Lua can only read it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_firstOverflowCharacterIndex(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).firstOverflowCharacterIndex);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the linked component, itself a TMP_Text, as an object reference. The setter
        /// converts slot 2 to the same type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_linkedTextComponent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).linkedTextComponent);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean, written back through lua_toboolean in _s_set_isLinkedTextComponent.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isLinkedTextComponent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isLinkedTextComponent);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean. Only a getter is registered for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isTextTruncated(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isTextTruncated);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. A write of 0 from Lua enables kerning, because lua_toboolean treats 0 as
        /// true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_enableKerning(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).enableKerning);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed with lua_pushboolean because the property is a bool. The setter uses
        /// lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_extraPadding(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).extraPadding);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. The setter counterpart makes t.richText = nil disable it and t.richText = 1
        /// enable it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_richText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).richText);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean and written through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_parseCtrlCharacters(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).parseCtrlCharacters);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean, paired with a setter that follows Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isOverlay(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isOverlay);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean from the component on each read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isOrthographic(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isOrthographic);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. The setter treats any value other than nil and false as true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_enableCulling(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).enableCulling);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean and assignable through _s_set_ignoreRectMaskCulling.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ignoreRectMaskCulling(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).ignoreRectMaskCulling);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. Writes follow the same truthiness rule as the other boolean setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ignoreVisibility(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).ignoreVisibility);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The mapping enum goes through the general Push. Both mapping setters read slot 2 with
        /// Get&lt;TextureMappingOptions&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_horizontalMapping(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).horizontalMapping);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed the same way as horizontalMapping, through the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_verticalMapping(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).verticalMapping);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float pushed as a Lua number. The setter narrows writes back to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mappingUvLineOffset(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).mappingUvLineOffset);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The TextRenderFlags value goes through the general Push and comes back through
        /// Get&lt;TextRenderFlags&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_renderMode(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).renderMode);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The sorting-order enum goes through the general Push. The setter reads it with
        /// Get&lt;VertexSortingOrder&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_geometrySortingOrder(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).geometrySortingOrder);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// An int pushed with xlua_pushinteger. The setter reads back with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_firstVisibleCharacter(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).firstVisibleCharacter);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua integer. The setter passes values on without a range test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_maxVisibleCharacters(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).maxVisibleCharacters);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua integer, read from the component on each access.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_maxVisibleWords(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).maxVisibleWords);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed with xlua_pushinteger. Writes use xlua_tointeger in the setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_maxVisibleLines(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).maxVisibleLines);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. The setter follows Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_useMaxVisibleDescender(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).useMaxVisibleDescender);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua integer. Assigning it passes the value to the component without a bounds
        /// test here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_pageToDisplay(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).pageToDisplay);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// The Vector4 margin goes through the dedicated PushUnityEngineVector4 path. The setter
        /// reads a Vector4 from slot 2 with Get.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_margin(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushUnityEngineVector4(L, Self(translator, L).margin);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the component's TMP_TextInfo object for Lua to index.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_textInfo(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).textInfo);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean, and also assignable from Lua through _s_set_havePropertiesChanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_havePropertiesChanged(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).havePropertiesChanged);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua boolean and written back through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isUsingLegacyAnimationComponent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isUsingLegacyAnimationComponent);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the Transform object returned by the component's transform property.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_transform(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).transform);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the RectTransform object. Only a getter is registered for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_rectTransform(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).rectTransform);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean. The setter treats only nil and false as false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_autoSizeTextContainer(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).autoSizeTextContainer);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the Mesh object through the general Push. Only a getter is registered for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mesh(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).mesh);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Lua boolean, assignable through _s_set_isVolumetricText.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isVolumetricText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).isVolumetricText);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Bounds goes through the dedicated PushUnityEngineBounds path. Only a getter is
        /// registered for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_bounds(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushUnityEngineBounds(L, Self(translator, L).bounds);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed through the same dedicated Bounds path as bounds, and read-only here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_textBounds(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushUnityEngineBounds(L, Self(translator, L).textBounds);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A layout value widened to a Lua number and read from the component on each access.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_flexibleHeight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).flexibleHeight);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua number each time it is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_flexibleWidth(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).flexibleWidth);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float layout value pushed as a double.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_minWidth(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).minWidth);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Read from the component and pushed as a Lua number on each access.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_minHeight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).minHeight);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua number. No setter is registered for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_maxWidth(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).maxWidth);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// A float layout value widened to a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_maxHeight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).maxHeight);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Reading preferredWidth runs the C# property getter on every access; this wrapper caches
        /// nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_preferredWidth(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).preferredWidth);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua number each time, like preferredWidth.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_preferredHeight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).preferredHeight);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Read from the component on each access and pushed as a double.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_renderedWidth(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).renderedWidth);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// Pushed as a Lua number each time it is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_renderedHeight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushnumber(L, Self(translator, L).renderedHeight);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// An int pushed with xlua_pushinteger, so Lua receives an integer. No setter is registered
        /// for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_layoutPriority(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.xlua_pushinteger(L, Self(translator, L).layoutPriority);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        /// <summary>
        /// lua_tostring converts a number, so t.text = 42 stores "42", and nil stores null. In C#,
        /// the receiver expression is evaluated before the right-hand side, so a bad receiver fails
        /// before slot 2 is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).text = LuaAPI.lua_tostring(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// lua_toboolean treats only nil and false as false, so t.isRightToLeftText = 0 sets true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isRightToLeftText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).isRightToLeftText = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// GetObject converts slot 2 with TMP_FontAsset as the target type, and the cast fixes the
        /// static type. Any exception from either step becomes a Lua error through the catch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_font(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).font = (TMPro.TMP_FontAsset)translator.GetObject(L, 2, typeof(TMPro.TMP_FontAsset));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Converts slot 2 to a Material and assigns it as the shared material.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontSharedMaterial(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontSharedMaterial = (UnityEngine.Material)translator.GetObject(L, 2, typeof(UnityEngine.Material));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Converts slot 2 to a Material array and assigns the whole array in one step.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontSharedMaterials(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontSharedMaterials = (UnityEngine.Material[])translator.GetObject(L, 2, typeof(UnityEngine.Material[]));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Converts slot 2 to a Material; failures surface as Lua errors through the catch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontMaterial(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontMaterial = (UnityEngine.Material)translator.GetObject(L, 2, typeof(UnityEngine.Material));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Assigns a Material array converted from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontMaterials(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontMaterials = (UnityEngine.Material[])translator.GetObject(L, 2, typeof(UnityEngine.Material[]));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads slot 2 into a local Color with Get before assigning. The receiver is fetched
        /// first, so a bad receiver fails before the value is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_color(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                UnityEngine.Color value;
                translator.Get(L, 2, out value);
                target.color = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// A value past float range becomes infinity on the cast, so t.alpha = 1e40 assigns
        /// +Infinity. A non-numeric value reads as 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_alpha(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).alpha = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Any value other than nil or false enables the vertex gradient.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_enableVertexGradient(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).enableVertexGradient = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads a VertexGradient struct from slot 2 with Get&lt;VertexGradient&gt; and then
        /// assigns it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_colorGradient(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.VertexGradient value;
                translator.Get<TMPro.VertexGradient>(L, 2, out value);
                target.colorGradient = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Converts slot 2 to a TMP_ColorGradient with GetObject and assigns the result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_colorGradientPreset(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).colorGradientPreset = (TMPro.TMP_ColorGradient)translator.GetObject(L, 2, typeof(TMPro.TMP_ColorGradient));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Converts slot 2 to a TMP_SpriteAsset and assigns it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_spriteAsset(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).spriteAsset = (TMPro.TMP_SpriteAsset)translator.GetObject(L, 2, typeof(TMPro.TMP_SpriteAsset));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Follows Lua truthiness: t.tintAllSprites = 0 sets true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_tintAllSprites(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).tintAllSprites = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Only nil or false turn the flag off.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_overrideColorTags(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).overrideColorTags = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Color32 has byte channels and is read from slot 2 with Get&lt;Color32&gt;, unlike color,
        /// which reads a float Color.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_faceColor(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                UnityEngine.Color32 value;
                translator.Get<UnityEngine.Color32>(L, 2, out value);
                target.faceColor = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads a Color32 from slot 2 with Get&lt;Color32&gt; and assigns it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_outlineColor(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                UnityEngine.Color32 value;
                translator.Get<UnityEngine.Color32>(L, 2, out value);
                target.outlineColor = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// lua_tonumber and a float cast; t.outlineWidth = "0.25" converts the numeric string to
        /// 0.25.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_outlineWidth(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).outlineWidth = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// The double is narrowed to float, so a fontSize of 12.1 becomes 12.1000004 in float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontSize(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontSize = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Read with xlua_tointeger and assigned as an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontWeight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontWeight = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Lua truthiness: nil or false disables auto sizing, and any other value enables it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_enableAutoSizing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).enableAutoSizing = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Narrowed to float. No check against fontSizeMax is done here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontSizeMin(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontSizeMin = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Narrowed to float and assigned without comparing it to fontSizeMin.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontSizeMax(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).fontSizeMax = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads slot 2 as FontStyles with Get&lt;FontStyles&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fontStyle(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.FontStyles value;
                translator.Get<TMPro.FontStyles>(L, 2, out value);
                target.fontStyle = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads slot 2 as TextAlignmentOptions with Get&lt;TextAlignmentOptions&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_alignment(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.TextAlignmentOptions value;
                translator.Get<TMPro.TextAlignmentOptions>(L, 2, out value);
                target.alignment = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// lua_tonumber then a float cast. A non-numeric value assigns 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_characterSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).characterSpacing = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Narrowed to float. A value past float range becomes infinity.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_wordSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).wordSpacing = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// A double narrowed to float before assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_lineSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).lineSpacing = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// lua_tonumber gives 0 for a non-numeric value, which is assigned as is.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_lineSpacingAdjustment(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).lineSpacingAdjustment = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Narrowed to float before assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_paragraphSpacing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).paragraphSpacing = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Read with lua_tonumber and cast to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_characterWidthAdjustment(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).characterWidthAdjustment = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Only nil or false disable word wrapping.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_enableWordWrapping(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).enableWordWrapping = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Narrowed to float; no range test is done here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_wordWrappingRatios(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).wordWrappingRatios = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads slot 2 as TextOverflowModes with Get&lt;TextOverflowModes&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_overflowMode(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.TextOverflowModes value;
                translator.Get<TMPro.TextOverflowModes>(L, 2, out value);
                target.overflowMode = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Slot 2 is converted to TMP_Text, the type this wrapper serves, so another text component
        /// can be linked from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_linkedTextComponent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).linkedTextComponent = (TMPro.TMP_Text)translator.GetObject(L, 2, typeof(TMPro.TMP_Text));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Lua truthiness decides the assigned bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isLinkedTextComponent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).isLinkedTextComponent = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Any value other than nil or false enables kerning.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_enableKerning(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).enableKerning = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Assigned through lua_toboolean, so 0 counts as true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_extraPadding(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).extraPadding = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// t.richText = nil assigns false; any other value except false assigns true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_richText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).richText = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Follows Lua truthiness, like the other boolean setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_parseCtrlCharacters(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).parseCtrlCharacters = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Only nil or false clear the flag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isOverlay(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).isOverlay = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// lua_toboolean decides the value; 0 sets true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isOrthographic(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).isOrthographic = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Any value other than nil or false enables culling.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_enableCulling(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).enableCulling = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Assigned through lua_toboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ignoreRectMaskCulling(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).ignoreRectMaskCulling = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Only nil or false turn the flag off.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ignoreVisibility(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).ignoreVisibility = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads slot 2 as TextureMappingOptions with Get&lt;TextureMappingOptions&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_horizontalMapping(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.TextureMappingOptions value;
                translator.Get<TMPro.TextureMappingOptions>(L, 2, out value);
                target.horizontalMapping = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Same conversion as horizontalMapping, applied to the vertical mapping.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_verticalMapping(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.TextureMappingOptions value;
                translator.Get<TMPro.TextureMappingOptions>(L, 2, out value);
                target.verticalMapping = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Narrowed to float before assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mappingUvLineOffset(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).mappingUvLineOffset = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads slot 2 as TextRenderFlags with Get&lt;TextRenderFlags&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_renderMode(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.TextRenderFlags value;
                translator.Get<TMPro.TextRenderFlags>(L, 2, out value);
                target.renderMode = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads slot 2 as VertexSortingOrder with Get&lt;VertexSortingOrder&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_geometrySortingOrder(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                TMPro.VertexSortingOrder value;
                translator.Get<TMPro.VertexSortingOrder>(L, 2, out value);
                target.geometrySortingOrder = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Read with xlua_tointeger and assigned without a range test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_firstVisibleCharacter(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).firstVisibleCharacter = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// No range test is done here, so t.maxVisibleCharacters = -1 passes -1 to the component.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_maxVisibleCharacters(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).maxVisibleCharacters = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Read with xlua_tointeger and passed on unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_maxVisibleWords(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).maxVisibleWords = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Assigned as read by xlua_tointeger, with no bounds check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_maxVisibleLines(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).maxVisibleLines = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Lua truthiness decides the assigned bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_useMaxVisibleDescender(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).useMaxVisibleDescender = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Passed to the component as read, without a page-range test.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_pageToDisplay(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).pageToDisplay = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads a Vector4 from slot 2 with Get, using the same conversion path as the other struct
        /// setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_margin(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TMPro.TMP_Text target = Self(translator, L);
                UnityEngine.Vector4 value;
                translator.Get(L, 2, out value);
                target.margin = value;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Assigned through lua_toboolean, so any value other than nil or false sets true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_havePropertiesChanged(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).havePropertiesChanged = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Only nil or false turn the flag off.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isUsingLegacyAnimationComponent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).isUsingLegacyAnimationComponent = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Lua truthiness decides the assigned bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_autoSizeTextContainer(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).autoSizeTextContainer = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// Any value other than nil or false sets the flag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isVolumetricText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Self(translator, L).isVolumetricText = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }
    }
}
