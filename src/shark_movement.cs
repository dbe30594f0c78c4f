/*
 * Walks a pooled shark through its waypoints in order. After the last one, it asks its spawner for
 * the next shark, resets to the first waypoint and returns itself to the pool. getLastPos can
 * redirect it toward where the piranha is.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class shark_movement : MonoBehaviour
{
    public Transform[] wayPointList;
    public int currentWayPoint;
    Transform targetWayPoint;
    public Transform lastPos;
    public GameObject pirhana;
    public GameObject spawnPoint;
    GameObject point;
    public bool isFarward;
    public float speed = 4f;
    public SpawnShark spawnShark;
    private float angle;
    private int count;
    // Use this for initialization
    void Awake()
    {

        pirhana = GameObject.FindGameObjectWithTag("PIRANHA");
        point = new GameObject("point");
    }

    private void OnEnable()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (currentWayPoint < wayPointList.Length)
        {
            if (targetWayPoint == null)
            {
                targetWayPoint = wayPointList[currentWayPoint];
            }
            walk();
        }
        if (currentWayPoint == wayPointList.Length)
        {

        }
    }

    void walk()
    {

        Quaternion rot =
   Quaternion.LookRotation(wayPointList[currentWayPoint].position - transform.position, transform.TransformDirection(Vector3.up));
        // Only z and w of the look rotation are kept, so the shark turns about the z axis.
        transform.rotation = new Quaternion(0, 0, rot.z, rot.w);
        transform.position = Vector3.MoveTowards(transform.position, targetWayPoint.position, speed * Time.deltaTime);
        // MoveTowards lands exactly on the target once it is within one step, so this equality
        // holds on arrival.
        if (transform.position == targetWayPoint.position)
        {
            try
            {
                currentWayPoint = currentWayPoint + 1;
                // Past the last waypoint the indexer throws, and the catch handles the end of the
                // path.
                targetWayPoint = wayPointList[currentWayPoint];
            }
            catch (System.Exception e)
            {
                Debug.Log("Exception");
                spawnShark.StartSpawnShark();
                currentWayPoint = 0;
                targetWayPoint = wayPointList[currentWayPoint];
                RecycleObject();
            }
        }
    }
    /// <summary>
    /// Moves point, made in Awake, to the piranha's current position and heads for it.
    /// </summary>
    public void getLastPos()
    {
        lastPos = pirhana.transform;
        point.transform.position = new Vector3(lastPos.transform.position.x, lastPos.transform.position.y, 0);
        // The point holds a copy of the position, so the shark heads to where the piranha was. On
        // arrival currentWayPoint still advances: a shark heading to waypoint 2 goes on to 3.
        targetWayPoint = point.transform;


    }
    public void RecycleObject()
    {
        PoolManager.Instance.Recycle(name, this.gameObject);
    }
}
