/*
 * Checks the race scripts for road blocks, barriers, fuel, timer, distance and drift on a scene
 * built by SceneTest.Race or by hand. Each test advances Engine by frames or seconds, then reads
 * positions, UI text, scales, static fields, or which named objects still exist. Where play ends,
 * can_play is set back to true and OneCopy confirms the score table was still put in the scene
 * only once.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrackTests : SceneTest
{
    [Fact]
    public void Road_blocks_left_of_centre_come_toward_the_car_and_are_removed_80_behind_it()
    {
        // Race places the car with its target 10 ahead and holds right, left and up.
        Race();
        RoadBlock block = Block(-3, 20);
        block.name = "Left Block";
        Transform left = block.transform.parent;
        left.name = "Left";
        Transform right = Block(3, 20).transform.parent;
        // After 1.1 seconds the blocks are measured over a further 0.5: the left one must move 15
        // toward smaller z and the right one 15 toward larger z, 30 units per second each.
        Engine.Run(1.1f);
        float leftZ = left.position.z, rightZ = right.position.z;
        Engine.Run(0.5f);
        Assert.Equal(leftZ - 15, left.position.z, 1);
        Assert.Equal(rightZ + 15, right.position.z, 1);

        // The left parent survives 2 more seconds and is gone after 1.1 more, along with its
        // child; the right parent, still named RoadBlock, remains.
        Engine.Run(2);
        Assert.NotNull(GameObject.Find("Left"));
        Engine.Run(1.1f);
        Assert.Null(GameObject.Find("Left"));
        Assert.Null(GameObject.Find("Left Block"));
        Assert.NotNull(GameObject.Find("RoadBlock"));
    }

    [Fact]
    public void Barrier_centres_plays_on_contact_and_is_gone_after_0_6_seconds_or_40_behind_the_car()
    {
        Race();
        // A trigger barrier at x -4 with center set must snap to x 0 on the first frame, while a
        // still barrier at z -45 is removed then.
        RoadBlock_01 barrier = Make<RoadBlock_01>("Barrier", typeof(Animation), typeof(AudioSource), typeof(Collider));
        barrier.GetComponent<Collider>().isTrigger = true;
        barrier.transform.position = new Vector3(-4, 0, 60);
        barrier.center = true;
        barrier.roadblock = barrier.gameObject;
        RoadBlock_01 behind = Make<RoadBlock_01>("Behind");
        behind.transform.position = new Vector3(0, 0, -45);
        behind.move = false;
        Engine.Frame();
        Assert.Equal(0, barrier.transform.position.x);
        Assert.Null(GameObject.Find("Behind"));

        // A collider placed on the barrier starts its animation and sound; the barrier survives
        // 0.5 seconds and is gone by 0.6.
        GameObject rock = new GameObject("Rock", typeof(Collider));
        rock.transform.position = barrier.transform.position;
        Engine.Frame();
        Assert.True(barrier.GetComponent<Animation>().isPlaying);
        Assert.True(barrier.GetComponent<AudioSource>().isPlaying);
        Engine.Run(0.5f);
        Assert.NotNull(GameObject.Find("Barrier"));
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("Barrier"));
    }

    [Fact]
    public void Fuel_drains_refills_by_0_4_up_to_1_and_running_empty_ends_the_race_once()
    {
        Race();
        Fuel_Controller fuel = Make<Fuel_Controller>("Fuel", typeof(RectTransform));
        fuel.scoretable_restart = player.scoretable_restart;
        Transform gauge = fuel.transform;
        // One second of drain takes the y scale from 1 to 0.97, 0.03 per second.
        Engine.Run(1);
        Assert.Equal(0.97f, gauge.localScale.y, 3);

        // From 0.5, one Fuel_Add over 0.5 seconds reaches about 0.885, which is 0.4 added minus
        // 0.015 drained; a second one would pass 1, so the scale must stop at 1.
        gauge.localScale = new Vector3(1, 0.5f, 1);
        fuel.SendMessage("Fuel_Add", SendMessageOptions.DontRequireReceiver);
        Engine.Run(0.5f);
        Assert.Equal(0.885f, gauge.localScale.y, 2);
        fuel.SendMessage("Fuel_Add", SendMessageOptions.DontRequireReceiver);
        Engine.Run(0.52f);
        Assert.InRange(gauge.localScale.y, 0.999f, 1f);

        // From 0.01 the gauge empties within a second, stops at 0 rather than going negative, and
        // ends play.
        gauge.localScale = new Vector3(1, 0.01f, 1);
        Engine.Run(1);
        Assert.Equal(0, gauge.localScale.y);
        Assert.False(Controller.can_play);
        Controller.can_play = true;
        Engine.Run(0.5f);
        Assert.True(OneCopy("Scoretable_Restart"));
    }

    [Fact]
    public void Timer_counts_down_once_warns_below_10_and_at_0_stops_play_with_one_score_table()
    {
        Race();
        Timer_Controller timer = Make<Timer_Controller>("Timer", typeof(Text));
        timer.scoretable = new GameObject("Scoretable");
        Timer_Controller shade = Make<Timer_Controller>("Timer Shade", typeof(Text));
        shade.shade = true;
        RawImage warning = Make<Timer_Warning>("Warning", typeof(RawImage)).GetComponent<RawImage>();
        // From the 30 set by the base constructor, 1.05 seconds shows 29 on both the timer and its
        // shade copy, with no warning yet.
        Engine.Run(1.05f);
        Assert.Equal("29", timer.GetComponent<Text>().text);
        Assert.Equal("29", shade.GetComponent<Text>().text);
        Assert.False(warning.enabled);

        // Below 10 the warning must flip between each pair of samples taken 0.3 seconds apart.
        Timer_Controller.time = 9.5f;
        bool[] blink = new bool[3];
        for (int i = 0; i < 3; i++)
        {
            Engine.Run(0.3f);
            blink[i] = warning.enabled;
        }
        Assert.NotEqual(blink[0], blink[1]);
        Assert.NotEqual(blink[1], blink[2]);

        // 0.15 seconds left runs out within 0.5, showing 0 and stopping play.
        Timer_Controller.time = 0.15f;
        Engine.Run(0.5f);
        Assert.False(Controller.can_play);
        Assert.Equal("0", timer.GetComponent<Text>().text);
        Controller.can_play = true;
        Engine.Run(0.5f);
        Assert.True(OneCopy("Scoretable"));

        // Raising the time back to 20 must turn the warning off.
        Timer_Controller.time = 20;
        Engine.Run(0.35f);
        Assert.False(warning.enabled);
    }

    [Fact]
    public void Distance_shows_whole_metres_to_the_checkpoint_and_the_bar_scales_z_by_438_over_it()
    {
        // No Race here: a bare Player object and a CheckPoint at z 876 are enough.
        Controller.can_play = true;
        GameObject car = new GameObject("Player");
        new GameObject("CheckPoint").transform.position = new Vector3(0, 0, 876);
        Text distance = Make<Distance_To_CheckPoint>("Distance", typeof(Text)).GetComponent<Text>();
        Transform bar = Make<Progress_Bar_Player>("Progress Bar", typeof(RectTransform)).transform;
        Engine.Run(0.35f);
        Assert.Equal("876m", distance.text);

        // At z 100.4 the distance is 775.6, shown as 776m; the bar's x is 100.4 times 438 over
        // 876, which is 50.2.
        car.transform.position = new Vector3(0, 0, 100.4f);
        Engine.Run(0.25f);
        Assert.Equal("776m", distance.text);
        Engine.Run(0.6f);
        Assert.Equal(50.2f, bar.localPosition.x, 3);
    }

    [Fact]
    public void Drift_grows_with_the_skid_sound_and_joins_the_total_when_it_stops()
    {
        Controller.can_play = true;
        // A leftover total of 7 must be reset to 0 on the first frame.
        Controller_Times.times = 2;
        AudioSource skid = Make<AudioSource>("Skid Sound AudioSource");
        skid.volume = 0;
        Controller_Drift drift = Make<Controller_Drift>("Drift", typeof(Text));
        drift.drifting = skid.gameObject;
        Text text = drift.GetComponent<Text>();
        Controller_Drift.drift_total = 7;
        Engine.Frame();
        Assert.Equal(0, Controller_Drift.drift_total);

        // A skid volume of 0.5 counts as drifting and one second of it shows 80; dropping to 0.1
        // ends the drift, adds about 80 to the total and resets the text to 0.
        skid.volume = 0.5f;
        Engine.Run(1);
        Assert.True(Controller_Drift.is_drifting);
        Assert.Equal("80", text.text);

        skid.volume = 0.1f;
        Engine.Frame();
        Assert.False(Controller_Drift.is_drifting);
        Assert.InRange(Controller_Drift.drift_total, 79, 80);
        Assert.Equal("0", text.text);

        // After a crash the skid sound no longer adds to the shown drift.
        Player.crashed = true;
        skid.volume = 0.5f;
        Engine.Run(0.5f);
        Assert.Equal("0", text.text);
    }
}
