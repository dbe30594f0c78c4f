/*
 * Scatters a random burst of pooled coins around this object, choosing each coin's prefab at
 * random from spawn_money. Piranha_movement moves this object to the fish and then calls
 * SplashMoney.
 */
using UnityEngine;

public class Money_Parent : MonoBehaviour
{
    //spawned gameobject parent
    public GameObject ParentSpawn;

    public GameObject[] spawn_money;
    public int Total_Object;
    public int xPosMin;
    public int yPosMin;
    public int xPosMax = 5, yPosMax = 5;
    private int xPos, yPos;
    private float myPosX, myPosY;
    public int side;

    private GameObject[] btn_contact_List;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // SplashMoney reads this cached position, so coins land around where the object stood at
        // its last Update, not where it was moved just before the call.
        myPosX = GetComponent<Transform>().transform.position.x;
        myPosY = GetComponent<Transform>().transform.position.y;
    }

    public void SplashMoney()
    {
        // Integer Random.Range excludes its maximum, giving 15 to 29 coins; each offset runs from
        // the min field to one below the max field (0 to 4 with defaults), and scaleSize is always
        // 1.
        Total_Object = UnityEngine.Random.RandomRange(15, 30);
        for (int i = 0; i < Total_Object; i++)
        {
            xPos = Random.Range(xPosMin, xPosMax);
            yPos = Random.Range(yPosMin, yPosMax);

            int scaleSize = Random.Range(1, 2);

            int spawncount = Random.Range(0, spawn_money.Length);
            GameObject coin = PoolManager.Instance.Spawn2D(spawn_money[spawncount]);

            coin.GetComponent<Transform>().position = new Vector3(myPosX + xPos, myPosY + yPos, 0);
            coin.GetComponent<Transform>().localScale = new Vector3(scaleSize, scaleSize, 0);
        }
    }
}
