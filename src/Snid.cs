/*
 * Caches integer IDs for shader property names so callers can set material and global shader
 * values by int instead of by string. The constructor resolves every name once through
 * Shader.PropertyToID and stores it in a readonly field, and inst hands out one shared object that
 * is created lazily. A field only works if its string matches the property name in the shader
 * exactly, and several field names differ in case, prefix or underscore from their strings. The
 * IDs are only meaningful within the running session, so they should not be saved.
 */
using UnityEngine;

public class Snid
{
	/// <summary>
	/// Each field below holds an ID, not a value; the constructor fills it, and because it is
	/// readonly it cannot change afterwards.
	/// </summary>
	public readonly int DistortionWaveParams;

	public readonly int ViewProjPrev;
	public readonly int ViewProjCurr;
	public readonly int VelocityScalePackConst;

	/// <summary>
	/// Resolved from "_LuminanceConst", which has a leading underscore that the field name lacks.
	/// </summary>
	public readonly int LuminanceConst;

	/// <summary>
	/// These three use strings that start lower-case, such as "radialBlurCenter"; property lookup
	/// is case-sensitive, so renaming the field is harmless but changing the string breaks the
	/// binding.
	/// </summary>
	public readonly int RadialBlurCenter;
	public readonly int RadialBlurMaskIntensityConst;
	public readonly int RadialBlurDistance;

	public readonly int VelocityUnpackConst;

	public readonly int Threshold;
	public readonly int PrevBrightPass;
	public readonly int BloomIntensity;

	public readonly int GammaCompressionPower;
	public readonly int GammaCompressionFactor;

	public readonly int ColorizeConst;

	public readonly int MotionBlurAlpha;
	public readonly int VelocityGeometryScale;

	public readonly int VignetteIntensityConst;
	public readonly int VignetteColor;

	public readonly int LensTex;

	public readonly int ClipSpaceToTexcoord;

	public readonly int MainTex;
	public readonly int FilterTex;
	public readonly int ShadowOffset;

	public readonly int Mask;

	public readonly int AdditiveLayerColor;

	/// <summary>
	/// These g-prefixed fields resolve strings that begin with "global_", for example
	/// "global_PlanarReflectionTex".
	/// </summary>
	public readonly int gPlanarReflectionTex;
	public readonly int gPlanarReflectionMatrix;

	public readonly int gPlanarReflectionTexUnblurred;
	public readonly int gPlanarReflectionMatrixUnblurred;
	
	public readonly int MarkerAmp;
	public readonly int VisibilityPassConst;
	public readonly int OutlineColor;

	public readonly int BlurColor;
	public readonly int BlurFilter;
	public readonly int BlurParams;

	public readonly int SdfFilter;
	public readonly int TexcoordScaleOffset;

	public readonly int PrevLayerTexture;
	public readonly int NextLayerTexture;
	public readonly int AmbientOcclusion;
	public readonly int ObjectToProjector;
	public readonly int AlphaMin;
	public readonly int AlphaMax;

	public readonly int CurLayerTexture;
	public readonly int CurLayerTextureAlpha;

	public readonly int AAOffset;

	/// <summary>
	/// Unlike the g-prefixed fields, these keep "global_" in both the field name and the string.
	/// </summary>
	public readonly int global_FogColor;
	public readonly int global_FogParams;
	public readonly int global_VerticalFogColor;

	public readonly int global_LightDirection1;
	public readonly int global_LightDirection2;
	public readonly int global_ShadowConst;

	public readonly int vtxTransform;

	public readonly int ColorTex;
	public readonly int ColorTint;
	/// <summary>
	/// In expression context inside this class, Color refers to this int field, so members such as
	/// UnityEngine.Color.red need the full name here.
	/// </summary>
	public readonly int Color;
	public readonly int ColorBkg;
	public readonly int Width;
	public readonly int WidthInWS;
	public readonly int ScaleOffset;
	public readonly int FadeScaleOffset;

