/*
 * Data-only structs and option enums for text layout and rendering; the structs have no methods,
 * so code that fills them sets each field itself.
 */
using UnityEngine;

namespace TMPro
{
	public enum AlignmentTypes
	{
		Left = 0,
		Center = 1,
		Right = 2,
		Justified = 3
	}

	public struct CharacterInfoSDF
	{
		public Rect uv;
		public Rect vert;
		public float dudx;
		public float dvdy;
		public float width;
	}

	public enum Compute_DistanceTransform_EventTypes
	{
		Processing = 0,
		Completed = 1
	}

	/// <summary>
	/// Combined members equal the OR of their parts, for example 1|2|4 = 7 for BoldItalicUnderline,
	/// so every value from 0 to 7 has a name.
	/// </summary>
	public enum FontStyles
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		Underline = 4,
		BoldItalic = 3,
		BoldUnderline = 5,
		BoldItalicUnderline = 7,
		ItalicUnderline = 6
	}

	public enum MaskingOffsetMode
	{
		Percentage = 0,
		Pixel = 1
	}

	public enum MaskingTypes
	{
		MaskOff = 0,
		MaskHard = 1,
		MaskSoft = 2
	}

	public struct TMPro_CharacterInfo
	{
		public char character;
		public short lineNumber;
		public short charNumber;
		public short index;
		public short vertexIndex;
		public Vector3 bottomLeft;
		public Vector3 topRight;
		public float topLine;
		public float baseLine;
		public float bottomLine;
		public float aspectRatio;
		public float scale;
		public Color32 color;
		public FontStyles style;
		public bool isVisible;
	}

	/// <summary>
	/// The arrays are references held inside a struct, so copying the struct copies the references
	/// and both copies share the same arrays.
	/// </summary>
	public struct TMPro_MeshInfo
	{
		public Vector3[] vertices;
		public Vector2[] uv0s;
		public Vector2[] uv2s;
		public Color32[] vertexColors;
		public Vector3[] normals;
		public Vector4[] tangents;
	}

	public struct TMPro_TextMetrics
	{
		public int characterCount;
		public int wordCount;
		public int spaceCount;
		public int lineCount;
		public Rect textRect;
	}

	public enum TextureMappingOptions
	{
		Character = 0,
		Line = 1,
		Paragraph = 2,
		MatchAspect = 3
	}
}
