/*
 * Plays button clip 11 once volcanoworld reaches 11, and on click loads Vlevel11.
 */
using UnityEngine;

public class VL11 : MonoBehaviour {
public tk2dSpriteAnimator Levelbutton;

void Update () {
if(Global.volcanoworld>=11)Levelbutton.Play("11");
}
void OnMouseDown () {
if(Global.volcanoworld>=11)Application.LoadLevel("Vlevel11");
}
}
