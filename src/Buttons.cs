/*
 * Drives the player's controls from two sources: parameterless methods that set or clear the
 * static turn, accelerate and brake flags on Player or send Turbo to the Player object, and an
 * Update that maps arrow keys to the same actions when the matching inspector toggles are on.
 * Button_Sound cycles a shared sound setting.
 */
using UnityEngine;

[System.Serializable]
public class Buttons : MonoBehaviour
{
    public GameObject player;

    public bool right;
    public bool left;
    public bool up;

    public bool accelerate;
    public bool brake;

    void Start()
    {
        player = GameObject.Find("Player");
    }
    void Button_Turn_Right()
    {
        Player.turn_right = true;
    }
    void Button_Not_Turn_Right()
    {
        Player.turn_right = false;
    }
    void Button_Turn_Left()
    {
        Player.turn_left = true;
    }
    void Button_Not_Turn_Left()
    {
        Player.turn_left = false;
    }
    void Button_Turbo()
    {
        // DontRequireReceiver means no error is raised if nothing on Player has a Turbo method.
        player.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);
    }

    void Accelerate_Start()
    {
        Player.accelerating = true;
    }

    void Accelerate_Stop()
    {
        Player.accelerating = false;
    }

    void Brake_Start()
    {
        Player.braking = true;
    }

    void Brake_Stop()
    {
        Player.braking = false;
    }

    void Button_Sound()
    {
        // Cycles 1, 2, 3, 4 and back to 1: a value of 4 or more resets to 1 and anything lower is
        // incremented, so 3 becomes 4.
        if (Sound_Controller.sound < 4)
        {
            Sound_Controller.sound = Sound_Controller.sound + 1;
        }
        else
        {
            Sound_Controller.sound = 1;          
        }
        GameObject.Find("Button_Sound").SendMessage("Sound_Update", SendMessageOptions.DontRequireReceiver);
    }

    void Update()
    {
        //BUTTON RIGHT
        if (right)
        {
            // GetKeyDown and GetKeyUp are true only on the frame the key changes, so the flag
            // stays set while the key is held.
            if (Input.GetKeyDown("right"))
            {
                Player.turn_right = true;
            }

            if (Input.GetKeyUp("right"))
            {
                Player.turn_right = false;
            }         
        }
  
        //BUTTON LEFT
        if (left)
        {
            if (Input.GetKeyDown("left"))
            {
                Player.turn_left = true;
            }

            if (Input.GetKeyUp("left"))
            {
                Player.turn_left = false;
            }       
        }

        if (up)
        {
            if (Input.GetKeyDown("up"))
            {
                player.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
