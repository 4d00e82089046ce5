/*
 * Plays button clip 12 once volcanoworld reaches 12, and on click loads Vlevel12.
 */
using UnityEngine;

public class VL12 : MonoBehaviour {
public tk2dSpriteAnimator Levelbutton;

void Update () {
if(Global.volcanoworld>=12)Levelbutton.Play("12");
}
void OnMouseDown () {
if(Global.volcanoworld>=12)Application.LoadLevel("Vlevel12");
}
}
