using UnityEngine;

/// <summary>
/// The garage menu's tutorial, on "_manager". It starts disabled; tesztScript enables it once the
/// intro has played.
/// </summary>
public class TutorialScriptMenu : MonoBehaviour {
}
