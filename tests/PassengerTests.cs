/*
 * Follows the passengers of the gameplay scene through pickup, walking to the bus, boarding and
 * drop-off. Enter lines send OnTriggerEnter to the bus's scripts with the tagged trigger's
 * collider. Layout puts f and M beside the bus, and FD and MD at it, each walking at speed 2 and
 * hiding after 5 seconds. The tests check each passenger's enabled state, animation clip, position
 * and parent, along with the cameras and markers shown.
 */
using UnityEngine;
using Xunit;

public class PassengerTests : GameTest
{
	static PassengerScript Passenger (string name)
	{
		// Searches every object, unlike GameObject.Find, which skips inactive ones.
		return Engine.objects.Find (o => o.name == name).GetComponent<PassengerScript> ();
	}

	[Fact]
	public void PickupStartsThePassengerAndACutSceneOnce ()
	{
		Play ("wait 7", "click Play", "click LevelOne");
		foreach (string[] pickup in new[] { new[] { "pickf", "f" }, new[] { "pickm", "M" } }) {
			// A pickup passenger starts disabled. Its trigger enables it and shows MainCam in
			// place of RccMainCam for about three seconds.
			Assert.False (Passenger (pickup [1]).enabled);
			Run ("enter " + pickup [0]);
			Assert.True (Passenger (pickup [1]).enabled);
			Assert.True (Shows ("MainCam"));
			Assert.False (Shows ("RccMainCam"));
			Run ("wait 2.9");
			Assert.True (Shows ("MainCam"));
			Run ("wait 0.2");
			Assert.False (Shows ("MainCam"));
			Assert.True (Shows ("RccMainCam"));
			// The used trigger is hidden, so FindGameObjectWithTag misses it and a second enter is
			// refused.
			Assert.StartsWith ("no bus or no object tagged " + pickup [0], Run ("enter " + pickup [0]));
		}
	}

	[Fact]
	public void PassengerWalksToTheNearerDoorHoldingTheBusThenBoards ()
	{
		Play ("wait 7", "click Play", "click LevelOne");
		Rigidbody bus = GameObject.Find ("Bus").GetComponent<Rigidbody> ();
		foreach (string[] walk in new[] { new[] { "pickf", "f", "Door1", "walk" }, new[] { "pickm", "M", "Door2", "maleWalk" } }) {
			PassengerScript p = Passenger (walk [1]);
			Vector3 start = p.transform.position, door = GameObject.Find (walk [2]).transform.position;
			// The bus is set moving. A walking passenger must zero its horizontal velocity and
			// leave the vertical -1.
			bus.velocity = new Vector3 (3, -1, 4);
			Run ("enter " + walk [0], "wait 0.5");
			Assert.Equal (new Vector3 (0, -1, 0), bus.velocity);
			Assert.True (p.GetComponent<Animation> ().IsPlaying (walk [3]));
			// f at (5.5, 2.5) is nearer Door1 at (1.5, 2), about 4.03 away against 6.02 for Door2.
			// Speed 2 over about 0.52 s closes just over 1 unit.
			Assert.InRange (Vector3.Distance (start, door) - Vector3.Distance (p.transform.position, door), 1, 1.1);
			Run ("wait 1");
			// One more second takes the passenger to the door, hides it and parents it to the bus.
			Assert.False (Shows (walk [1]));
			Assert.Same (bus.transform, p.transform.parent);
			Assert.True (Vector3.Distance (p.transform.position, door) <= 2);
		}
	}

	[Fact]
	public void DropPassengerWithoutItsFlagIdlesThenHides ()
	{
		Play ("wait 7", "click Play", "click LevelOne");
		PassengerScript p = Passenger ("FD");
		// FD is turned on by hand without its drop flag, so it plays idle and hides after 5
		// seconds.
		p.gameObject.SetActive (true);
		p.enabled = true;
		Run ("wait 4.9");
		Assert.True (Shows ("FD"));
		Assert.True (p.GetComponent<Animation> ().IsPlaying ("idle"));
		Run ("wait 0.2");
		Assert.False (Shows ("FD"));
	}

	[Fact]
	public void DropShowsThePassengerWhoHidesOnItsOwnFlag ()
	{
		// Both pickups and their cut scenes end before the drops begin.
		Play ("wait 7", "click Play", "click LevelOne", "enter pickm", "wait 4", "enter pickf", "wait 4");
		foreach (string[] drop in new[] { new[] { "dropm", "MD", "maleWalk" }, new[] { "dropf", "FD", "walk" } }) {
			Run ("enter " + drop [0]);
			Assert.True (Passenger (drop [1]).GetComponent<Animation> ().IsPlaying (drop [2]));
			// A drop plays the passenger's walk clip while the passenger stays hidden, and
			// MainCam1 replaces RccMainCam for three seconds.
			Assert.False (Shows (drop [1]));
			Assert.True (Shows ("MainCam1"));
			Assert.False (Shows ("RccMainCam"));
			Run ("wait 3");
			Assert.False (Shows ("MainCam1"));
			Assert.True (Shows ("RccMainCam"));
		}
		// Both static drop flags stay set, and GameTest's constructor clears them again before the
		// next test.
		Assert.True (collision.DropPassenger);
		Assert.True (MaleCollision.DropPassenger);
	}

	[Fact]
	public void MarkersFollowPickupsAndDrops ()
	{
		Play ("wait 7", "click Play", "click LevelOne");
		// Each pickup shows Drop, and each drop shows Parking. After both drops, Drop is gone.
		Assert.False (Shows ("Drop") || Shows ("Parking"));
		foreach (string gender in new[] { "f", "m" }) {
			Run ("enter pick" + gender);
			Assert.True (Shows ("Drop") && !Shows ("Parking"));
			Run ("enter drop" + gender);
			Assert.True (Shows ("Parking"));
		}
		Assert.False (Shows ("Drop"));
	}

	[Fact]
	public void PassengerMomentsAskNoAdWhileFinishingAsksItsPlacements ()
	{
		Play ("wait 7", "click Play", "click LevelOne");
		Assert.DoesNotContain ("ad ", Printed ("enter pickf", "enter dropf", "enter pickm", "enter dropm"));
		// Finishing prints its placements in order, beginning with the interstitial pair and then
		// the native removal.
		Assert.StartsWith ("ad ShowUnityAddAndAdmob (stand-in: no ad shown)\nad DestroyNativeSmallBottomCentre", Printed ("hit Finish"));
	}
}
