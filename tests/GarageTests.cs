/*
 * Checks the garage scripts by building each one on a fresh scene through the SceneTest base,
 * driving it with SendMessage or engine frames, and reading back the static Controller fields,
 * PlayerPrefs and the messages recorded by Listener objects. The constructor creates Listener
 * objects named Audio_Controller and Shop before each test, so sound and shop messages a script
 * sends by object name land in their heard lists. Each test sets the static fields it depends on
 * itself, because those fields outlive a single test and the base constructor resets only some of
 * them.
 */
using System;
using UnityEngine;
using Xunit;

public class GarageTests : SceneTest
{
    /// <summary>
    /// Both lists start empty in each test, so a count such as five tune sounds covers only that
    /// test's presses.
    /// </summary>
    readonly Listener audio, shop;

    public GarageTests()
    {
        audio = Make<Listener>("Audio_Controller");
        shop = Make<Listener>("Shop");
    }

    /// <summary>
    /// The message is sent without requiring a receiver, so a component lacking Set does nothing
    /// instead of throwing; only the assertions that follow would notice.
    /// </summary>
    static void Set(Component button)
    {
        button.SendMessage("Set", SendMessageOptions.DontRequireReceiver);
    }

    [Fact]
    public void Sound_button_cycles_1_to_4_and_tells_the_sound_button()
    {
        Listener icon = Make<Listener>("Button_Sound");
        Buttons buttons = Make<Buttons>("Buttons");
        // Starting at 1, five presses step through 2, 3, 4, wrap to 1 and reach 2, the expected
        // array below; each press must also send one message to the Button_Sound object, giving
        // five recorded.
        Sound_Controller.sound = 1;
        int[] levels = new int[5];
        for (int i = 0; i < 5; i++)
        {
            buttons.SendMessage("Button_Sound", SendMessageOptions.DontRequireReceiver);
            levels[i] = Sound_Controller.sound;
        }
        Assert.Equal(new[] { 2, 3, 4, 1, 2 }, levels);
        Assert.Equal(5, icon.heard.Count);
    }

    [Fact]
    public void Item_c_fills_the_selected_objects_slot_and_saves_all_ten()
    {
        // Object 3 is selected while object 10's slot holds 4; the button writes 7 into object 3's
        // slot only, and reading 4 back under object 10's key shows every slot is saved, not just
        // the changed one.
        Controller.player_object = 3;
        Controller.player_object_10_item_c = 4;
        Button_item_c button = Make<Button_item_c>("Button");
        button.button = 7;
        Set(button);
        Assert.Equal(7, Controller.player_object_03_item_c);
        Assert.Equal(7, PlayerPrefs.GetInt("player_object_03_item_c"));
        Assert.Equal(4, PlayerPrefs.GetInt("player_object_10_item_c"));
        // Exactly one Audio_Tune message is expected for the single press.
        Assert.Equal("Audio_Tune", Assert.Single(audio.heard));
    }

    [Fact]
    public void Items_i_j_k_l_store_only_for_object_1_and_save()
    {
        Button_item_i i = Make<Button_item_i>("i");
        Button_item_j j = Make<Button_item_j>("j");
        Button_item_k k = Make<Button_item_k>("k");
        Button_item_l l = Make<Button_item_l>("l");
        i.item_i = 2; j.item_j = 3; k.item_k = 4; l.item_l = 5;
        // Slots start at 1, so a press that must be ignored shows up as an unchanged 1.
        Controller.player_object_01_item_i = Controller.player_object_01_item_j = 1;
        Controller.player_object_01_item_k = Controller.player_object_01_item_l = 1;

        // With object 2 selected, the i button must leave object 1's slot and its saved value
        // alone.
        Controller.player_object = 2;
        Set(i);
        Assert.Equal(1, Controller.player_object_01_item_i);
        Assert.Equal(1, PlayerPrefs.GetInt("player_object_01_item_i"));

        Controller.player_object = 1;
        foreach (Component button in new Component[] { i, j, k, l }) Set(button);
        Assert.Equal(new[] { 2, 3, 4, 5 }, new[] {
            Controller.player_object_01_item_i, Controller.player_object_01_item_j,
            Controller.player_object_01_item_k, Controller.player_object_01_item_l });
        Assert.Equal(new[] { 2, 3, 4, 5 }, new[] {
            PlayerPrefs.GetInt("player_object_01_item_i"), PlayerPrefs.GetInt("player_object_01_item_j"),
            PlayerPrefs.GetInt("player_object_01_item_k"), PlayerPrefs.GetInt("player_object_01_item_l") });
        // Five sounds: the ignored press on object 2 still plays one, plus one for each of the
        // four presses on object 1.
        Assert.Equal(5, audio.heard.Count);
    }

