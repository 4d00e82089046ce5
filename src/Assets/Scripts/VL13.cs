/*
 * Plays button clip 13 once volcanoworld reaches 13, and on click loads Vlevel13.
 */
using UnityEngine;

public class VL13 : MonoBehaviour {
public tk2dSpriteAnimator Levelbutton;

void Update () {
if(Global.volcanoworld>=13)Levelbutton.Play("13");
}
void OnMouseDown () {
if(Global.volcanoworld>=13)Application.LoadLevel("Vlevel13");
}
}
