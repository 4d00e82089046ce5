/*
 * Runs on the level-complete screen. Each time it is created it counts toward the shared ad
 * counter, and Update spawns the full-screen ad prefab when the count reaches seven. A click loads
 * the next volcano level. RestartScene counts the same way, so completions and retries share one
 * count.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {


void Awake () {
// Increments only while the count is at most 7, so it stays between 0 and 8, and Update resets it
// to 0 at 7. An Admanager in the scene also resets the count whenever it equals 2.
if(Global.adcounter<=7)Global.adcounter++;
}

void Update () {

if(Global.adcounter==7)
{
Instantiate(Resources.Load("Sprites/Fullad",typeof(GameObject)));
Global.adcounter=0;
}
}

void OnMouseDown () {
// Maps VlevelN to VlevelN+1; a click in a scene not listed here does nothing.
if(Application.loadedLevelName=="Vlevel1")Application.LoadLevel("Vlevel2");
if(Application.loadedLevelName=="Vlevel2")Application.LoadLevel("Vlevel3");
if(Application.loadedLevelName=="Vlevel3")Application.LoadLevel("Vlevel4");
if(Application.loadedLevelName=="Vlevel4")Application.LoadLevel("Vlevel5");
if(Application.loadedLevelName=="Vlevel5")Application.LoadLevel("Vlevel6");
if(Application.loadedLevelName=="Vlevel6")Application.LoadLevel("Vlevel7");
if(Application.loadedLevelName=="Vlevel7")Application.LoadLevel("Vlevel8");
if(Application.loadedLevelName=="Vlevel8")Application.LoadLevel("Vlevel9");
if(Application.loadedLevelName=="Vlevel9")Application.LoadLevel("Vlevel10");
if(Application.loadedLevelName=="Vlevel10")Application.LoadLevel("Vlevel11");
if(Application.loadedLevelName=="Vlevel11")Application.LoadLevel("Vlevel12");
if(Application.loadedLevelName=="Vlevel12")Application.LoadLevel("Vlevel13");
if(Application.loadedLevelName=="Vlevel13")Application.LoadLevel("Vlevel14");
if(Application.loadedLevelName=="Vlevel14")Application.LoadLevel("Vlevel15");
if(Application.loadedLevelName=="Vlevel15")Application.LoadLevel("Vlevel16");
if(Application.loadedLevelName=="Vlevel16")Application.LoadLevel("Vlevel17");
if(Application.loadedLevelName=="Vlevel17")Application.LoadLevel("Vlevel18");
if(Application.loadedLevelName=="Vlevel18")Application.LoadLevel("Vlevel19");
if(Application.loadedLevelName=="Vlevel19")Application.LoadLevel("Vlevel20");
if(Application.loadedLevelName=="Vlevel20")Application.LoadLevel("Vlevel21");
if(Application.loadedLevelName=="Vlevel21")Application.LoadLevel("Vlevel22");
if(Application.loadedLevelName=="Vlevel22")Application.LoadLevel("Vlevel23");
if(Application.loadedLevelName=="Vlevel23")Application.LoadLevel("Vlevel24");
if(Application.loadedLevelName=="Vlevel24")Application.LoadLevel("Vlevel25");
// After the final volcano level, the click returns to WorldSelect.
if(Application.loadedLevelName=="Vlevel25")Application.LoadLevel("WorldSelect");
}
}
