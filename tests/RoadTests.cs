/*
 * Exercises the road stage end to end: traffic movement and lane drift, road and mode triggers,
 * fence hits, the camera, pickups, wheels, lights, hints and the music object. The constructor
 * builds the city stage and runs two frames before reading the first car's Car1Script, so every
 * test starts from a stage whose scripts have already updated. Spawn and Obstacle place traffic
 * prefabs and bare colliders by x and z, and the tests then advance time through EngineHost and
 * read positions, flags and the scene loads recorded by EngineTest.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Traffic cars, the road's triggers, fences and the scenery of a stage.
/// </summary>
public class RoadTests : EngineTest
{
    readonly Scenes.Stage stage;
    readonly Car1Script car;

    public RoadTests()
    {
        stage = Scenes.City();
        EngineHost.RunFrames(2);
        car = stage.cars[0].GetComponent<Car1Script>();
    }

    GameObject Spawn(string name, float x, float z)
    {
        // Prefabs are searched across all three of the car's traffic lists; Single throws when a
        // name matches no prefab or more than one, so each name must be unique across them.
        GameObject[] prefabs = car.vehicles.Concat(car.vehiclesTW).Concat(car.vehiclesRev).ToArray();
        GameObject prefab = prefabs.Single(p => p.name == name);
        return Object.Instantiate(prefab, new Vector3(x, 0, z), prefab.transform.rotation);
    }

    static GameObject Obstacle(float x, float z)
    {
        // A plain object with a Collider is enough for traffic to treat it as a car beside or
        // ahead.
        GameObject obstacle = new GameObject("Obstacle");
        obstacle.transform.position = new Vector3(x, 0, z);
        obstacle.AddComponent<Collider>();
        return obstacle;
    }

    [Fact]
    public void StraightTrafficDrivesAheadAtItsOwnSpeed()
    {
        // Negative speeds belong to prefabs that drive toward lower z, so after one second Coupe
        // ends at z 850 and Truck at z 1150.
        foreach ((string name, float speed) in new[] { ("Truck", 150f), ("Sedan", 140f), ("Pickup", 130f), ("Coupe", -150f), ("Jeep", -140f), ("Lorry", -110f) })
        {
            GameObject traffic = Spawn(name, 60, 1000);
            EngineHost.RunSeconds(1);
            // Positions are compared as formatted text, so the check holds only to the precision
            // ToString prints.
            Assert.Equal(new Vector3(60, 0, 1000 + speed).ToString(), traffic.transform.position.ToString());
            Object.Destroy(traffic);
        }
    }

    [Fact]
    public void ABusStopsBehindACarAndGoesOnSlowerOnceTheWayIsClear()
    {
        GameObject bus = Spawn("Bus", 60, 100);
        GameObject ahead = Obstacle(60, 130);
        // With the obstacle 30 units ahead, the bus must not move at all during these five frames.
        EngineHost.RunFrames(5);
        Assert.Equal(100, bus.transform.position.z);
        Assert.Equal(30, bus.GetComponent<CarMoverScript>().movingSpeed);
        Object.Destroy(ahead);
        // Destroy takes effect at the end of the frame, so one frame passes before the timed
        // second starts.
        EngineHost.RunFrames(1);
        EngineHost.RunSeconds(1);
        // Once the way is clear the bus covers 30 units in one second, matching the movingSpeed
        // read above.
        Assert.Equal(130, bus.transform.position.z, 1);
    }

    [Fact]
    public void VansDriftRightAndTaxisLeftUnlessACarIsBeside()
    {
        GameObject van = Spawn("Van", 75, 3000);
        GameObject taxi = Spawn("Taxi", 70, 6000);
        EngineHost.RunSeconds(1);
        Assert.InRange(van.transform.position.x, 80f, 80.2f);
        Assert.InRange(taxi.transform.position.x, 64.8f, 65f);
        // The van moves forward 160 units per second while it drifts, so z goes from 3000 to 3160.
        Assert.Equal(3160, van.transform.position.z, 1);
        EngineHost.RunSeconds(1);
        // The second second shows the drift stops at the lane instead of carrying on.
        Assert.InRange(van.transform.position.x, 80f, 80.2f);
        Assert.InRange(taxi.transform.position.x, 64.8f, 65f);

        GameObject blockedVan = Spawn("Van", 70, 9000);
        GameObject blockedTaxi = Spawn("Taxi", 90, 12000);
        // Each obstacle sits on the side the vehicle would drift toward: 4 units right of the van
        // and 4 units left of the taxi.
        Obstacle(74, 9000);
        Obstacle(86, 12000);
        EngineHost.RunFrames(1);
        // The first frame shows no sideways movement while something is beside.
        Assert.Equal(70, blockedVan.transform.position.x);
        Assert.Equal(90, blockedTaxi.transform.position.x);
        EngineHost.RunSeconds(1);
        Assert.InRange(blockedVan.transform.position.x, 79, 80.2f);
        // After a second the vehicles have driven past the obstacles and drifted; the taxi has
        // only reached 80 to 81, not the 65 lane of the free taxi.
        Assert.InRange(blockedTaxi.transform.position.x, 80, 81);
    }

    [Fact]
    public void DriftingTrafficSlowsBehindACar()
    {
        GameObject van = Spawn("Van", 100, 3000);
        Obstacle(100, 3035);
        EngineHost.RunFrames(10);
        // Ten frames at 80 units per second with 60 frames a second give 3000 + 13.33, half the
        // 160 the free van makes.
        Assert.Equal(3000 + 10 * 80 / 60f, van.transform.position.z, 2);
    }

    [Fact]
    public void ThePlayerLaysTheNextRoadPieceAhead()
    {
        Collider player = stage.cars[0].GetComponent<Collider>();
        Collider traffic = Spawn("Bus", 73, 700).GetComponent<Collider>();
        // Traffic entering the road trigger must not lay a road piece.
        stage.roadTrigger.gameObject.SendMessage("OnTriggerEnter", traffic);
        EngineHost.RunFrames(1);
        Assert.Single(Roads());
        stage.roadTrigger.gameObject.SendMessage("OnTriggerEnter", player);
        EngineHost.RunFrames(1);
        // Pieces are 1480 long: the player's hit lays the next one at z 1480 with x back at 0.
        GameObject next = Roads().Single(r => r.transform.position.z == 1480);
        Assert.Equal(0, next.transform.position.x);
        GameObject nextTrigger = GameObject.FindGameObjectsWithTag("Untagged").Single(o => o.name == "RoadTrigger" && o.transform.parent == next.transform);
        // The new piece carries its own trigger halfway along, at 1480 + 740 = 2220.
        Assert.Equal(1480 + 740, nextTrigger.transform.position.z);
        nextTrigger.SendMessage("OnTriggerEnter", player);
        EngineHost.RunFrames(1);
        // Firing that trigger chains the road on to 2960, so each piece lays the next.
        Assert.Contains(Roads(), r => r.transform.position.z == 2960);
    }

    static GameObject[] Roads()
    {
        // Road pieces are found by name among untagged objects.
        return GameObject.FindGameObjectsWithTag("Untagged").Where(o => o.name == "Road").ToArray();
    }

    [Fact]
    public void TheModeTriggerReloadsModeSelectionForThePlayerOnly()
    {
        stage.modeTrigger.gameObject.SendMessage("OnTriggerEnter", Spawn("Bus", 73, 10).GetComponent<Collider>());
        EngineHost.RunFrames(1);
        // A traffic collider entering the mode trigger must record no scene load.
        Assert.Empty(loads);
        stage.modeTrigger.gameObject.SendMessage("OnTriggerEnter", stage.cars[0].GetComponent<Collider>());
        EngineHost.RunFrames(1);
        // The player's entry records exactly one load, of scene 3.
        Assert.Equal(3, loads.Single());
    }

    [Fact]
    public void AHardFenceHitSlowsCarOne()
    {
        GameObject fence = stage.fence.gameObject;
        car.currentVelocity = 52;
        // A contact with normal along x and a relative velocity of 1.5 along z leaves the speed
        // untouched.
        fence.SendMessage("OnCollisionEnter", new Collision(car.gameObject, new Vector3(0, 0, 1.5f), new ContactPoint(new Vector3(40, 0, 0), Vector3.right)));
        Assert.Equal(52, car.currentVelocity);
        fence.SendMessage("OnCollisionEnter", new Collision(car.gameObject, new Vector3(3, 0, 0)));
        // A hit at 3 along x takes 5 off, from 52 to 47.
        Assert.Equal(47, car.currentVelocity);
        fence.SendMessage("OnCollisionEnter", new Collision(car.gameObject, new Vector3(3, 0, 0)));
        // The same hit again leaves 47, so the cut does not repeat.
        Assert.Equal(47, car.currentVelocity);
        // Traffic hitting the fence carries no assertion; the call only has to go through.
        fence.SendMessage("OnCollisionEnter", new Collision(Spawn("Bus", 40, 0), new Vector3(3, 0, 0)));
    }

    [Fact]
    public void TheCameraFollowsThePlayer()
    {
        car.PointerEnterAccelerator();
        EngineHost.RunSeconds(2);
        Vector3 player = car.transform.position;
        // The camera keeps x at 73, sits 6 above the player and 14 behind it.
        Assert.Equal(new Vector3(73, player.y + 6, player.z - 14).ToString(), car.cam1.transform.position.ToString());
    }

    [Fact]
    public void PickupsTurnAndVanishAfterTheirTime()
    {
        GameObject pickup = Object.Instantiate(car.timeUp, new Vector3(60, 0, 500), Quaternion.Euler(0, -90, 0));
        EngineHost.RunSeconds(1);
        Vector3 forward = pickup.transform.TransformDirection(Vector3.forward);
        // Spawned facing along -x, after one second the pickup faces along -z.
        Assert.Equal(0, forward.x, 3);
        Assert.Equal(-1, forward.z, 3);
        EngineHost.RunSeconds(18.9f);
        // The pickup is still tagged TimeUp at 19.9 seconds and gone by 20.1, so its lifetime lies
        // between the two.
        Assert.Contains(pickup, GameObject.FindGameObjectsWithTag("TimeUp"));
        EngineHost.RunSeconds(0.2f);
        Assert.DoesNotContain(pickup, GameObject.FindGameObjectsWithTag("TimeUp"));
    }

    [Fact]
    public void WheelsTurnAndAnObjectFollowsAnother()
    {
        Transform wheel = new GameObject("Wheel").AddComponent<WheelRotator>().transform;
        GameObject leader = new GameObject("Leader");
        leader.transform.position = new Vector3(0.5f, 0, 0);
        MoveOtherObjectSameScript mover = leader.AddComponent<MoveOtherObjectSameScript>();
        mover.other = new GameObject("Follower").transform;
        EngineHost.RunFrames(2);
        Vector3 forward = wheel.TransformDirection(Vector3.forward);
        // Two frames at 60 a second turn the wheel 500 degrees a second times 2/60, about 16.67
        // degrees about x.
        Assert.Equal(new Vector3(0, (float)System.Math.Sin(500 * System.Math.PI / 180 / 30), (float)System.Math.Cos(500 * System.Math.PI / 180 / 30)).ToString(), forward.ToString());
        Assert.Equal(0.5f, mover.other.position.x, 4);
        leader.transform.position = new Vector3(3, 0, 40);
        EngineHost.RunFrames(1);
        // After the leader jumps, one frame brings the follower to the leader's exact position.
        Assert.Equal(leader.transform.position.ToString(), mover.other.position.ToString());
    }

    [Fact]
    public void LightsFlashOnTheirOwnIntervals()
    {
        GameObject light1 = stage.lights.Light1;
        GameObject light2 = stage.lights.Light2;
        // Both lights start off; light 1 comes on first at 0.5 seconds and by 1 second the two
        // have swapped.
        Assert.False(light1.activeSelf);
        Assert.False(light2.activeSelf);
        EngineHost.RunSeconds(0.5f);
        Assert.True(light1.activeSelf);
        Assert.False(light2.activeSelf);
        EngineHost.RunSeconds(0.5f);
        Assert.False(light1.activeSelf);
        Assert.True(light2.activeSelf);
    }

    [Fact]
    public void HintsHideAfterTheirTimeAndCountAgainWhenShown()
    {
        GameObject hint = car.timeUpTxt;
        hint.SetActive(true);
        EngineHost.RunSeconds(0.9f);
        Assert.True(hint.activeSelf);
        EngineHost.RunSeconds(0.2f);
        // The hint hides between 0.9 and 1.1 seconds after being shown.
        Assert.False(hint.activeSelf);
        hint.SetActive(true);
        EngineHost.RunSeconds(0.9f);
        // Showing it again restarts the count, so it is still visible 0.9 seconds later.
        Assert.True(hint.activeSelf);
    }

    [Fact]
    public void MusicObjectSurvivesSceneLoadsAndStaysOne()
    {
        Reset();
        // Building the title scene twice must still leave only one Music object.
        Scenes.Title();
        SceneLoaderScript play = Started(Scenes.Title().GetComponent<SceneLoaderScript>());
        Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
        play.LoadScene();
        RunUntilScene(1);
        // The Music object is still there, and still single, after moving to scene 1.
        Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
    }
}
