/*
 * Keeps one shared pool of materials built on the "Hidden/SdfFont" shader, so that labels whose
 * filter width and style preset match share a single reference-counted material. GetMaterial finds
 * or takes a material for a key, sets its shader values only when the key is new, and then
 * releases whatever material the caller held before. ReleaseMaterial lowers the count and returns
 * the material to the free list when the count reaches zero. All state lives in the lazily created
 * singleton.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UILabelMaterialPool
{
    Shader shader;
    Dictionary<Key, Value> referencedMaterials = new Dictionary<Key, Value>(new KeyEqualityComparer());
    List<Material> freeMaterialsPool = new List<Material>();

    /// <summary>
    /// Private so that the pool is only reached through the instance property; it fills the free
    /// list with 64 materials up front.
    /// </summary>
    private UILabelMaterialPool()
    {
        shader = Shader.Find("Hidden/SdfFont");
        for (int i = 0; i < 64; ++i)
        {
            freeMaterialsPool.Add(new Material(shader));
        }
    }

    static UILabelMaterialPool _instance = null;
    public static UILabelMaterialPool instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UILabelMaterialPool();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Only drops the singleton reference, so the next access to instance builds a new pool with 64
    /// fresh materials.
    /// </summary>
    public static void Clean()
    {
        _instance = null;
    }

    /// <summary>
    /// The caller's current material is released last; if the key maps to that same material, its
    /// count goes up and then back down, so the net change is zero.
    /// </summary>
    public void GetMaterial(ref Material material, float sdfFilterWidth, UILabelSettings preset)
    {
        bool initializeMaterial = false;
        var previousMaterial = material;
        Value value;
        Key key = new Key(sdfFilterWidth, preset);
        if (referencedMaterials.TryGetValue(key, out value))
        {
            material = value.material;
            referencedMaterials[key] =
                new Value{refCount = value.refCount + 1, material = material};
        }
        else
        {
            if (freeMaterialsPool.Count > 0)
            {
                // Takes the last free entry; a new material is created only when the free list is
                // empty.
                material = MicroLinq.Last(freeMaterialsPool);
                freeMaterialsPool.Remove(material);
            }
            else
            {
                material = new Material(shader);
            }
            referencedMaterials.Add(key, new Value { refCount = 1, material = material });
            initializeMaterial = true;
        }

        if (initializeMaterial)
        {
            // With a width of 0.1 and an outlineBegin of 0.5, InvWidth is 10, x is 5 and y is
            // -(0.25-0.05)*10 = -2.
            float InvWidth = 1.0f / sdfFilterWidth;
            material.SetVector(Snid.inst.SdfFilter,
                new Vector4(0.5f*InvWidth, -(0.5f*(1.0f-preset.outlineBegin)-0.5f*sdfFilterWidth)*InvWidth,
                            0.5f*InvWidth, -(0.5f*(1.0f-preset.outlineEnd)-0.5f*sdfFilterWidth)*InvWidth));
            material.SetVector(Snid.inst.BlurParams,
                new Vector4(preset.blurBegin, preset.blurEnd, preset.blurStrength));
            float filterAlpha;
            float blurRange = preset.blurEnd - preset.blurBegin;
            // A near-zero blur range gives a zero slope instead of dividing by almost nothing, so
            // BlurFilter becomes (0,0,0,1).
            if (Mathf.Abs(blurRange) < 0.0001f)
            {
                filterAlpha = 0.0f;
            }
            else
            {
                filterAlpha = 1.0f/blurRange;
            }
            // With the defaults blurBegin 0 and blurEnd 1, filterAlpha is 1 and the offset is 0.
            material.SetVector(Snid.inst.BlurFilter, new Vector4(filterAlpha,(preset.blurEnd - 1.0f)*filterAlpha,0.0f,1.0f));
            material.SetColor(Snid.inst.OutlineColor, preset.outlineColor);
            // The colour is premultiplied by its alpha, and additive blur stores zero alpha.
            material.SetColor(Snid.inst.BlurColor,
                new Color(preset.blurColor.r*preset.blurColor.a,
                          preset.blurColor.g*preset.blurColor.a,
                          preset.blurColor.b*preset.blurColor.a,
                          preset.blurAdditive ? 0.0f : preset.blurColor.a)
            );
            material.SetTexture(Snid.inst.MainTex, preset.sdfFont.atlas);
        }
        ReleaseMaterial(previousMaterial);
    }

    /// <summary>
    /// Scans linearly for the first entry holding this material; null and unknown materials are
    /// ignored.
    /// </summary>
    public void ReleaseMaterial(Material material)
    {
        if (material == null)
        {
            return;
        }
        foreach (var pair in referencedMaterials)
        {
            if (pair.Value.material == material)
            {
                if (pair.Value.refCount == 1)
                {
                    freeMaterialsPool.Add(material);
                    referencedMaterials.Remove(pair.Key);
                }
                else
                {
                    referencedMaterials[pair.Key] = new Value {refCount = pair.Value.refCount - 1, material = pair.Value.material};
                }
                break;
            }
        }
    }

    public struct Key : System.IEquatable<Key>
    {
        private float sdfFilterWidth;
        private UILabelSettings preset;
        public Key(float sdfFilterWidth, UILabelSettings preset)
        {
            this.sdfFilterWidth = sdfFilterWidth;
            this.preset = preset;
        }
        
        /// <summary>
        /// Two keys are equal when they have the same filter width and the same preset object.
        /// </summary>
        public bool Equals(Key rhs)
        {
            return CompareTo(rhs);
        }
        
        /// <summary>
        /// The hash mixes the preset's current field values, so keys that share one preset
        /// reference hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return sdfFilterWidth.GetHashCode()
                ^ preset.outlineBegin.GetHashCode()
                ^ preset.outlineEnd.GetHashCode()
                ^ preset.outlineColor.GetHashCode()
                ^ preset.blurBegin.GetHashCode()
                ^ preset.blurEnd.GetHashCode()
                ^ preset.blurStrength.GetHashCode()
                ^ preset.blurColor.GetHashCode()
                ^ preset.blurAdditive.GetHashCode()
                ^ preset.sdfFont.GetHashCode();
        }
        
        private bool CompareTo(Key rhs)
        {
            if (this.sdfFilterWidth != rhs.sdfFilterWidth)
            {
                return false;
            }
            if (this.preset != rhs.preset)
            {
                return false;
            }
            return true;
        }
    }
    
    public struct Value
    {
        public int refCount;
        public Material material;
    }

    public class KeyEqualityComparer : IEqualityComparer<Key>
    {
        public bool Equals(Key lhs, Key rhs)
        {
            return lhs.Equals(rhs);
        }
        public int GetHashCode(Key key)
        {
            return key.GetHashCode();
        }
    }
}
