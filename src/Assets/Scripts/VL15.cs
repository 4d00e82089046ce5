/*
 * Plays button clip 15 once volcanoworld reaches 15, and on click loads Vlevel15.
 */
using UnityEngine;

public class VL15 : MonoBehaviour {
public tk2dSpriteAnimator Levelbutton;

void Update () {
if(Global.volcanoworld>=15)Levelbutton.Play("15");
}
void OnMouseDown () {
if(Global.volcanoworld>=15)Application.LoadLevel("Vlevel15");
}
}
