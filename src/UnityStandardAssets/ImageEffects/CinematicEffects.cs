/*
 * Declares option enums for image effects: anti-aliasing modes, bloom blend and HDR modes, lens
 * flare styles and tweak modes.
 */
using UnityEngine.Rendering;

namespace UnityStandardAssets.ImageEffects {
    public enum AAMode {FXAA2, FXAA3Console, FXAA1PresetA, FXAA1PresetB, NFAA, SSAA, DLAA}
    public enum BloomScreenBlendMode { Screen = 0, Add = 1 }
	public enum HDRBloomMode { Auto = 0, On = 1, Off = 2 }
	public enum LensflareStyle34 { Ghosting = 0, Anamorphic = 1, Combined = 2 }
	public enum TweakMode34 { Basic = 0, Complex = 1 }
}
