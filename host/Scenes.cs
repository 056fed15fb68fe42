// Plays the Unity editor's part: the assets and the six levels as the editor would have saved them, every public field
// of a script filled as the inspector would (a child object of the field's type and name). The art is blank.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Assets are built once, here; each level is kept as a closure, so every load builds fresh
    /// objects for that level.
    /// </summary>
    public static void Register()
    {
        // Each road connects to both roads, itself included, so either road can follow either one.
        Road city = MakeRoad("Road_City"), city02 = MakeRoad("Road_City02");
        foreach (var road in new[] { city, city02 })
        {
            road.AddConnectRoad(city);
            road.AddConnectRoad(city02);
        }
        // Enemy01 to Enemy05 get moveSpeed 7.5 + 2.5i, so 10 for i = 1, rising by 2.5 each to 20
        // for i = 5.
        var traffic = Enumerable.Range(1, 5).Select(i => Asset("Car/AICar/Enemy0" + i, MakeCar("Enemy0" + i, c =>
        {
            c.moveSpeed = 7.5f + 2.5f * i;
            c.shiftSpeed = 4;
        }))).ToArray();
        // One prop asset for each PropsType value, stored under "Props/" plus its name, as in
        // "Props/Gold".
        foreach (PropsType type in Enum.GetValues(typeof(PropsType))) Asset("Props/" + type, Make<Props>(type.ToString(), p =>
        {
            p.propsType = type;
            // modelObj is made here rather than left to Fill, so the Gold prop can have its
            // spinner added to it; Fill then skips it because it is no longer null.
            p.modelObj = Child<Transform>(p, "modelObj").gameObject;
            if (type == PropsType.Gold) p.modelObj.AddComponent<RotateObject>().rotateDir = new Vector3(0, 180, 0);
            var collider = p.gameObject.AddComponent<Collider>();
            collider.isTrigger = true;
            collider.size = new Vector3(1.5f, 1.5f, 1.5f);
        }));
        Asset("TasksLibrary", Make<TasksLibrary>("TasksLibrary"));
        foreach (var clip in new[] { "Musice/StartMusice", "Musice/GameMusice", "Sound/Countdown", "Sound/Go", "Sound/Gold", "Sound/N2O", "Sound/TipUI", "Sound/CarStartUp01" })
            Engine.assets[clip] = new AudioClip { name = clip.Split('/')[1], length = clip.StartsWith("Musice") ? 60 : 1 };
        var cars = Make<CarContainer>("CarContainer", c =>
        {
            c.enemyCars = traffic;
            // Prices go 0, 500, 2000, 5000; Car01 starts unlocked and Car04 has show turned off.
            // The same container serves both the Garage and the Game level.
            c.playerCars = new[]
            {
                PlayerCar("Car01", 0, 40, 10, 20, 100, c => c.defulOpen = true),
                PlayerCar("Car02", 500, 50, 15, 25, 150, null),
                PlayerCar("Car03", 2000, 60, 20, 30, 200, null),
                PlayerCar("Car04", 5000, 70, 25, 35, 250, c => c.show = false),
            };
        });
        // Everything built above stays out of the scene, so it gets no frames and Find does not
        // see it; the objects stay reachable through Engine.assets or through the fields that
        // point at them.
        Engine.roots.Clear();

        Engine.levels["Logo"] = () => Make<LogoAnimationUI>("LogoAnimationUI", l =>
        {
            l.logoAnimation = Child<UISpriteAnimation>(l, "logoAnimation");
            l.logoAnimation.framesPerSecond = 10;
            // Twenty frames at 10 per second: the logo animation stops playing after 2 s.
            l.logoAnimation.frames = 20;
            l.logoAnimation.loop = false;
        });
        Engine.levels["InitScene"] = () =>
        {
            Make<InitGame>("InitGame");
            Make<Example>("Example");
        };
        Engine.levels["Start"] = () =>
        {
            Make<StartUI>("StartUI");
            Make<HelpUI>("HelpUI");
        };
        Engine.levels["Garage"] = () =>
        {
            var garage = Make<GarageUI>("GarageUI", g =>
            {
                g.carContainer = cars;
                g.lockObj = Child<UIEventListener>(g, "lockObj");
                g.buyButton = Child<UIEventListener>(g.lockObj, "buyButton");
            });
            Make<TipUI>("TipUI");
            Make<SceneSelectUI>("SceneSelectUI");
            Make<UIMatchAD>("panel");
            Make<UIMatchLabelSize>("goldIcon", m =>
            {
                // Make fills garage's public fields before it returns, so playerGold is read after
                // that filling has run.
                m.label = garage.playerGold;
                m.isHor = true;
                m.isF = true;
            });
        };
        Engine.levels["Loading"] = () => Make<LoadingScene>("LoadingScene");
        Engine.levels["Game"] = () =>
        {
            Make<GameManger>("GameManger", g => g.carContainer = cars);
            // Every Game load starts on the shared Road_City asset.
            Make<LoadScene>("LoadScene", l => l.startRoad = city);
            Make<Camera>("Camera", c =>
            {
                c.transform.position = new Vector3(0, 5, -10);
                c.gameObject.AddComponent<CameraFllow>();
            });
            Make<EnvironmentSetting>("EnvironmentSetting");
            Make<GameUI>("GameUI", u =>
            {
                u.speedUpAnima = Child<Animation>(u, "speedUpAnima");
                u.speedUpAnima.gameObject.AddComponent<UILabel>();
            });
            Make<WaitUI>("WaitUI");
            Make<GamePuashUI>("GamePuashUI");
            // The title label is made by hand so that it carries UILabelLanguages.
            Make<GameOverUI>("GameOverUI", o => Child<UILabel>(o, "title").gameObject.AddComponent<UILabelLanguages>());
            Make<TopScoreUI>("TopScoreUI");
        };
    }

    /// <summary>
    /// Stored under "Road/" plus the name; its endPoint sits 350 units ahead along z.
    /// </summary>
    static Road MakeRoad(string name)
    {
        return Asset("Road/" + name, Make<Road>(name, r =>
        {
            r.endPoint = Child<Transform>(r, "endPoint");
            r.endPoint.localPosition = new Vector3(0, 0, 350);
            Child<Renderer>(r, "ground").gameObject.AddComponent<UVAnimationScript>();
        }));
    }

    /// <summary>
    /// The stats run first; then every car gets a Rigidbody and a 1.4 × 1 × 4 box collider that is
    /// not a trigger.
    /// </summary>
    static Car MakeCar(string name, Action<Car> stats)
    {
        return Make<Car>(name, c =>
        {
            stats(c);
            c.gameObject.AddComponent<Rigidbody>();
            c.gameObject.AddComponent<Collider>().size = new Vector3(1.4f, 1, 4);
        });
    }

    /// <summary>
    /// more runs after the shared stats, so it can override them. CarEffects is added after Make's
    /// own Fill has run, so it is filled here to get its two objects, each then given a ModelObj
    /// child and a 2-second Animation.
    /// </summary>
    static Car PlayerCar(string name, int price, float moveSpeed, float accel, float shiftSpeed, float maxN2O, Action<Car> more)
    {
        return MakeCar(name, c =>
        {
            c.price = price;
            c.moveSpeed = moveSpeed;
            c.accel = accel;
            c.shiftSpeed = shiftSpeed;
            c.maxN2O = maxN2O;
            if (more != null) more(c);
            var effects = c.gameObject.AddComponent<CarEffects>();
            Fill(effects);
            foreach (var effect in new[] { effects.invincibleObj, effects.magnetObj })
            {
                Child<Transform>(effect.transform, "ModelObj");
                effect.AddComponent<Animation>().length = 2;
            }
        });
    }

    /// <summary>
    /// The GameObject is stored under the path and the component is handed back, so a call can be
    /// wrapped in place.
    /// </summary>
    static T Asset<T>(string path, T component) where T : Component
    {
        Engine.assets[path] = component.gameObject;
        return component;
    }

    // An object with its script: set up, its fields filled, then made active (which awakens it).
    static T Make<T>(string name, Action<T> setup = null) where T : Component
    {
        var go = new GameObject();
        go.name = name;
        go.SetActive(false);
        var component = go.AddComponent<T>();
        if (setup != null) setup(component);
        Fill(component);
        go.SetActive(true);
        return component;
    }

    static T Child<T>(Component parent, string name) where T : Component
    {
        return (T)Child(parent, name, typeof(T));
    }

    /// <summary>
    /// A Transform is never added: the new object's own transform is used. The child is filled in
    /// turn, so nested fields get objects too.
    /// </summary>
    static Component Child(Component parent, string name, Type type)
    {
        var go = new GameObject();
        go.name = name;
        go.transform.parent = parent.transform;
        var component = type == typeof(Transform) ? go.transform : go.AddComponent(type);
        Fill(component);
        return component;
    }

    /// <summary>
    /// Only public instance fields that are still null are touched. A GameObject field gets an
    /// empty child named after the field; a component field gets a child carrying that type; a
    /// component array gets five children, named after the field plus 0 to 4. Fields of any other
    /// type stay as they are.
    /// </summary>
    static void Fill(Component component)
    {
        foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = field.FieldType;
            if (field.GetValue(component) != null) continue;
            if (type == typeof(GameObject))
                field.SetValue(component, Child(component, field.Name, typeof(Transform)).gameObject);
            else if (typeof(Component).IsAssignableFrom(type))
                field.SetValue(component, Child(component, field.Name, type));
            else if (type.IsArray && typeof(Component).IsAssignableFrom(type.GetElementType()))
            {
                var items = Array.CreateInstance(type.GetElementType(), 5);
                for (int i = 0; i < 5; i++) items.SetValue(Child(component, field.Name + i, type.GetElementType()), i);
                field.SetValue(component, items);
            }
        }
    }
}
