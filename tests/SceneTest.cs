using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scripts share static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the few objects a test needs on a fresh scene, as the scene file would.</summary>
public abstract class SceneTest
{
    protected GameObject car;
    protected Player player;
    protected Transform target;
    protected GameObject buttons;

    protected SceneTest()
    {
        Engine.Clear();
        Controller.can_play = false;
        Controller.paused = false;
        Controller.player_object = 1;
        Player.accelerating = false;
        Player.crashed = false;
        Player.shield_qty = 0;
        Timer_Controller.time = 30;
        Controller_Times.times = 1;
    }

    protected static T Make<T>(string name, params Type[] others) where T : Component
    {
        List<Type> types = new List<Type>(others) { typeof(T) };
        return new GameObject(name, types.ToArray()).GetComponent<T>();
    }

    /// <summary>A started race: the Controller, the car with its target 10 ahead, its camera point, and the Buttons.</summary>
    protected void Race()
    {
        new GameObject("Controller", typeof(Controller));
        target = new GameObject("Player Position").transform;
        target.position = new Vector3(0, 0, 10);
        player = Make<Player>("Player", typeof(AudioSource), typeof(Collider));
        car = player.gameObject;
        car.tag = "Player";
        player.player_position = target;
        player.camera_point = new GameObject("Camera Point", typeof(Camera), typeof(Camera_Point));
        player.scoretable_restart = new GameObject("Scoretable_Restart");
        Buttons keys = Make<Buttons>("Buttons");
        keys.right = keys.left = keys.up = true;
        buttons = keys.gameObject;
        Engine.Frame();
    }

    protected void Send(string message)
    {
        buttons.SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>A road block as its prefab is built: a parent on the road and a child with RoadBlock and a trigger.</summary>
    protected static RoadBlock Block(float x, float z)
    {
        GameObject parent = new GameObject("RoadBlock");
        parent.transform.position = new Vector3(x, 0, z);
        RoadBlock block = Make<RoadBlock>("Block", typeof(Collider));
        block.GetComponent<Collider>().isTrigger = true;
        block.transform.parent = parent.transform;
        block.transform.localPosition = new Vector3(0, 0, 0);
        return block;
    }

    /// <summary>True when exactly one copy of the prefab has been put in the scene.</summary>
    protected static bool OneCopy(string prefab)
    {
        GameObject copy = GameObject.Find(prefab + "(Clone)");
        if (copy == null) return false;
        copy.name = "seen";
        bool one = GameObject.Find(prefab + "(Clone)") == null;
        copy.name = prefab + "(Clone)";
        return one;
    }
}

/// <summary>Stands for the sound, shop and button scripts that receive the scripts' messages.</summary>
public class Listener : MonoBehaviour
{
    public List<string> heard = new List<string>();

    void Audio_Tune() { heard.Add("Audio_Tune"); }
    void Audio_Money() { heard.Add("Audio_Money"); }
    void Audio_Cant() { heard.Add("Audio_Cant"); }
    void Shop() { heard.Add("Shop"); }
    void Sound_Update() { heard.Add("Sound_Update"); }
}
