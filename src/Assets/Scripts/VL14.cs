/*
 * Plays button clip 14 once volcanoworld reaches 14, and on click loads Vlevel14.
 */
using UnityEngine;

public class VL14 : MonoBehaviour {
public tk2dSpriteAnimator Levelbutton;

void Update () {
if(Global.volcanoworld>=14)Levelbutton.Play("14");
}
void OnMouseDown () {
if(Global.volcanoworld>=14)Application.LoadLevel("Vlevel14");
}
}
