using UnityEngine;
using Xunit;

public class LabelMaterialTests
{
	static UILabelSettings Preset()
	{
		return new UILabelSettings { sdfFont = new TMPro.TextMeshProFont { atlas = new Texture2D() } };
	}

	[Fact]
	public void SharesOneMaterialPerWidthAndPresetWithItsParameters()
	{
		UILabelMaterialPool.Clean();
		UILabelSettings preset = Preset();
		preset.blurColor = new Color(1f, 0.5f, 0f, 0.5f);
		UILabelSettings flat = Preset();
		flat.blurBegin = flat.blurEnd = 0.5f;
		flat.blurAdditive = true;
		flat.blurColor = new Color(1f, 1f, 1f, 1f);
		Material a = null, b = null, c = null, d = null;
		UILabelMaterialPool.instance.GetMaterial(ref a, 0.1f, preset);
		UILabelMaterialPool.instance.GetMaterial(ref b, 0.1f, preset);
		UILabelMaterialPool.instance.GetMaterial(ref c, 0.2f, preset);
		UILabelMaterialPool.instance.GetMaterial(ref d, 0.1f, flat);
		Assert.Same(a, b);
		Assert.NotSame(a, c);
		Assert.NotSame(a, d);

		Vector4 sdf = a.GetVector(Snid.inst.SdfFilter);
		Assert.Equal(5f, sdf.x, 4);
		Assert.Equal(-2f, sdf.y, 4);
		Assert.Equal(new Vector4(1f, 0f, 0f, 1f), a.GetVector(Snid.inst.BlurFilter));
		Assert.Equal(new Color(0.5f, 0.25f, 0f, 0.5f), a.GetColor(Snid.inst.BlurColor));
		Assert.Same(preset.sdfFont.atlas, a.GetTexture(Snid.inst.MainTex));

		// A zero blur range gives slope 0; additive blur gives alpha 0.
		Assert.Equal(0f, d.GetVector(Snid.inst.BlurFilter).x);
		Assert.Equal(0f, d.GetColor(Snid.inst.BlurColor).a);
	}

	[Fact]
	public void ReleasedMaterialsReturnToThePool()
	{
		UILabelMaterialPool.Clean();
		UILabelSettings preset = Preset();
		Material a = null, b = null, c = null, e = null;
		UILabelMaterialPool.instance.GetMaterial(ref a, 0.1f, preset);
		UILabelMaterialPool.instance.GetMaterial(ref b, 0.1f, preset);
		UILabelMaterialPool.instance.ReleaseMaterial(null);
		UILabelMaterialPool.instance.ReleaseMaterial(new Material(null));
		UILabelMaterialPool.instance.ReleaseMaterial(a);
		// b still holds the material, so another key gets a different one.
		UILabelMaterialPool.instance.GetMaterial(ref c, 0.3f, preset);
		Assert.NotSame(a, c);
		// Passing b's old material releases its last reference; the next key reuses it.
		UILabelMaterialPool.instance.GetMaterial(ref b, 0.4f, preset);
		Assert.NotSame(a, b);
		UILabelMaterialPool.instance.GetMaterial(ref e, 0.5f, preset);
		Assert.Same(a, e);

		UILabelMaterialPool.Clean();
		Material f = null;
		UILabelMaterialPool.instance.GetMaterial(ref f, 0.5f, preset);
		Assert.NotSame(e, f);
	}
}