    /// <summary>
    /// Makes one part per number from first to 8, each with a Renderer and named after its type
    /// plus the number, and lets the caller store that number on it; the array has nine slots so
    /// the index equals the part number, and slots below first stay null.
    /// </summary>
    static Renderer[] Parts<T>(int first, Action<T, int> number) where T : Component
    {
        Renderer[] parts = new Renderer[9];
        for (int n = first; n <= 8; n++)
        {
            T part = Make<T>(typeof(T).Name + n, typeof(Renderer));
            number(part, n);
            parts[n] = part.GetComponent<Renderer>();
        }
        return parts;
    }

    /// <summary>The one visible part's number, or -1 when none or several show.</summary>
    static int Shown(Renderer[] parts)
    {
        // Null slots are skipped so arrays starting at 1 work; with parts 2 and 5 both enabled,
        // count ends at 2 and the result is -1.
        int shown = -1, count = 0;
        for (int n = 0; n < parts.Length; n++)
            if (parts[n] != null && parts[n].enabled) { shown = n; count++; }
        return count == 1 ? shown : -1;
    }

    static void Choose(int h, int i, int j, int k, int l)
    {
        Controller.player_object_01_item_h = h;
        Controller.player_object_01_item_i = i;
        Controller.player_object_01_item_j = j;
        Controller.player_object_01_item_k = k;
        Controller.player_object_01_item_l = l;
    }

    [Fact]
    public void Parts_show_only_the_choice_and_follow_a_new_one_in_the_garage_but_not_while_playing()
    {
        // Item i parts are numbered from 0, the others from 1.
        Renderer[][] parts = {
            Parts<item_h_Update>(1, (p, n) => p.@object = n),
            Parts<item_i_Update>(0, (p, n) => p.@object = n),
            Parts<item_j_Update>(1, (p, n) => p.@object = n),
            Parts<item_k_Update>(1, (p, n) => p.@object = n),
            Parts<item_l_Update>(1, (p, n) => p.@object = n) };
        // Choosing 0 for i shows part 0, but choosing 0 for j shows part 1, as the expected 2, 0,
        // 1, 4, 8 records.
        Choose(2, 0, 0, 4, 8);
        Engine.Frame();
        Assert.Equal(new[] { 2, 0, 1, 4, 8 }, Array.ConvertAll(parts, Shown));

        Choose(5, 5, 5, 5, 5);
        // In the garage, with can_play false from the base constructor, 0.2 seconds is enough for
        // every part to follow the new choice 5.
        Engine.Run(0.2f);
        Assert.Equal(new[] { 5, 5, 5, 5, 5 }, Array.ConvertAll(parts, Shown));

        // Once play has started, choice 6 must be ignored even after 0.4 seconds, so 5 stays
        // shown.
        Controller.can_play = true;
        Choose(6, 6, 6, 6, 6);
        Engine.Run(0.4f);
        Assert.Equal(new[] { 5, 5, 5, 5, 5 }, Array.ConvertAll(parts, Shown));
    }

