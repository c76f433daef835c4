/*
 * A style asset for labels; the material pool reads the outline, blur and font-atlas fields when
 * it sets up a material.
 */
using UnityEngine;

public class UILabelSettings : ScriptableObject
{
    public TMPro.TextMeshProFont sdfFont;
    public int fontSize = 20;
    public Color outlineColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    public float outlineBegin = 0.5f;
    public float outlineEnd = 0.5f;
    public int spacingX;
    public int spacingY;
    public bool customGlyphGradientEnabled;
    public Gradient customGlyphGradient;
    /// <summary>
    /// The pool premultiplies this colour by its alpha, and it zeroes the alpha when blurAdditive
    /// is set.
    /// </summary>
    public Color blurColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    public bool blurAdditive;
    public float blurBegin;
    public float blurEnd = 1.0f;
    public float blurStrength = 1.0f;
    public float blurOffsetX;
    public float blurOffsetY;
}
