// The host's part: builds the race and garage scenes as their scene files would, sets the
// Inspector fields, and plays the keys and buttons that Unity's UI and keyboard would send.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static T Make<T>(string name, params Type[] others) where T : Component
    {
        Type[] types = new Type[others.Length + 1];
        others.CopyTo(types, 0);
        types[others.Length] = typeof(T);
        return new GameObject(name, types).GetComponent<T>();
    }

    static void Main()
    {
        Race();
        Garage();
    }

    static void Race()
    {
        // Prefabs; their art is left out.
        GameObject scoretable = new GameObject("Scoretable");
        GameObject scoretable_restart = new GameObject("Scoretable_Restart");
        GameObject effect_explosion = new GameObject("Effect_Explosion");
        GameObject effect_score = new GameObject("Effect_Score");

        new GameObject("Controller", typeof(Controller));
        Transform target = new GameObject("Player Position").transform;
        target.position = new Vector3(0, 0, 10);
        Camera camera = Make<Camera>("Camera Point", typeof(Camera_Point));
        Player player = Make<Player>("Player", typeof(AudioSource), typeof(Collider));
        GameObject car = player.gameObject;
        car.tag = "Player";
        car.GetComponent<Collider>().size = new Vector3(2, 1, 4);
        player.player_position = target;
        player.camera_point = camera.gameObject;
        player.scoretable_restart = scoretable_restart;
        player.effect_explosion = effect_explosion;
        player.audio_crash = new AudioClip();
        player.audio_turbo = new AudioClip();

        new GameObject("CheckPoint").transform.position = new Vector3(0, 0, 1500);
        AudioSource skid = Make<AudioSource>("Skid Sound AudioSource");
        skid.volume = 0;

        // The HUD.
        Timer_Controller timer = Make<Timer_Controller>("Timer", typeof(Text));
        timer.scoretable = scoretable;
        Make<Timer_Controller>("Timer Shade", typeof(Text)).shade = true;
        Make<Timer_Warning>("Timer Warning", typeof(RawImage));
        Text distance = Make<Distance_To_CheckPoint>("Distance", typeof(Text)).GetComponent<Text>();
        Make<Progress_Bar_Player>("Progress Bar Player", typeof(RectTransform));
        Controller_Drift drift = Make<Controller_Drift>("Drift", typeof(Text));
        drift.drifting = skid.gameObject;
        Fuel_Controller fuel = Make<Fuel_Controller>("Fuel", typeof(RectTransform));
        fuel.scoretable_restart = scoretable_restart;
        Make<Braking_Sound>("Braking Sound", typeof(AudioSource));

        Buttons buttons = Make<Buttons>("Buttons");
        buttons.right = buttons.left = buttons.up = true;
        new GameObject("Audio_Controller");
        new GameObject("Shop");
        new GameObject("Button_Sound");

        // A road block as its prefab is built: a parent on the road and a child with the trigger.
        GameObject road_block = new GameObject("RoadBlock Parent");
        road_block.transform.position = new Vector3(5, 0, 600);
        RoadBlock block = Make<RoadBlock>("RoadBlock", typeof(Collider));
        block.transform.parent = road_block.transform;
        block.transform.localPosition = new Vector3(0, 0, 0);
        block.GetComponent<Collider>().size = new Vector3(4, 2, 2);
        block.GetComponent<Collider>().isTrigger = true;
        block.effect_explosion = effect_explosion;
        block.effect_score = effect_score;

        RoadBlock_01 barrier = Make<RoadBlock_01>("Barrier", typeof(Animation), typeof(AudioSource), typeof(Collider));
        barrier.transform.position = new Vector3(-3, 0, 80);
        barrier.center = true;
        barrier.roadblock = barrier.gameObject;
        barrier.GetComponent<Collider>().size = new Vector3(16, 2, 1);
        barrier.GetComponent<Collider>().isTrigger = true;

        Console.WriteLine("Race");
        for (int frame = 1; Controller.can_play || frame < 10; frame++)
        {
            if (frame == 25) buttons.SendMessage("Accelerate_Start", SendMessageOptions.DontRequireReceiver);
            if (frame == 140) Input.Press("right");
            if (frame == 155) Input.Release("right");
            // The car's audio, outside these scripts, raises the skid sound while it turns.
            skid.volume = Player.turn_right ? 0.5f : 0;
            if (frame == 200) Input.Press("up");
            if (frame == 350) buttons.SendMessage("Brake_Start", SendMessageOptions.DontRequireReceiver);
            if (frame == 375) buttons.SendMessage("Brake_Stop", SendMessageOptions.DontRequireReceiver);
            Engine.Frame();
            if (frame % 50 == 0)
                Console.WriteLine("{0,3:f0}s speed {1,5:f1}  x {2,5:f2}  timer {3,2}  distance {4,5}  drift {5,3}  fuel {6:f2}  fov {7:f1}",
                    Time.time, Player.speed, car.transform.position.x, timer.GetComponent<Text>().text, distance.text,
                    drift.GetComponent<Text>().text, fuel.transform.localScale.y, camera.fieldOfView);
        }
        Engine.Run(1.5f);
        Console.WriteLine(GameObject.Find("Scoretable_Restart(Clone)") != null ? "Score table: restart"
            : GameObject.Find("Scoretable(Clone)") != null ? "Score table: time's up" : "Score table: none");
    }

    static void Garage()
    {
        Engine.Clear();
        new GameObject("Audio_Controller");
        Renderer[] parts = new Renderer[8];
        for (int n = 1; n <= 8; n++)
        {
            item_i_Update part = Make<item_i_Update>("item_i " + n, typeof(Renderer));
            part.@object = n;
            parts[n - 1] = part.GetComponent<Renderer>();
        }
        Button_item_i button = Make<Button_item_i>("Button item_i 3");
        button.item_i = 3;
        Engine.Frame();
        button.SendMessage("Set", SendMessageOptions.DontRequireReceiver);
        Engine.Run(0.5f);

        Console.WriteLine("Garage");
        for (int n = 1; n <= 8; n++)
            if (parts[n - 1].enabled) Console.WriteLine("Visible part: item_i " + n);
        Console.WriteLine("Saved player_object_01_item_i: " + PlayerPrefs.GetInt("player_object_01_item_i"));
    }
}
