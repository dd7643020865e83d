using UnityEngine;

/// <summary>
/// Manual camera rotation on "cam_fg". tesztScript turns it off for the dashboard and the close
/// camera shots, and back on after them.
/// </summary>
public class CameraRotate : MonoBehaviour {
}
