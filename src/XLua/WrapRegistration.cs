/*
 * Fills ObjectTranslator.Wraps, which pairs each exposed type with its wrap's __Register, from a
 * module initializer, so the table is complete once the assembly loads without any other code
 * calling it. The pushers below are extension methods on the translator, one for each engine value
 * type or enum, and each passes its typed value straight to the translator's general Push.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The generated list of the wraps in CSObjectWrap: hands each wrapped type and its __Register
    /// to the translator when this assembly is first used.
    /// </summary>
    public static class WrapRegistration
    {
#pragma warning disable CA2255 // the list must be in place before any script names a type
        /// <summary>
        /// ModuleInitializer needs a static, parameterless, void method that the module can reach,
        /// which is why this one is internal static.
        /// </summary>
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void Register()
        {
            var wraps = ObjectTranslator.Wraps;
            // Each wrap class takes its type's full name with the dots dropped and Wrap added:
            // Blaze.Framework.Loaders.AssetLoaderBase gives
            // BlazeFrameworkLoadersAssetLoaderBaseWrap.
            wraps[typeof(Blaze.Framework.Loaders.AssetLoaderBase)] = BlazeFrameworkLoadersAssetLoaderBaseWrap.__Register;
            wraps[typeof(Blaze.Framework.Loaders.AssetLoaderFluentExtension)] = BlazeFrameworkLoadersAssetLoaderFluentExtensionWrap.__Register;
            wraps[typeof(Blaze.Plugin.WebBrowser)] = BlazePluginWebBrowserWrap.__Register;
            wraps[typeof(EProto.EProtoInStream)] = EProtoEProtoInStreamWrap.__Register;
            wraps[typeof(Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter)] = FenraliaPlatformCoreProtocolsDynamicHeaderReceiveFilterWrap.__Register;
            wraps[typeof(Fenralia.Platform.Core.Protocols.NetConstant)] = FenraliaPlatformCoreProtocolsNetConstantWrap.__Register;
            // A nested type gets its own entry and its own wrap, whose name is the outer type's
            // name with the nested name appended.
            wraps[typeof(Fenralia.Platform.Core.Protocols.NetConstant.eSpPack)] = FenraliaPlatformCoreProtocolsNetConstanteSpPackWrap.__Register;
            wraps[typeof(Fenralia.Platform.Core.Protocols.NetHead)] = FenraliaPlatformCoreProtocolsNetHeadWrap.__Register;
            wraps[typeof(Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2)] = FenraliaPlatformCoreProtocolsNetHeadstPacketHead2Wrap.__Register;
            wraps[typeof(FishGame.FastTransform)] = FishGameFastTransformWrap.__Register;
            wraps[typeof(InOutStream.InStream)] = InOutStreamInStreamWrap.__Register;
            // QRScanner has no namespace, so its wrap name is just QRScannerWrap.
            wraps[typeof(QRScanner)] = QRScannerWrap.__Register;
            wraps[typeof(TMPro.TMP_Text)] = TMProTMP_TextWrap.__Register;
        }
    }
}

namespace XLua
{
    /// <summary>
    /// The generated pushers the wraps call for engine value types. Reading them back and writing
    /// them back go through the translator's Get and Update.
    /// </summary>
    public static class ObjectTranslatorPushers
    {
        public static void PushUnityEngineVector2(this ObjectTranslator translator, System.IntPtr L, Vector2 value)
        {
            translator.Push(L, value);
        }

        public static void PushUnityEngineVector4(this ObjectTranslator translator, System.IntPtr L, Vector4 value)
        {
            translator.Push(L, value);
        }

        public static void PushUnityEngineColor(this ObjectTranslator translator, System.IntPtr L, Color value)
        {
            translator.Push(L, value);
        }

        public static void PushUnityEngineBounds(this ObjectTranslator translator, System.IntPtr L, Bounds value)
        {
            translator.Push(L, value);
        }

        /// <summary>
        /// Pusher names follow the same scheme as the wrap names, with Push before the dot-free
        /// full type name.
        /// </summary>
        public static void PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(this ObjectTranslator translator, System.IntPtr L, Fenralia.Platform.Core.Protocols.NetConstant.eSpPack value)
        {
            translator.Push(L, value);
        }
    }
}
