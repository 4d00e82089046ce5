/*
 * Drives the dragon's flight from taps and reacts to the shared die and finished flags. The first
 * tap starts the game, and in ClassicMode it also spawns the pipe spawner. Later taps set an
 * upward velocity and request a flap sound. FixedUpdate eases velocity toward velo and tilts the
 * sprite down, while Update shows the failed or complete message once, guarded by levelcheckonce.
 */
using UnityEngine;
using System.Collections;

public class DragonFlying : MonoBehaviour {

    public Rigidbody myBird;
    public Vector3 rotate = new Vector3(0, 0, 25);

    // Use this for initialization
    void Start()
    {
        myBird.isKinematic = false;
    }
	void OnMouseDown()
		{
		if(Global.gamestarted==0){Global.gamestarted=1; if(Application.loadedLevelName=="ClassicMode"){Instantiate(Resources.Load("Sprites/Pipes/PipeSpawner",typeof(GameObject)));}}
		if(Global.gamestarted==1&&Global.finished==0&&Global.die==0)
        {Global.flapsound=1;rotate.z = 25;myBird.velocity = new Vector2(0, 8);}
        }
public int velo;
	public int spawnonce;
	public int levelcheckonce;
    void FixedUpdate()
        {
        if (Global.gamestarted == 1&&Global.finished==0)
            {
            // Lerp by deltaTime moves velocity a small fraction of the way toward (0, velo) each
            // step, so a tap's upward 8 decays gradually.
            myBird.velocity = Vector2.Lerp(myBird.velocity, new Vector2(0, velo), Time.deltaTime);
            if (myBird.rigidbody.isKinematic == false)
                {rotate.z = Mathf.Lerp(rotate.z, -70, Time.deltaTime);}
            myBird.transform.rotation = Quaternion.Euler(rotate);
			}
        }
		
	void Update()
	{
	if(Global.die==1)
	{
	// spawnonce limits the flash and the failure coroutine to a single start after death.
	if(spawnonce==0)
	{
	Instantiate(Resources.Load("Sprites/Flash",typeof(GameObject)),GameObject.Find("Flasher").transform.position,Quaternion.identity);
	spawnonce=1;
	StartCoroutine(levelfailed());
	}
	rigidbody.AddForce(0,-1,0);
	}
	
	
		if(Global.finished==1)
		{
		Quaternion temprot =myBird.transform.rotation;
		temprot.z = 0;
		myBird.transform.rotation=temprot;
		levelpassed();
		}
		
	}
	
	
    public IEnumerator levelfailed()
        {
			if(levelcheckonce==0)
			{
        yield return new WaitForSeconds(0.5f);
        Instantiate(Resources.Load("Sprites/LevelFailed", typeof(GameObject)), GameObject.Find("SpawnMessage").transform.position, Quaternion.identity);
		levelcheckonce=1;
			}
        }
    public void levelpassed()
        {
		if(levelcheckonce==0)
		{
		levelcheckonce=1;
        Instantiate(Resources.Load("Sprites/LevelComplete",typeof(GameObject)),GameObject.Find("SpawnMessage").transform.position,Quaternion.identity);
		}
        }
    }
