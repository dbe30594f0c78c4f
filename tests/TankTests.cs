/*
 * Drives the player tank with the test input. The horizontal axis turns it, the vertical axis
 * drives it along its facing, and Space fires a pooled bullet from the muzzle. The bullet travels
 * in the tank's direction and is deactivated when its lifetime ends or it hits an enemy. The same
 * bullet object is reused for later shots.
 */
using UnityEngine;
using Xunit;

public class TankTests : EngineTest
{
    [Fact]
    public void The_tank_turns_and_drives_on_its_axes_and_fires_pooled_bullets_along_its_facing()
    {
        GameObject bulletPrefab = LevelScene.Node("Bullet", LevelScene.Node("Prefabs", null));
        bulletPrefab.AddComponent<Bullet>();
        Tank tank = LevelScene.Node("Tank", null).AddComponent<Tank>();
        tank.ball = bulletPrefab;
        tank.BulletSpawnParent = LevelScene.Node("Muzzle", tank.gameObject);
        tank.BulletSpawnParent.transform.localPosition = new Vector3(0, 1, 0);
        tank.gameObject.SetActive(true);

        Input.SetAxis("Horizontal", 1);
        Run(1);
        Assert.Equal(Vector3.zero, tank.transform.position);
        // One second of full right turn gives 330 degrees, that is 30 degrees clockwise, and the
        // tank does not move.
        Assert.Equal(330, tank.transform.rotation.eulerAngles.z, 2);
        Vector3 muzzle = tank.BulletSpawnParent.transform.position - tank.transform.position;
        Assert.Equal(0.5f, muzzle.x, 3);
        // The muzzle at local (0,1) rotated by -30 degrees lands at (sin 30, cos 30), about (0.5,
        // 0.866).
        Assert.Equal(0.866f, muzzle.y, 3);
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 1);
        Vector3 start = tank.transform.position;
        Run(1);
        Vector3 moved = tank.transform.position - start;
        Assert.Equal(2.75f, moved.magnitude, 2);
        // One second of forward input moves the tank 2.75 units along its facing, and x/y equals
        // tan 30, about 0.577.
        Assert.Equal(0.577f, moved.x / moved.y, 2);
        Input.SetAxis("Vertical", 0);
        Run(1.5f);
        Vector3 stopped = tank.transform.position;
        Run(1);
        // After the input is released the tank may coast, but after 1.5 seconds its position stops
        // changing.
        Assert.Equal(stopped, tank.transform.position);

        Input.PressKey(KeyCode.Space);
        Engine.Frame(0.1f);
        Bullet bullet = Object.FindObjectOfType<Bullet>();
        // The bullet is detached from the muzzle so that later tank movement does not carry it
        // along.
        Assert.True(bullet.transform.parent == null);
        Assert.Equal(330, bullet.transform.rotation.eulerAngles.z, 2);
        Vector3 fired = bullet.transform.position;
        Assert.Equal(0, (fired - tank.BulletSpawnParent.transform.position).magnitude, 3);
        Engine.Frame(0.1f);
        Vector3 flight = bullet.transform.position - fired;
        // One 0.1 second frame moves it 2 units, so bullets fly at 20 units per second along the
        // tank's facing.
        Assert.Equal(2, flight.magnitude, 3);
        Assert.Equal(0.577f, flight.x / flight.y, 2);
        Run(0.8f);
        Assert.True(bullet.gameObject.activeSelf);
        Engine.Frame(0.1f);
        // The bullet is still active at 0.9 seconds and is pooled away by 1.0 second.
        Assert.False(bullet.gameObject.activeSelf);

        Input.PressKey(KeyCode.Space);
        Engine.Frame(0.1f);
        // The next shot reactivates the same pooled bullet instead of creating a new one.
        Assert.True(bullet.gameObject.activeSelf);
        Run(1);
        Assert.False(bullet.gameObject.activeSelf);
        Input.PressKey(KeyCode.Space);
        Engine.Frame(0.1f);
        Enter(bullet, Tagged(CONSTANTS.ENEMY));
        // Hitting an ENEMY-tagged collider deactivates the bullet at once.
        Assert.False(bullet.gameObject.activeSelf);
    }
}