    [Fact]
    public void Padlock_unlocks_for_the_price_and_saves_or_refuses_and_opens_the_shop()
    {
        // The static flag is cleared first because it persists between tests; one frame lets the
        // padlock start before it is used.
        Button_Locker_item_i.locker_item_i_02 = 0;
        Button_Locker_item_i padlock = Make<Button_Locker_item_i>("locker_02");
        Engine.Frame();
        // 4999 is one short of this padlock's price: nothing is spent or saved, Audio_Cant plays
        // and the Shop message is sent.
        Controller.money = 4999;
        padlock.SendMessage("Unlock", SendMessageOptions.DontRequireReceiver);
        Assert.Equal(4999, Controller.money);
        Assert.Equal(0, Button_Locker_item_i.locker_item_i_02);
        Assert.Equal(new[] { "Audio_Cant" }, audio.heard);
        Assert.Equal(new[] { "Shop" }, shop.heard);

        // Exactly 5000 unlocks it, leaving 0 both in Controller.money and in the saved key, and
        // the padlock object is gone after the next frame.
        Controller.money = 5000;
        padlock.SendMessage("Unlock", SendMessageOptions.DontRequireReceiver);
        Engine.Frame();
        Assert.Equal(0, Controller.money);
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("locker_item_i_02"));
        Assert.Equal("Audio_Money", audio.heard[1]);
        Assert.Null(GameObject.Find("locker_02"));

        Button_Locker_item_j.locker_item_j_06 = 0;
        Button_Locker_item_k.locker_item_k_05 = 0;
        Button_Locker_item_l.locker_item_l_06 = 0;
        // The j padlock gets its number through locker_item_j, while the k and l ones are
        // identified only by their locker_NN names.
        Make<Button_Locker_item_j>("j6").locker_item_j = 6;
        Make<Button_Locker_item_k>("locker_05");
        Make<Button_Locker_item_l>("locker_06");
        Engine.Frame();
        // 16000 minus the three unlocks leaves 1000, so their prices together come to 15000.
        Controller.money = 16000;
        foreach (string name in new[] { "j6", "locker_05", "locker_06" })
            GameObject.Find(name).SendMessage("Unlock", SendMessageOptions.DontRequireReceiver);
        Engine.Frame();
        Assert.Equal(1000, Controller.money);
        Assert.Equal(new[] { 1, 1, 1 }, new[] {
            PlayerPrefs.GetInt("locker_item_j_06"), PlayerPrefs.GetInt("locker_item_k_05"), PlayerPrefs.GetInt("locker_item_l_06") });
        Assert.Null(GameObject.Find("j6"));
        Assert.Null(GameObject.Find("locker_05"));
        Assert.Null(GameObject.Find("locker_06"));
    }

    [Fact]
    public void Padlocks_whose_flag_is_1_go_at_start_by_name_or_by_number()
    {
        // Padlocks whose flag is 1 must remove themselves on the first frame; j6 with flag 0
        // stays, and so does locker_09, whose flag is not set here.
        Button_Locker_item_i.locker_item_i_07 = 1;
        Button_Locker_item_j.locker_item_j_05 = 1;
        Button_Locker_item_j.locker_item_j_06 = 0;
        Button_Locker_item_k.locker_item_k_03 = 1;
        Button_Locker_item_l.locker_item_l_04 = 1;
        Make<Button_Locker_item_j>("j5").locker_item_j = 5;
        Make<Button_Locker_item_j>("j6").locker_item_j = 6;
        Make<Button_Locker_item_i>("locker_07");
        Make<Button_Locker_item_k>("locker_03");
        Make<Button_Locker_item_l>("locker_04");
        Make<Button_Locker_item_l>("locker_09");
        Engine.Frame();
        Assert.Null(GameObject.Find("j5"));
        Assert.NotNull(GameObject.Find("j6"));
        Assert.Null(GameObject.Find("locker_07"));
        Assert.Null(GameObject.Find("locker_03"));
        Assert.Null(GameObject.Find("locker_04"));
        Assert.NotNull(GameObject.Find("locker_09"));
    }
}
