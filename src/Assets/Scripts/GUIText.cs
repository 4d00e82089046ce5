/*
 * Shows the shared pipe score as this object's GUI text every frame.
 */
using UnityEngine;

public class GUIText : MonoBehaviour {
void Update () {
guiText.text = Global.pipescore.ToString();
}
}
