/*
 * Loads the VolcanoSelect scene when this object is clicked or tapped.
 */
using UnityEngine;

public class VolcMenu : MonoBehaviour {

void OnMouseDown () {
Application.LoadLevel("VolcanoSelect");
}
}
