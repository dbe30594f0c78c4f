#region

using System.Collections;
using System.Collections.Generic;
using Renvonix.Components.ObjectPooling;
using UnityEngine;

#endregion

public class Bullet : MonoBehaviour
{
    public float speed = 20;
    public float TimeToDestroy = 1.0f;

    private Rigidbody2D rigidbody2D;
    private string name;


    private void Awake()
    {
        name = gameObject.name;
        // Instantiate appends "(Clone)". Stripping it keeps the name equal to the prefab's, and
        // that name is the key passed to Recycle.
        gameObject.name = name = name.Replace("(Clone)", string.Empty);
    }

    // Runs on every spawn from the pool, so each flight gets its timed recycle.
    private void OnEnable()
    {
        StartCoroutine("GoTodestroy");
    }

    // Update is called once per frame
    private void Update()
    {
        // Moves along its own up axis. At speed 20 with TimeToDestroy 1.0 it travels about 20
        // units before the timer recycles it.
        transform.Translate(Vector2.up * Time.deltaTime * speed);
    }

    private void OnTriggerEnter2D(Collider2D myobjects)
    {
        Debug.Log("OnTriggerEnter2D" + myobjects.name);

        // Any trigger contact returns the bullet to the pool, whatever it touched.
        PoolManager.Instance.Recycle(name, gameObject);
    }

    IEnumerator GoTodestroy()
    {
        yield return new WaitForSeconds(TimeToDestroy);
        PoolManager.Instance.Recycle(name, gameObject);
    }
}
