/*
 * Scatters 3 to 5 pooled copies of one prefab at scale 3 around this object, since integer
 * Random.Range excludes its maximum. Offsets run from the min fields to one below the max fields
 * and are added to the position cached in Update, so a burst centres on where the object stood
 * last frame.
 */
using UnityEngine;

public class Propa_Parent : MonoBehaviour
{
    //spawned gameobject parent
    public GameObject ParentSpawn;

    public GameObject spawn_money;
    public int Total_Object = 5;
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
        myPosX = GetComponent<Transform>().transform.position.x;
        myPosY = GetComponent<Transform>().transform.position.y;
    }

    public void SplashMoney()
    {
        Total_Object = UnityEngine.Random.RandomRange(3, 6);
        for (int i = 0; i < Total_Object; i++)
        {
            xPos = Random.Range(xPosMin, xPosMax);
            yPos = Random.Range(yPosMin, yPosMax);

            int scaleSize = 3;

            GameObject coin = PoolManager.Instance.Spawn2D(spawn_money);

            coin.GetComponent<Transform>().position = new Vector3(myPosX + xPos, myPosY + yPos, 0);
            coin.GetComponent<Transform>().localScale = new Vector3(scaleSize, scaleSize, 0);
        }
    }
}
