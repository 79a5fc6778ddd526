/*
 * Builds a blank scene for GameManager and the scripts around it. The constructor first creates
 * the manager object, then fills each public GameObject, Text, Image, Button and GameObject[]
 * field of GameManager with new objects named after the field. It then adds the components,
 * children and active flags the scripts read, and builds the triggers. Its last step hands the
 * manager to every behaviour with a public GM field, so it has to come after every AddComponent.
 * Make registers each object by name; a later object with the same name replaces the entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds, blank, the objects that MainScene's scripts reference; the scene file and its art are
/// not part of this code. Every object is kept by name; triggers are kept apart, as they may share
/// a name with a GameManager field.
/// </summary>
public class MainScene
{
    /// <summary>
    /// Filled only by Make; keys are names such as "Character[0]" or "levels[3].0.1".
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// Filled only by the trigger loop, with script type names and tag names as keys.
    /// </summary>
    public readonly Dictionary<string, GameObject> triggers = new Dictionary<string, GameObject>();
    public readonly GameManager GM;

    /// <summary>
    /// Each type gives one trigger named after it, such as "WashScript".
    /// </summary>
    static readonly Type[] triggerScripts = { typeof(Broom), typeof(BroomBack), typeof(Bottle), typeof(DropBottle), typeof(Plate), typeof(Plate2), typeof(Pizza), typeof(DropPlate), typeof(Burger), typeof(WashScript), typeof(door), typeof(Chef), typeof(MaleSit), typeof(FemaleSit) };
    /// <summary>
    /// Each tag gives one trigger with that tag; "Pizza" and "Burger" become "PizzaOrder" and
    /// "BurgerOrder" so they don't replace the script triggers of those names.
    /// </summary>
    static readonly string[] triggerTags = { "park", "SitOnBike", "UnLock", "CheckPoint", "Pizza", "Burger", "remove", "race", "book", "Enemy", "finishLine", "BikeOff", "stop" };

    public MainScene()
    {
        GameObject manager = Make("GameManager");
        manager.AddComponent<AudioSource>();
        manager.AddComponent<CLProgress>();
        manager.AddComponent<watchvideo>();
        manager.AddComponent<mainmenu>();
        // GameManager shares its object with these behaviours; watchvideo, for one, finds it
        // through GetComponent.
        GM = manager.AddComponent<GameManager>();

        // Fields of any other type keep their default value.
        foreach (FieldInfo field in typeof(GameManager).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(GM, Make(field.Name));
            else if (field.FieldType == typeof(Text) || field.FieldType == typeof(Image) || field.FieldType == typeof(Button))
                field.SetValue(GM, Make(field.Name).AddComponent(field.FieldType));
            else if (field.FieldType == typeof(GameObject[]))
            {
                // Three elements for one per choice of gameplay.count, ten for the rest, such as
                // levels.
                GameObject[] array = new GameObject[field.Name == "Character" || field.Name == "playerCar" || field.Name == "BikeControls" ? 3 : 10];
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = Make(field.Name + "[" + i + "]");
                    // Element i sits at x = 10(i + 1): "levels[2]" is at (30, 0, 0), and the
                    // BikePos ones are at z = 5.
                    array[i].transform.position = new Vector3(10 * (i + 1), 0, field.Name == "BikePos" ? 5 : 0);
                }
                field.SetValue(GM, array);
            }
        }

        for (int i = 0; i < 3; i++)
        {
            GameObject character = GM.Character[i];
            character.tag = "Player";
            character.AddComponent<Animator>();
            character.AddComponent<BoxCollider>();
            Person person = character.AddComponent<Person>();
            person.ChildBroom = Make(character.name + ".ChildBroom", character);
            person.ChildBottle = Make(character.name + ".ChildBottle", character);
            person.ChildPlate = Make(character.name + ".ChildPlate", character);
            person.childPlate2 = Make(character.name + ".childPlate2", character);
            person.ChildPizza = Make(character.name + ".ChildPizza", character);

            GameObject bike = GM.playerCar[i];
            bike.AddComponent<Rigidbody>();
            bike.AddComponent<BoxCollider>();
            bike.AddComponent<BikePlayer>();
            // Each bike gets an active body with an inactive rider inside it, plus inactive
            // controls.
            Make(bike.name + ".rider", Make(bike.name + ".body", bike), false);
            Make(bike.name + ".controls", bike, false);
        }

        for (int i = 0; i < 10; i++)
        {
            GameObject level = GM.levels[i];
            // Levels start hidden.
            level.SetActive(false);
            // Child 0 holds three inactive markers, and only the first marker gets a MapMarker.
            GameObject objectives = Make(level.name + ".0", level);
            for (int m = 0; m < 3; m++)
                Make(level.name + ".0." + m, objectives, false);
            objectives.transform.GetChild(0).gameObject.AddComponent<MapMarker>();
            // Children 1 to 5 sit at local (c, 0, -5); 1 and 2 start inactive.
            for (int c = 1; c <= 5; c++)
                Make(level.name + "." + c, level, c > 2).transform.localPosition = new Vector3(c, 0, -5);
            // Child index 2 is "levels[i].2", one of the inactive ones.
            GameObject kid = level.transform.GetChild(2).gameObject;
            kid.AddComponent<otherKids>().anim = kid.AddComponent<Animator>();
        }

        foreach (GameObject popUp in new[] { GM.PizzaPopUp, GM.BurgerPopUp, GM.PizzaPick, GM.InfoInstruction })
            popUp.SetActive(false);
        GM.MainCamera.AddComponent<VehicleCamera>();
        GM.MainCamera.AddComponent<SuccessCamera>();
        GM.JoyStick.AddComponent<EasyJoystick>();
        GM.map.AddComponent<MapCanvasController>();
        GM.f_image.gameObject.AddComponent<CanvasGroup>();
        GM.CameraOne.AddComponent<cameraOne>();
        GM.CameraTwo.AddComponent<cameraTwo>();
        GM.CutCamera3.AddComponent<cutCam3>().Target = GM.L3_female.transform;
        GM.bus.AddComponent<BusOne>();
        foreach (GameObject customer in new[] { GM.L3_male, GM.L3_female })
        {
            customer.tag = "Person";
            customer.AddComponent<BoxCollider>();
            customer.AddComponent<Customer>().anim = customer.AddComponent<Animator>();
        }
        GM.L3_female.AddComponent<SWS.splineMove>();

        // The first 14 indices are scripts and the next 13 are tags; index i sits at x = 3i, z =
        // 30, away from the rows at z 0 and 5.
        for (int i = 0; i < triggerScripts.Length + triggerTags.Length; i++)
        {
            bool script = i < triggerScripts.Length;
            string tag = script ? null : triggerTags[i - triggerScripts.Length];
            string name = script ? triggerScripts[i].Name : tag == "Pizza" || tag == "Burger" ? tag + "Order" : tag;
            // Made without Make, so triggers stay out of objects and may share a name with a field
            // object.
            GameObject trigger = new GameObject(name);
            trigger.transform.position = new Vector3(3 * i, 0, 30);
            trigger.AddComponent<BoxCollider>();
            if (script)
                trigger.AddComponent(triggerScripts[i]);
            else
                trigger.tag = tag;
            triggers[name] = trigger;
        }
        triggers["door"].GetComponent<door>().anim = triggers["door"].AddComponent<Animator>();
        triggers["Chef"].GetComponent<Chef>().anim = triggers["Chef"].AddComponent<Animator>();

        VideoCamera video = Make("VideoCamera").AddComponent<VideoCamera>();
        video.CamOne = Make("CamOne");
        video.CamTwo = Make("CamTwo");
        video.CamThree = Make("CamThree");
        video.CamFour = Make("CamFour");
        video.CamFive = Make("CamFive");
        Make("StartVideoCam").AddComponent<StartVideoCam>();
        // Always aims at the first bike, whatever gameplay.count is.
        Make("RearLookAt").AddComponent<RearLookAt>().target = GM.playerCar[0].transform;
        GameObject follower = Make("OtherPerson");
        follower.transform.position = new Vector3(0, 0, -20);
        follower.AddComponent<Animator>();
        follower.AddComponent<OtherPerson>();

        GameObject ground = Make("Terrain");
        Terrain terrain = ground.AddComponent<Terrain>();
        terrain.terrainData = new TerrainData();
        // A 4 by 4 splat map with all weight on layer 0; this first SetAlphamaps fixes the map
        // size.
        float[,,] splat = new float[4, 4, 4];
        for (int y = 0; y < 4; y++)
            for (int x = 0; x < 4; x++)
                splat[y, x, 0] = 1;
        terrain.terrainData.SetAlphamaps(0, 0, splat);
        ground.AddComponent<TerrainTextureChanger>().terrain = terrain;

        // GetField finds only a public field named GM; triggers are covered too.
        foreach (GameObject go in objects.Values.Concat(triggers.Values))
            foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
                behaviour.GetType().GetField("GM")?.SetValue(behaviour, GM);
    }

    GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the root.
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        objects[name] = go;
        return go;
    }
}
