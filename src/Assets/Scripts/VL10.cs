/*
 * Plays button clip 10 once volcanoworld reaches 10, and on click loads Vlevel10.
 */
using UnityEngine;

public class VL10 : MonoBehaviour {
public tk2dSpriteAnimator Levelbutton;

void Update () {
if(Global.volcanoworld>=10)Levelbutton.Play("10");
}
void OnMouseDown () {
if(Global.volcanoworld>=10)Application.LoadLevel("Vlevel10");
}
}
