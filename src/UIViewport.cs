/*
 * In every LateUpdate, fits this camera's viewport to the screen rectangle spanned by two marker
 * transforms, as the source camera sees them, and scales the orthographic size to its height.
 */
using UnityEngine;

/// <summary>
/// Add this script to a camera to have it controlled by the outer rectangle of the specified widget.
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;


	void Start ()
	{
		mCam = camera;
		if(sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft!=null && bottomRight!=null) {
			Vector3 topLeftPosition = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bottomRightPosition = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Rects start at the bottom left, so y comes from bottomRight; on a 1000 by 500
			// screen, markers at (100,400) and (300,100) give (0.1, 0.2, 0.2, 0.6).
			Rect widgetRect = new Rect(
				topLeftPosition.x / Screen.width, 
				bottomRightPosition.y / Screen.height, 
				(bottomRightPosition.x - topLeftPosition.x) / Screen.width, 
				(topLeftPosition.y - bottomRightPosition.y) / Screen.height
			);

			// With fullSize 1 and the height of 0.6 above, the orthographic size becomes 0.6.
			float size = fullSize * widgetRect.height;
			
			// Assigns only when the value changed.
			if (widgetRect != mCam.rect) mCam.rect = widgetRect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