	/// <summary>
	/// Readonly fields can only be assigned in a constructor, so a new property needs both a field
	/// and a line here. A second Snid holds the same IDs, because PropertyToID maps each name to
	/// one ID.
	/// </summary>
	public Snid()
	{
		DistortionWaveParams = Shader.PropertyToID("DistortionWaveParams");


		ViewProjPrev = Shader.PropertyToID("ViewProjPrev");
		ViewProjCurr = Shader.PropertyToID("ViewProjCurr");
		VelocityScalePackConst = Shader.PropertyToID("VelocityScalePackConst");

		VelocityUnpackConst = Shader.PropertyToID("VelocityUnpackConst");

		// Assigned out of declaration order; the order of these calls does not matter, since each
		// lookup is independent.
		LuminanceConst = Shader.PropertyToID("_LuminanceConst");

		RadialBlurCenter = Shader.PropertyToID("radialBlurCenter");
		RadialBlurMaskIntensityConst = Shader.PropertyToID("radialBlurMaskIntensityConst");
		RadialBlurDistance = Shader.PropertyToID("radialBlurDistance");

		Threshold = Shader.PropertyToID("threshold");
		PrevBrightPass = Shader.PropertyToID("prevBrightPass");
		BloomIntensity = Shader.PropertyToID("bloomIntensity");

		GammaCompressionPower = Shader.PropertyToID("gammaCompressionPower");
		GammaCompressionFactor = Shader.PropertyToID("gammaCompressionFactor");

		ColorizeConst = Shader.PropertyToID("colorizeConst");

		MotionBlurAlpha = Shader.PropertyToID("motionBlurAlpha");
		VelocityGeometryScale = Shader.PropertyToID("VelocityGeometryScale");

		VignetteIntensityConst = Shader.PropertyToID("vignetteIntensityConst");
		VignetteColor = Shader.PropertyToID("vignetteColor");

		LensTex = Shader.PropertyToID("_LensTex");

		ClipSpaceToTexcoord = Shader.PropertyToID("ClipSpaceToTexcoord");

		MainTex = Shader.PropertyToID("_MainTex");
		FilterTex = Shader.PropertyToID("_FilterTex");
		ShadowOffset = Shader.PropertyToID("_ShadowOffset");

		Mask = Shader.PropertyToID("_Mask");

		AdditiveLayerColor = Shader.PropertyToID("additiveLayerColor");

		gPlanarReflectionTex = Shader.PropertyToID("global_PlanarReflectionTex");
		gPlanarReflectionMatrix = Shader.PropertyToID("global_PlanarReflectionMatrix");

		gPlanarReflectionTexUnblurred = Shader.PropertyToID("global_PlanarReflectionTexUnblurred");
		gPlanarReflectionMatrixUnblurred = Shader.PropertyToID("global_PlanarReflectionMatrixUnblurred");

		MarkerAmp = Shader.PropertyToID("_MarkerAmp");
		VisibilityPassConst = Shader.PropertyToID("_VisibilityPassConst");
		OutlineColor = Shader.PropertyToID("_OutlineColor");

		BlurColor = Shader.PropertyToID("_BlurColor");
		BlurFilter = Shader.PropertyToID("blurFilter");
		BlurParams = Shader.PropertyToID("blurParams");

		SdfFilter = Shader.PropertyToID("sdfFilter");
		TexcoordScaleOffset = Shader.PropertyToID("_TexcoordScaleOffset");

		PrevLayerTexture = Shader.PropertyToID("_prevLayerTexture");
		NextLayerTexture = Shader.PropertyToID("_nextLayerTexture");
		AmbientOcclusion = Shader.PropertyToID("_ambientOcclusion");
		ObjectToProjector = Shader.PropertyToID("_ObjectToProjector");
		AlphaMin = Shader.PropertyToID("_alphaMin");
		AlphaMax = Shader.PropertyToID("_alphaMax");

		CurLayerTexture = Shader.PropertyToID("_curLayerTexture");
		CurLayerTextureAlpha = Shader.PropertyToID("_curLayerTextureAlpha");

		AAOffset = Shader.PropertyToID("_AAOffset");

		global_FogColor = Shader.PropertyToID("global_FogColor");
		global_FogParams = Shader.PropertyToID("global_FogParams");
		global_VerticalFogColor = Shader.PropertyToID("global_VerticalFogColor");

		global_LightDirection1 = Shader.PropertyToID("global_LightDirection1");
		global_LightDirection2 = Shader.PropertyToID("global_LightDirection2");
		global_ShadowConst = Shader.PropertyToID("global_ShadowConst");

		vtxTransform = Shader.PropertyToID("vtxTransform");

		ColorTex = Shader.PropertyToID("_ColorTex");
		ColorTint = Shader.PropertyToID("_ColorTint");
		Color = Shader.PropertyToID("_Color");
		ColorBkg = Shader.PropertyToID("_ColorBkg");
		Width = Shader.PropertyToID("_Width");
		WidthInWS = Shader.PropertyToID("_WidthInWS");
		ScaleOffset = Shader.PropertyToID("_ScaleOffset");
		FadeScaleOffset = Shader.PropertyToID("_FadeScaleOffset");
	}

	/// <summary>
	/// Backing store for inst; it stays null until inst is first read.
	/// </summary>
	static Snid _instance = null;
	public static Snid inst
	{
		get
		{
			// Created on first access, so no PropertyToID call runs until something asks for an
			// ID.
			if (_instance == null)
			{
				_instance = new Snid();
			}
			return _instance;
		}
	}
}
