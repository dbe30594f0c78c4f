/*
 * Moves a boat sideways, carries the enemies found at its spawn points, and wrecks it as piranha
 * hits arrive until it sinks and goes back to the pool. Start cleans the name, attaches the
 * enemies and, when splash_back is set, starts the splash loop. Update moves the boat while
 * isSailing holds and recycles it past x = -40. stopBoat leads through BoatStop and GotToSleep to
 * a recycle about eleven seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Boat : MonoBehaviour
{
    /// <summary>
    /// hitByPirhana reads indexes 0 to 3, so four sprites are needed; successive hits counted by
    /// Boat_base show index 2, then 1, then 0.
    /// </summary>
    public Sprite[] boat_sprites;

    public int countHealth;
    public int ranNum;
    public List<Enemy> Enemies;
    public SpriteRenderer Oarssprite;
    public Transform[] object_spawnPoint;
    public GameObject spawnPersonObject;
    public GameObject BoatBase;
    public Propa_Parent splash_back;
    public GameObject Propeller_Obj;

    public AudioClip[] break_audioClip;
    private bool isSailing=true;
    public float boatspeed=2;
    void Start()
    {
      
        ranNum= Random.RandomRange(0, 1);
        name = gameObject.name;
        // Strips the "(Clone)" suffix that Instantiate adds, so the name RecycleBoat hands to
        // PoolManager.Recycle is the bare prefab name.
        gameObject.name= name=name.Replace("(Clone)", string.Empty);
        spwanPointPerson();
        if (splash_back!=null)
        {
            StartCoroutine("Propawaving");
        }
    }
    void Update()
    {
      
        if (isSailing)
        {
            GoThisWay();
        }
        if (transform.position.x <= -40)
        {
            RecycleBoat();
        }
    }
     
    /// <summary>
    /// The deltaTime factor makes boatspeed world units per second; ranNum 0 goes right, 1 goes
    /// left, and any other value leaves the boat where it is.
    /// </summary>
    public void GoThisWay()
    {
        switch (ranNum)
        {
            case 0:
                transform.position += Vector3.right * Time.deltaTime * boatspeed;
                break;
            case 1:
                transform.position += Vector3.left * Time.deltaTime * boatspeed;
                break;
        }
    }
    /// <summary>
    /// Fires one splash, waits half a second and starts a fresh copy of itself, so splashes repeat
    /// every 0.5 s for as long as this component runs coroutines.
    /// </summary>
    IEnumerator Propawaving()
    {
        splash_back.SplashMoney();
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("Propawaving");
    }
    /// <summary>
    /// Boat_base passes its running hit count, so hits 1, 2 and 3 land in cases 1, 2 and 3; every
    /// hit, including later ones, plays a sound and takes 0.01 off boatspeed.
    /// </summary>
    public void hitByPirhana(int i)
    {
        PlayBreakSound();
        boatspeed -= 0.01f;
        switch(i)
        {
            case 0:
                GetComponent<SpriteRenderer>().sprite=boat_sprites[3];
                ChanngeBodyAnim(ATTACK_STATE_ENEMY.HIT_ON_BOAT);
                countHealth++;
                break;
            case 1:
                GetComponent<SpriteRenderer>().sprite = boat_sprites[2];
                ChanngeBodyAnim(ATTACK_STATE_ENEMY.HIT_ON_BOAT);
                countHealth++;
                break;
            case 2:
                GetComponent<SpriteRenderer>().sprite = boat_sprites[1];
                onPauseBoat();
          
                break;
            case 3:
                GetComponent<SpriteRenderer>().sprite = boat_sprites[0];
                break;
        }
     }

    /// <summary>
    /// Disables the boat's own collider under half gravity so it sinks through, and turns BoatBase
    /// into a trigger; after one second it restores the collider at gravity 0.3 and starts
    /// GotToSleep.
    /// </summary>
    public IEnumerator BoatStop()
    {
        isSailing = false;
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        BoatBase.GetComponent<BoxCollider2D>().isTrigger = true;
        yield return new WaitForSeconds(1);
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
        StartCoroutine("GotToSleep");
       
    }
    public void stopBoat()
    {
        if (Propeller_Obj!=null)
        {
            try
            {
                // A dynamic body with no parent lets the propeller fall on its own; the catch
                // keeps a missing Rigidbody2D from blocking the BoatStop call below.
                Propeller_Obj.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
                Propeller_Obj.transform.SetParent(null);
                Propeller_Obj.GetComponent<Rigidbody2D>().angularDrag = 15;
                Propeller_Obj.GetComponent<Rigidbody2D>().gravityScale = 1;
            }catch (System.Exception)
            {
                Debug.Log("EXCEPTION");
            }
        }
        StartCoroutine("BoatStop");
    }
    public IEnumerator GotToSleep()
    {
        yield return new WaitForSeconds(10);
        RecycleBoat();
    }
    public void onPauseBoat()
    {
        isSailing =false;
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 1f;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
    }
    public void ChanngeBodyAnim(ATTACK_STATE_ENEMY aTTACK_STATE_ENEMY)
    {
        for (int i=0;i<Enemies.Count;i++)
        {
            Enemies[i].transform.SetParent(null);
            Enemies[i].AnimationHandler(ATTACK_STATE_ENEMY.HIT_ON_BOAT);
        }

    }

    public void spwanPointPerson()
    {
        for (int i = 0; i < object_spawnPoint.Length; i++)
        {
            // Each spawn point must hold its enemy as its first child, with a Rigidbody2D and an
            // Enemy component; the child is moved to the point at z 0 and reparented to the boat.
            GameObject gameObjectReference = object_spawnPoint[i].transform.GetChild(0).gameObject;
            gameObjectReference.GetComponent<Transform>().position = new Vector3(object_spawnPoint[i].transform.position.x, object_spawnPoint[i].transform.position.y, 0);
            gameObjectReference.transform.SetParent(gameObject.transform);
            gameObjectReference.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
           Enemies.Add(gameObjectReference.GetComponent<Enemy>());
            gameObjectReference.GetComponent<Transform>().localRotation=Quaternion.Euler(0,0,84);
        }
    }

    public void PlayBreakSound()
    {
        // Random.Range with ints excludes the upper bound, so every clip can be picked; an empty
        // array makes the index throw, which Boat_base catches and answers with stopBoat.
        GetComponent<AudioSource>().clip = break_audioClip[Random.Range(0, break_audioClip.Length)];
        GetComponent<AudioSource>().Play();
    }

    public void RecycleBoat()
    {
        PoolManager.Instance.Recycle(gameObject.name,gameObject);
    }
  
}
