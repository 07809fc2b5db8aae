/*
 * Cycles the held weapon through up to seven pickup slots, First to Seventh, using the counter
 * swipes as the slot to show. Each call reads swipes and picks the matching slot. If that slot's
 * object is the active scene object for one of eight clone names, the call runs ResetWeapons,
 * switches on that weapon's component and renderer, sets its animator bool and flag, and stores
 * the object in target with a fixed local pose. An empty slot wraps back to First, 8 always wraps,
 * 0 jumps to the highest filled slot, and other values change nothing.
 */
using UnityEngine;

public partial class PlayerHealth : MonoBehaviour {
    /// <summary>
    /// Swipe has no increment of its own. It reads swipes as the slot to show and writes it only to
    /// wrap back to 1 or, from 0, to move to the highest filled slot, so the counter must already
    /// name the wanted slot when the call begins. Every matching branch runs the same steps in the
    /// same order: ResetWeapons, the weapon's component and renderer switched on, its animator bool
    /// and flag set, then target assigned and given a fixed local position, scale and rotation.
    /// </summary>
    public void Swipe () {
        // Among the cases 1 to 7, slot 1 alone has no fallback. If First is empty or matches none
        // of the eight names, the call returns with no setting changed, since ResetWeapons is only
        // reached inside a branch that matched.
        if (swipes == 1) {
            // The empty check has to come first. GameObject.Find returns null when no active
            // object has the name, and null == null is true, so an empty First would otherwise
            // match the first clone name missing from the scene and reach target.transform with
            // target null.
            if (pickup.First == null) {
                // swipes already holds 1 in this case, so the write leaves it unchanged. What
                // matters is that this branch stops the name tests below from running on an empty
                // slot.
                swipes = 1;
            } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
				// ResetWeapons is called before any of the launcher's settings are written, so
				// whatever it changes is already done when the lines below switch the launcher on.
				// Moved after them, it would act on the new state instead.
				ResetWeapons ();
                // The launcher is switched on unconditionally. Picking the slot that is already
                // held therefore repeats the whole sequence, including the ResetWeapons call,
                // rather than being skipped.
                launcher.enabled = true;
                // GetComponent<Renderer> looks up the Renderer on theLauncher's object on every
                // call. If that object carries none, it returns null and the enabled write throws.
                // The call then stops with ResetWeapons done and the component above already on,
                // but with no animator bool, flag or pose set.
                theLauncher.GetComponent<Renderer> ().enabled = true;
                // Animator parameters are looked up by exact string, so the launcher drives the
                // parameter named Bazooka. Renaming it in the controller or here alone leaves the
                // animation untouched, and Unity only logs a warning for an unknown parameter
                // name.
                anim.SetBool ("Bazooka", true);
                // The launcher's flag on player is also called Bazooka, matching the animator
                // parameter rather than the clone name Pencil Launcher.
                player.Bazooka = true;
				// target is set to the slot's object itself, a reference to the scene object
				// rather than a copy, so the three transform writes below move and turn the held
				// weapon. The object previously in target keeps whatever this method last wrote to
				// it.
				target = pickup.First;
                // Local position is measured in the parent's space. (0.29, -0.35, 0) places the
                // launcher 0.29 along the parent's x axis and 0.35 against its y axis from the
                // parent's origin. Every pose in this method keeps z at 0.
                target.transform.localPosition = new Vector3 (0.29f, -0.35f, 0);
                // Of the eight poses, only the launcher keeps local scale at 1 on all three axes,
                // so it shows at its own size relative to the parent. The others shrink or
                // stretch; the grenade, for example, goes to 0.19.
                target.transform.localScale = new Vector3 (1, 1, 1);
                // With x and y at 0, this is a plain 160 degree turn about the local z axis.
                // Reading localEulerAngles back can give an equivalent triple rather than these
                // exact numbers, so a later check should not compare it with 160 directly.
                target.transform.localEulerAngles = new Vector3 (0, 0, 160);

            } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                // The sword is the only weapon whose animator parameter is not named after it. The
                // bool set is Equipped, so a controller that keys sword animations off any other
                // name will not react.
                anim.SetBool ("Equipped", true);
                // Seven weapons keep their flag on player, but the sword's flag is written to
                // pickup.Sword instead. Code that decides the held weapon from these flags has to
                // read pickup for the sword.
                pickup.Sword = true;
				target = pickup.First;
				// The sword is the only weapon placed at a negative x offset. At -0.02 it sits
				// just to the negative side of the parent's origin on x, and 0.45 below it on y.
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				// Scale (1, 1.72, 1) stretches only y. A sword 1 unit long along its own y axis
				// ends 1.72 units long in the parent's space, while its x and z size are
				// unchanged.
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				// 265 degrees about z is the same orientation as -95, and the value read back
				// later may be either form.
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);

            } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                // The animator parameter here is spelled ShotGun with a capital G, while the flag
                // on player is Shotgun. The string must match the controller exactly, case
                // included.
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				target = pickup.First;
				// (0.1, -0.65, 0) puts the shotgun 0.3 units lower in the parent's space than the
				// launcher, whose y offset is -0.35.
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				// The shotgun is the one weapon with three different scale values: 0.17 on x, 0.23
				// on y and 1 on z. Its width and height shrink by different amounts, while its
				// depth keeps its own size.
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1);
				// -90 about z is a quarter turn the opposite way from a positive angle, and Unity
				// may store and return it as 270.
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90);

            } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                // Only the Renderer on theStaff's own object is switched on. GetComponent does not
                // search child objects, so any renderers on children keep whatever state they had.
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.First;
				// (0, -0.55, 0) sets the staff straight below the parent's origin; it is the only
				// pose with no x offset at all.
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				// Unlike the shotgun, the staff scales z as well, shrinking uniformly to 0.45 so
				// its proportions are kept.
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				// The staff is the only pose with a nonzero y angle. Unity applies Euler angles
				// about z, then x, then y, so the staff is first turned 75.2 degrees about z and
				// then half a turn about y, which makes its front face the other way along z.
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);

            } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                // The animator parameter WaterGun keeps the clone name's capital G, while the flag
                // on player is Watergun with a small g. Each string has to be matched on its own
                // side.
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.First;
				// (0.18, -0.6, 0) places the water gun on the parent's x axis between the shotgun
				// at 0.1 and the launcher at 0.29.
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				// A uniform 0.34 keeps the water gun's proportions while drawing it at about a
				// third of its own size in the parent's space.
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				// 277 about z equals -83: just past three quarters of a turn one way, or just
				// under a quarter turn the other.
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);

            } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.First;
				// (0.26, -0.755, 0) differs from the machine gun's (0.26, -0.75, 0) only by 0.005
				// on y, so these two weapons sit at almost the same spot.
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				// A zero rotation is written rather than skipped, because the assignment replaces
				// whatever rotation the object carried before it was picked up. The boomerang
				// therefore ends aligned with its parent each time it is shown.
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);

            } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                // Granade is spelled the same way in the clone name, the animator parameter and
                // the flag on player, so a rename has to change all three strings together.
                anim.SetBool ("Granade", true);
                player.Granade = true;
				target = pickup.First;
				// The grenade's x offset is only 0.058, so it sits almost on the parent's x
				// origin, 0.483 below it on y.
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				// 300 about z is the same orientation as -60.
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);

            } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
				ResetWeapons ();
                // MachineGun is used as both the clone name and the animator parameter, while the
                // component field is machinegun and the flag on player is Machinegun.
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				// A uniform 0.3 keeps the machine gun's proportions. An object 2 units long in its
				// own space ends 0.6 units long relative to the parent.
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				// 3.45 degrees is the smallest nonzero turn among the eight poses, which leaves
				// the machine gun almost level with its parent.
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);

            }
        } else if (swipes == 2) {
            // A slot counts as empty here both when it was never set and when its object has been
            // destroyed, since Unity's overloaded == makes a destroyed object compare equal to
            // null. Either way the cycle falls back to First.
            if (pickup.Second == null) {
                // The counter is reset to 1 before the name tests. It therefore points at slot 1
                // afterwards even if First is empty or matches no name and nothing is equipped.
                swipes = 1;
                // When Second and First are both empty, the call ends with swipes at 1 and the
                // weapon settings left exactly as they were.
                if (pickup.First == null) {
                    // Nothing is carried. As in the swipes 1 case, the null test comes before the
                    // name tests in every block that wraps to First.
                } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
					// Each name in this fallback costs one more GameObject.Find. If First holds
					// the machine gun, all eight lookups run before its branch matches.
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					// The fallback gives First the very same pose as the swipes 1 case. After a
					// wrap, the launcher stands at (0.29, -0.35, 0) turned 160 degrees, just as if
					// slot 1 had been chosen directly.
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Second == GameObject.Find ("Pencil Launcher(Clone)")) {
				// Second is filled here and shown, and swipes is left at 2. No test looks at
				// First, so slot 1's object is not touched by this path.
				ResetWeapons ();
                launcher.enabled = true;
                theLauncher.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Bazooka", true);
                player.Bazooka = true;
				// From here on, target refers to slot 2's object and the old reference is dropped.
				// Returning to slot 1 later reassigns target from First; it does not restore a
				// saved value.
				target = pickup.Second;
				target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
				target.transform.localScale = new Vector3(1 ,1 ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
            } else if (pickup.Second == GameObject.Find ("TicTaxSword(Clone)")) {
				// Moving from a launcher in First to a sword in Second runs ResetWeapons once,
				// then switches on sword and theSword's renderer and sets Equipped. Nothing in
				// this branch turns the launcher off by name.
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Equipped", true);
                pickup.Sword = true;
				target = pickup.Second;
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
            } else if (pickup.Second == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				target = pickup.Second;
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
            } else if (pickup.Second == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.Second;
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
            } else if (pickup.Second == GameObject.Find ("WaterGun(Clone)")) {
				// When First and Second hold the same kind, say two active water guns, Find
				// returns only one of them. If Second is the other one, swipes 2 shows nothing and
				// leaves swipes at 2.
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.Second;
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
            } else if (pickup.Second == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.Second;
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
            } else if (pickup.Second == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Granade", true);
                player.Granade = true;
				target = pickup.Second;
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
            } else if (pickup.Second == GameObject.Find ("MachineGun(Clone)")) {
				// If Second holds an object whose name is none of the eight, every test fails and
				// the call ends with swipes still 2 and nothing changed. Only an empty Second
				// triggers the wrap.
				ResetWeapons ();
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.Second;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
            }
        } else if (swipes == 3) {
            // An empty Third ends the cycle even when a later slot is filled. With First, Second
            // and Fourth filled but Third empty, swipes 3 falls back to slot 1, and Fourth is
            // reached only by setting swipes to 4 directly or through the 0 case.
            if (pickup.Third == null) {
                // The wrap always lands on First rather than on the slot before. With First and
                // Second filled and Third empty, swipes 3 shows slot 1, not slot 2.
                swipes = 1;
                if (pickup.First == null) {
                } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Third == GameObject.Find ("Pencil Launcher(Clone)")) {
				// A filled Third is shown and swipes stays 3, the same pattern as slot 2. Each
				// case from 2 to 7 checks only its own slot and, when that slot is empty, First.
				ResetWeapons ();
                launcher.enabled = true;
                theLauncher.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Bazooka", true);
                player.Bazooka = true;
				// Each case writes target from its own slot, Third here. When a branch matches,
				// the slot index in swipes and the posed object therefore refer to the same slot.
				target = pickup.Third;
				target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
				target.transform.localScale = new Vector3(1 ,1 ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
            } else if (pickup.Third == GameObject.Find ("TicTaxSword(Clone)")) {
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Equipped", true);
                pickup.Sword = true;
				target = pickup.Third;
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
            } else if (pickup.Third == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				target = pickup.Third;
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
            } else if (pickup.Third == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.Third;
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
            } else if (pickup.Third == GameObject.Find ("WaterGun(Clone)")) {
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.Third;
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
            } else if (pickup.Third == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.Third;
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
            } else if (pickup.Third == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Granade", true);
                player.Granade = true;
				// Whichever slot the grenade sits in, it gets the same pose, animator bool and
				// flag. The weapon type, not the slot number, decides every value written.
				target = pickup.Third;
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
            } else if (pickup.Third == GameObject.Find ("MachineGun(Clone)")) {
				ResetWeapons ();
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.Third;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
            }
        } else if (swipes == 4) {
            // With slots 1 to 3 filled, a call at swipes 4 finds Fourth empty. The cycle closes
            // after three weapons and slot 1 is shown again.
            if (pickup.Fourth == null) {
                swipes = 1;
                if (pickup.First == null) {
                } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
					// The fallback calls ResetWeapons only if First matches a name. If First holds
					// an unknown object, the call ends with swipes at 1 and whatever was held
					// stays as it was.
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Fourth == GameObject.Find ("Pencil Launcher(Clone)")) {
				// A filled Fourth is reached either through a caller that set swipes to 4 or
				// through the 0 case, which picks 4 when Fourth is the highest filled slot.
				ResetWeapons ();
                launcher.enabled = true;
                theLauncher.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Bazooka", true);
                player.Bazooka = true;
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
				target.transform.localScale = new Vector3(1 ,1 ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
            } else if (pickup.Fourth == GameObject.Find ("TicTaxSword(Clone)")) {
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Equipped", true);
                pickup.Sword = true;
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
            } else if (pickup.Fourth == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
            } else if (pickup.Fourth == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
            } else if (pickup.Fourth == GameObject.Find ("WaterGun(Clone)")) {
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
            } else if (pickup.Fourth == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
            } else if (pickup.Fourth == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Granade", true);
                player.Granade = true;
				// Uniform 0.19 shrinks the grenade the most of any weapon. An object 1 unit wide
				// in its own space ends 0.19 units wide relative to the parent.
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
            } else if (pickup.Fourth == GameObject.Find ("MachineGun(Clone)")) {
				ResetWeapons ();
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.Fourth;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
            }
        } else if (swipes == 5) {
            // Slot 5 repeats the slot 2 pattern with Fifth in place of Second; only the slot field
            // and the index differ between these cases.
            if (pickup.Fifth == null) {
                swipes = 1;
                if (pickup.First == null) {
                } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					// First is posed here exactly as in the other fallbacks, so the slot the wrap
					// started from makes no difference to the result.
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Fifth == GameObject.Find ("Pencil Launcher(Clone)")) {
				ResetWeapons ();
                launcher.enabled = true;
                theLauncher.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Bazooka", true);
                player.Bazooka = true;
				// A filled Fifth is shown with swipes left at 5. Between calls, swipes and target
				// are what this method leaves to tell which slot and object are held.
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
				target.transform.localScale = new Vector3(1 ,1 ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
            } else if (pickup.Fifth == GameObject.Find ("TicTaxSword(Clone)")) {
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Equipped", true);
                pickup.Sword = true;
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
            } else if (pickup.Fifth == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				// If Fifth's object is inactive, GameObject.Find cannot return it, so no test
				// matches and swipes stays 5 with nothing changed. An empty Fifth, by contrast,
				// wraps to First.
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
            } else if (pickup.Fifth == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
            } else if (pickup.Fifth == GameObject.Find ("WaterGun(Clone)")) {
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
            } else if (pickup.Fifth == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
            } else if (pickup.Fifth == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Granade", true);
                player.Granade = true;
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
            } else if (pickup.Fifth == GameObject.Find ("MachineGun(Clone)")) {
				ResetWeapons ();
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.Fifth;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
            }
        } else if (swipes == 6) {
            // Slot 6 follows the same rule as the others: it is shown if filled; otherwise the
            // counter goes to 1 and First is shown.
            if (pickup.Sixth == null) {
                swipes = 1;
                if (pickup.First == null) {
                } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Sixth == GameObject.Find ("Pencil Launcher(Clone)")) {
				ResetWeapons ();
                launcher.enabled = true;
                theLauncher.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Bazooka", true);
                player.Bazooka = true;
				// A launcher in Sixth takes the same flag and animator bool as in any other slot.
				// SetBool with true on a parameter that is already true leaves the animator as it
				// is.
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
				target.transform.localScale = new Vector3(1 ,1 ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
            } else if (pickup.Sixth == GameObject.Find ("TicTaxSword(Clone)")) {
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Equipped", true);
                pickup.Sword = true;
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
            } else if (pickup.Sixth == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
            } else if (pickup.Sixth == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				// The staff's pose numbers are written out again in every case of this method.
				// Changing where the staff appears means changing each occurrence, or it will sit
				// differently depending on which slot or fallback showed it.
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
            } else if (pickup.Sixth == GameObject.Find ("WaterGun(Clone)")) {
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
            } else if (pickup.Sixth == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
            } else if (pickup.Sixth == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Granade", true);
                player.Granade = true;
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
            } else if (pickup.Sixth == GameObject.Find ("MachineGun(Clone)")) {
				ResetWeapons ();
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.Sixth;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
            }
        } else if (swipes == 7) {
            // Seventh is the last slot. An empty Seventh wraps to First like the others, and a
            // filled one is shown and leaves swipes at 7.
            if (pickup.Seventh == null) {
                swipes = 1;
                if (pickup.First == null) {
                } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Seventh == GameObject.Find ("Pencil Launcher(Clone)")) {
				ResetWeapons ();
                launcher.enabled = true;
                theLauncher.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Bazooka", true);
                player.Bazooka = true;
				// There is no eighth slot, so from a shown Seventh the cycle can return to First
				// only through the swipes 8 case, which wraps without any check.
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
				target.transform.localScale = new Vector3(1 ,1 ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
            } else if (pickup.Seventh == GameObject.Find ("TicTaxSword(Clone)")) {
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Equipped", true);
                pickup.Sword = true;
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
            } else if (pickup.Seventh == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
            } else if (pickup.Seventh == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
            } else if (pickup.Seventh == GameObject.Find ("WaterGun(Clone)")) {
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
            } else if (pickup.Seventh == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
            } else if (pickup.Seventh == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Granade", true);
                player.Granade = true;
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
            } else if (pickup.Seventh == GameObject.Find ("MachineGun(Clone)")) {
				ResetWeapons ();
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.Seventh;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
            }
        } else if (swipes == 8) {
			// Slot 8 has no pickup field, so this case resets swipes to 1 without any check and
			// shows First. It is the only wrap that does not depend on a slot being empty.
			swipes = 1;
            // From 8, the result is the same as a call at 1 except that the counter changes. For
            // example, with First holding the sword, Equipped is set and pickup.Sword becomes
            // true.
            if (pickup.First == null) {
            } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
				ResetWeapons ();
                launcher.enabled = true;
                theLauncher.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Bazooka", true);
                player.Bazooka = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
				target.transform.localScale = new Vector3(1 ,1 ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
            } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
				ResetWeapons ();
                sword.enabled = true;
                theSword.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Equipped", true);
                pickup.Sword = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
				target.transform.localScale = new Vector3(1f ,1.72f ,1);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
            } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
				ResetWeapons ();
                shotgun.enabled = true;
                theShotgun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("ShotGun", true);
                player.Shotgun = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
				target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
				target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
            } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
				ResetWeapons ();
                staff.enabled = true;
                theStaff.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Staff", true);
                player.Staff = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
				target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
				target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
            } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
				ResetWeapons ();
                watergun.enabled = true;
                theWatergun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("WaterGun", true);
                player.Watergun = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
				target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
            } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
				ResetWeapons ();
                boomerang.enabled = true;
                theBoomerang.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Boomerang", true);
                player.Boomerang = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
				target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
            } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
				ResetWeapons ();
                granade.enabled = true;
                theGranade.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("Granade", true);
                player.Granade = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
				target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
            } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
				ResetWeapons ();
                machinegun.enabled = true;
                theMachinegun.GetComponent<Renderer> ().enabled = true;
                anim.SetBool ("MachineGun", true);
                player.Machinegun = true;
				target = pickup.First;
				target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
				target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
				target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
            }
        } else if (swipes == 0) {
            // Swipes 0 searches downward for the highest filled slot, starting with the case where
            // Seventh through Second are all empty. The else-if conditions below cover every
            // combination of empty and filled slots, so exactly one branch runs.
            if (pickup.Seventh == null && pickup.Sixth == null && pickup.Fifth == null && pickup.Fourth == null && pickup.Third == null && pickup.Second == null) {
                // With Second to Seventh all empty, slot 1 is the only candidate. The counter
                // becomes 1 and First is shown, or nothing happens if First is empty too.
                swipes = 1;
                if (pickup.First == null) {
                } else if (pickup.First == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.First == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.First == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.First == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.First == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.First == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.First == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.First == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.First;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Seventh == null && pickup.Sixth == null && pickup.Fifth == null && pickup.Fourth == null && pickup.Third == null && pickup.Second != null) {
				// Second is the highest filled slot here, so swipes becomes 2. No null check
				// precedes the name tests because the branch condition already requires Second to
				// be non-null, so a null Find result can never match it.
				swipes = 2;
                if (pickup.Second == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.Second == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.Second == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.Second == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.Second == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.Second == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.Second == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.Second == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.Second;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Seventh == null && pickup.Sixth == null && pickup.Fifth == null && pickup.Fourth == null && pickup.Third != null) {
				// Third wins whenever Fourth to Seventh are empty, whatever Second holds. With
				// First and Third filled and Second empty, swipes becomes 3 and slot 3 is shown,
				// so a gap below does not stop this search.
				swipes = 3;
                if (pickup.Third == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.Third == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.Third == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.Third == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.Third == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.Third == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.Third == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.Third == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.Third;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Seventh == null && pickup.Sixth == null && pickup.Fifth == null && pickup.Fourth != null) {
				// Each condition checks one fewer slot than the one before it. Here only Fifth to
				// Seventh must be empty, and Fourth filled.
				swipes = 4;
                if (pickup.Fourth == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.Fourth == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.Fourth == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.Fourth == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.Fourth == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.Fourth == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.Fourth == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.Fourth == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.Fourth;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Seventh == null && pickup.Sixth == null && pickup.Fifth != null) {
				// Fifth is picked when Sixth and Seventh are empty. The counter is set before the
				// tests, so an unknown object in Fifth still leaves swipes at 5 with nothing
				// equipped.
				swipes = 5;
                if (pickup.Fifth == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.Fifth == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.Fifth == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.Fifth == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.Fifth == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.Fifth == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.Fifth == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.Fifth == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.Fifth;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Seventh == null && pickup.Sixth != null) {
				// Sixth needs only Seventh to be empty; whatever the lower slots hold does not
				// matter to this choice.
				swipes = 6;
                if (pickup.Sixth == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.Sixth == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.Sixth == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.Sixth == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.Sixth == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.Sixth == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.Sixth == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.Sixth == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					target = pickup.Sixth;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            } else if (pickup.Seventh != null) {
				// Reached only when Seventh is filled, this branch makes the highest slot win
				// outright. With all seven slots filled, swipes 0 moves straight to 7 and shows
				// Seventh.
				swipes = 7;
                if (pickup.Seventh == GameObject.Find ("Pencil Launcher(Clone)")) {
					ResetWeapons ();
                    launcher.enabled = true;
                    theLauncher.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Bazooka", true);
                    player.Bazooka = true;
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(0.29f ,-0.35f ,0);
					target.transform.localScale = new Vector3(1 ,1 ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 160);
                } else if (pickup.Seventh == GameObject.Find ("TicTaxSword(Clone)")) {
					ResetWeapons ();
                    sword.enabled = true;
                    theSword.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Equipped", true);
                    pickup.Sword = true;
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(-0.02f ,-0.45f ,0);
					target.transform.localScale = new Vector3(1f ,1.72f ,1);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 265	);
                } else if (pickup.Seventh == GameObject.Find ("Shotgun(Clone)")) {
					ResetWeapons ();
                    shotgun.enabled = true;
                    theShotgun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("ShotGun", true);
                    player.Shotgun = true;
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(0.1f ,-0.65f ,0);
					target.transform.localScale = new Vector3( 0.17f , 0.23f , 1 );
					target.transform.localEulerAngles = new Vector3(0 , 0 , -90 );
                } else if (pickup.Seventh == GameObject.Find ("Staff(Clone)")) {
					ResetWeapons ();
                    staff.enabled = true;
                    theStaff.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Staff", true);
                    player.Staff = true;
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(0 ,-0.55f ,0);
					target.transform.localScale = new Vector3( 0.45f , 0.45f , 0.45f);
					target.transform.localEulerAngles = new Vector3(0 , 180f , 75.2f);
                } else if (pickup.Seventh == GameObject.Find ("WaterGun(Clone)")) {
					ResetWeapons ();
                    watergun.enabled = true;
                    theWatergun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("WaterGun", true);
                    player.Watergun = true;
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(0.18f , -0.6f ,0);
					target.transform.localScale = new Vector3(0.34f , 0.34f ,0.34f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 277);
                } else if (pickup.Seventh == GameObject.Find ("Boomerang(Clone)")) {
					ResetWeapons ();
                    boomerang.enabled = true;
                    theBoomerang.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Boomerang", true);
                    player.Boomerang = true;
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(0.26f , -0.755f ,0);
					target.transform.localScale = new Vector3(0.23f , 0.23f ,0.23f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 0);
                } else if (pickup.Seventh == GameObject.Find ("Granade(Clone)")) {
					ResetWeapons ();
                    granade.enabled = true;
                    theGranade.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("Granade", true);
                    player.Granade = true;
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(0.058f , -0.483f ,0);
					target.transform.localScale = new Vector3(0.19f , 0.19f ,0.19f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 300);
                } else if (pickup.Seventh == GameObject.Find ("MachineGun(Clone)")) {
					ResetWeapons ();
                    machinegun.enabled = true;
                    theMachinegun.GetComponent<Renderer> ().enabled = true;
                    anim.SetBool ("MachineGun", true);
                    player.Machinegun = true;
					// target is Seventh, matching the swipes value of 7 set above. A later call at
					// 7 shows this same object again as long as it stays filled.
					target = pickup.Seventh;
					target.transform.localPosition = new Vector3(0.26f , -0.75f ,0);
					target.transform.localScale = new Vector3(0.3f , 0.3f , 0.3f);
					target.transform.localEulerAngles = new Vector3(0 , 0 , 3.45f);
                }
            }
        }
    }
}
