// Stand-in for TextMesh Pro's font asset: only the distance-field atlas that labels sample.
using UnityEngine;

namespace TMPro
{
	public class TextMeshProFont : ScriptableObject
	{
		public Texture2D atlas;
	}
}
