/*
 * Pooled splash effect that returns itself to PoolManager under its own name, and can also ask its
 * parent BloodIndicator to splash.
 */
using UnityEngine;

public class BloodSplashes : MonoBehaviour {

    public GameObject ParentSpwan;
    // Use this for initialization
    void Start()
    {
        name = gameObject.name;
        // Strips the instantiation suffix so the name matches the pool key that Recycle uses.
        gameObject.name = name = name.Replace("(Clone)", string.Empty);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void RecycleBoat()
    {
        PoolManager.Instance.Recycle(name, this.gameObject);
    }
    public void IndicatorRecycle()
    {
        PoolManager.Instance.Recycle(name, this.gameObject);
        ParentSpwan.GetComponent<BloodIndicator>().Splash();
    } 
}
