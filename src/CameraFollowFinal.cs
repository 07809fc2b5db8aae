using UnityEngine;

/// <summary>
/// While enabled, keeps the main camera over this object. The loaders and boss fights switch it
/// off to hold the camera still, and BossKilled switches on the one on "CameraLockOn".
/// </summary>
public class CameraFollowFinal : MonoBehaviour {

	GameObject cam;

	/// <summary>
	/// Runs in LateUpdate so this object has finished moving this frame before the camera follows.
	/// </summary>
	void LateUpdate () {
		// Looked up again whenever the last one is gone: the player is kept across scene loads,
		// the camera of each scene is not.
		if (cam == null) {
			cam = GameObject.FindGameObjectWithTag ("MainCamera");
		}
		if (cam == null) {
			return;
		}
		// x and y follow; the camera keeps its own z so it stays in front of the sprites.
		cam.transform.position = new Vector3 (transform.position.x, transform.position.y, cam.transform.position.z);
	}
}
