/*
 * Plays button clip 1 once volcanoworld reaches 1, and on click loads Vlevel1.
 */
using UnityEngine;

public class VL1 : MonoBehaviour {
public tk2dSpriteAnimator Levelbutton;

void Update () {
if(Global.volcanoworld>=1)Levelbutton.Play("1");
}
void OnMouseDown () {
if(Global.volcanoworld>=1)Application.LoadLevel("Vlevel1");
}
}
