using UnityEngine;

/// <summary>
/// Automatically adjust the camera size to always match the screen height.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Orthographic Camera")]
[ExecuteInEditMode]
public class UIOrthoCamera : MonoBehaviour
{
	Camera mCam;
	Transform mTrans;

	void Start ()
	{
        mCam = GetComponent<Camera>();
        mTrans = transform;
		mCam.orthographic = true;
	}

	void Update ()
	{
		float viewportBottom = mCam.rect.yMin * Screen.height;
		float viewportTop = mCam.rect.yMax * Screen.height;

        // For a full-height viewport on a 1080-pixel screen with a scale of 1, the size is 540,
        // which gives one world unit per screen pixel.
        float targetOrthographicSize = (viewportTop - viewportBottom) * 0.5f * mTrans.lossyScale.y;

        if (!Mathf.Approximately(mCam.orthographicSize, targetOrthographicSize))
        {
			mCam.orthographicSize = targetOrthographicSize;
		}
	}
}
