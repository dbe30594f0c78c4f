/*
 * Checks two pools. PoolManager clones a prefab on Spawn2D and hands back copies recycled under
 * the same name. ObjectPoolerSimple pre-creates inactive copies, returns the first idle one and
 * grows only up to a cap.
 */
using Renvonix.Components.ObjectPooling;
using UnityEngine;
using Xunit;

public class PoolTests : EngineTest
{
    [Fact]
    public void PoolManager_hands_back_recycled_objects_by_name()
    {
        GameObject coin = LevelScene.Node("Coin", LevelScene.Node("Prefabs", null));
        GameObject first = PoolManager.Instance.Spawn2D(coin);
        Assert.Equal("Coin(Clone)", first.name);
        Assert.True(first.activeInHierarchy);
        // Recycling deactivates the object, and the next Coin spawn returns first, reactivated. A
        // further spawn gives a different copy.
        PoolManager.Instance.Recycle("Other", PoolManager.Instance.Spawn2D(coin));
        PoolManager.Instance.Recycle("Coin", first);
        Assert.False(first.activeSelf);

        Assert.Same(first, PoolManager.Instance.Spawn2D(coin));
        Assert.True(first.activeSelf);
        GameObject third = PoolManager.Instance.Spawn2D(coin);
        Assert.NotSame(first, third);
        Assert.Equal("Coin(Clone)", third.name);
    }

    [Fact]
    public void ObjectPoolerSimple_prewarms_hands_out_idle_copies_and_grows_up_to_its_cap()
    {
        GameObject pooler = LevelScene.Node("Pooler", null);
        ObjectPoolerSimple pool = pooler.AddComponent<ObjectPoolerSimple>();
        pool.pooledObject = LevelScene.Node("Bullet", LevelScene.Node("Prefabs", null));
        pool.pooledAmount = 2;
        pool.isPoolGrow = true;
        // With two prewarmed copies and a cap of 3, the list can grow by only one.
        pool.maxGrowAmount = 3;
        pooler.SetActive(true);
        Engine.Frame(0.1f);
        Assert.Same(pool, ObjectPoolerSimple.instance);
        Assert.Equal(2, pool.pooledObjectsList.Count);
        Assert.All(pool.pooledObjectsList, copy => Assert.False(copy.activeSelf));

        GameObject first = pool.GetPooledObject();
        // An idle copy stays available until it is activated, so asking twice without activating
        // returns the same one.
        Assert.Same(first, pool.GetPooledObject());
        first.SetActive(true);
        pool.GetPooledObject().SetActive(true);
        // With both prewarmed copies active, one new copy is created and returned already active.
        // The list is then at its cap of 3, so the next request returns null.
        GameObject grown = pool.GetPooledObject();
        Assert.Equal(3, pool.pooledObjectsList.Count);
        Assert.True(grown.activeSelf);
        Assert.Null(pool.GetPooledObject());

        // Destroying first through the pool makes it available again, so it is the next copy
        // handed out.
        pool.DestroyPooledObject(first);
        Assert.Same(first, pool.GetPooledObject());
    }
}
