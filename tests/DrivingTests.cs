using UnityEngine;
using Xunit;

public class DrivingTests : SceneTest
{
    [Fact]
    public void Buttons_accelerate_coast_and_brake_the_car_with_its_engine_and_brake_sounds()
    {
        Race();
        AudioSource engine = car.GetComponent<AudioSource>();
        AudioSource brakes = Make<Braking_Sound>("Braking Sound", typeof(AudioSource)).GetComponent<AudioSource>();

        Send("Accelerate_Start");
        Engine.Run(0.5f);
        Assert.InRange(Player.speed, 59.5f, 61f);
        Assert.InRange(car.transform.position.z, 21f, 24f);
        Assert.Equal(Player.speed / 100, engine.pitch, 4);
        Assert.Equal(0, brakes.volume);

        // 60 to 80 at 20 a second, 80 to 100 at 12, and no more from the accelerator past 100.
        Engine.Run(4);
        Assert.InRange(Player.speed, 100f, 100.5f);

        Send("Accelerate_Stop");
        float before = Player.speed;
        Engine.Run(1);
        Assert.Equal(before - 10, Player.speed, 1);

        Send("Brake_Start");
        Engine.Run(0.1f);
        Assert.Equal(before - 18, Player.speed, 1);
        Assert.Equal(1, brakes.volume);
        Engine.Run(1.5f);
        Assert.Equal(0, Player.speed);
        Assert.Equal(0, brakes.volume);
        Assert.Equal(0.2f, engine.pitch);
        Send("Brake_Stop");

        Controller.paused = true;
        Engine.Frame();
        Assert.Equal(0, engine.volume);
    }

    [Fact]
    public void Turn_buttons_and_arrow_keys_move_the_target_up_to_8_aside_and_the_car_follows_above_speed_10()
    {
        Race();
        Send("Accelerate_Start");
        Engine.Run(0.5f);

        Send("Button_Turn_Right");
        Engine.Run(1);
        Assert.InRange(target.position.x, 8f, 8.4f);
        Assert.InRange(car.transform.position.x, 6f, 8.4f);
        Send("Button_Not_Turn_Right");

        Input.Press("left");
        Engine.Run(0.5f);
        Input.Release("left");
        Engine.Frame();
        float x = target.position.x;
        Assert.InRange(x, -1.5f, -0.5f);
        Engine.Run(0.5f);
        Assert.Equal(x, target.position.x);

        Send("Accelerate_Stop");
        Send("Brake_Start");
        Engine.Run(2);
        Send("Button_Turn_Left");
        Engine.Run(0.5f);
        Assert.Equal(x, target.position.x);
        Send("Button_Not_Turn_Left");
    }

    [Fact]
    public void Up_key_gives_one_8_second_turbo_to_120_and_widens_the_camera_to_68()
    {
        Race();
        Camera camera = player.camera_point.GetComponent<Camera>();
        Send("Accelerate_Start");
        Input.Press("up");
        Engine.Frame();
        Assert.True(Player.turbo);

        Engine.Run(0.5f);
        Assert.InRange(camera.fieldOfView, 68f, 68.4f);
        Engine.Run(7);
        Assert.True(Player.turbo);
        Assert.InRange(Player.speed, 119.9f, 121.1f);

        Engine.Run(1.5f);
        Assert.False(Player.turbo);
        Assert.InRange(camera.fieldOfView, 59.6f, 60f);

        // The one turbo is spent.
        Send("Button_Turbo");
        Engine.Frame();
        Assert.False(Player.turbo);
    }

    [Fact]
    public void Road_block_without_shield_crashes_the_car_once_and_the_camera_point_coasts_to_a_stop()
    {
        Race();
        Block(0, 5);
        Send("Accelerate_Start");
        Engine.Run(0.5f);
        Assert.False(Controller.can_play);
        Assert.True(Player.crashed);
        Assert.Equal(0, Player.speed);
        Assert.Null(GameObject.Find("Scoretable_Restart(Clone)"));

        Engine.Run(1);
        Assert.True(OneCopy("Scoretable_Restart"));
        car.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
        Engine.Run(1.5f);
        Assert.True(OneCopy("Scoretable_Restart"));

        // From 40, losing 8 a second: stopped after 5 seconds, about 100 on.
        Engine.Run(3);
        Transform point = player.camera_point.transform;
        float z = point.position.z;
        Engine.Run(1);
        Assert.Equal(z, point.position.z);
        Assert.InRange(z, 99f, 101f);
    }

    [Fact]
    public void Shield_makes_a_road_block_explode_for_score_for_12_seconds_while_its_bar_drains()
    {
        Race();
        GameObject holder = new GameObject("Shield");
        Shield_Controller bar = Make<Shield_Controller>("Shield Bar", typeof(RectTransform));
        bar.transform.parent = holder.transform;
        Player.shield_qty = 1;
        car.SendMessage("Shield", SendMessageOptions.DontRequireReceiver);
        Assert.True(Player.shield);

        RoadBlock block = Block(0, 5);
        block.effect_explosion = new GameObject("Effect_Explosion");
        block.effect_score = new GameObject("Effect_Score");
        int score = Score_Controller.score;
        Send("Accelerate_Start");
        Engine.Run(0.5f);
        Assert.True(Controller.can_play);
        Assert.True(block.exploded);
        Assert.Equal(score + 100, Score_Controller.score);
        Assert.True(OneCopy("Effect_Score"));
        Assert.Same(block.transform, GameObject.Find("Effect_Explosion(Clone)").transform.parent);
        Engine.Run(1);
        Assert.True(block.transform.parent.position.y > 5);

        Engine.Run(10.3f);
        Assert.True(Player.shield);
        Assert.InRange(bar.transform.localScale.y, 0.15f, 0.2f);
        Engine.Run(0.3f);
        Assert.False(Player.shield);
        Assert.Null(GameObject.Find("Shield"));
        Assert.Null(GameObject.Find("Shield Bar"));
    }
}
