// Does Unity's part of the start, shared by the host and the tests: the boot object with
// ApplicationScene, and the objects of the scene "GameScene" when it loads (the scene files
// themselves are not part of the project).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Boot
{
    /// <summary>Fills a level scene (named by LevelTemplate.sceneId) once it has loaded; the host
    /// sets it to BuildLevelPlaceholders, the tests leave it empty or lay out their own level.</summary>
    public static Action<Scene> BuildLevel;

    static Boot() { Engine.OnReset += ResetGame; }

    /// <summary>Creates the boot object; ApplicationScene then loads "GameScene".</summary>
    public static GameObject Start()
    {
        ResetGame();
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "GameScene") BuildGameScene();
            else BuildLevel?.Invoke(scene);
        };
        var app = new GameObject("ApplicationScene");
        UnityEngine.Object.DontDestroyOnLoad(app);
        app.AddComponent<ApplicationScene>();
        return app;
    }

    /// <summary>The game keeps its event and panel managers in statics; a new world starts them anew.</summary>
    public static void ResetGame()
    {
        SingletonTemplate<EventManager>.Instance = new EventManager();
        SingletonTemplate<UIManager>.Instance = new UIManager();
    }

    /// <summary>GameScene and the Root hierarchy that Root looks up by name.</summary>
    public static void BuildGameScene()
    {
        BuildRoot();
        new GameObject("GameScene").AddComponent<GameScene>();
    }

    /// <summary>The Root hierarchy: Canvas and its layers, EventSystem, Cameras.</summary>
    public static void BuildRoot()
    {
        var root = new GameObject("Root");
        var canvas = Child(root, "Canvas", typeof(RectTransform), typeof(Canvas), typeof(CanvasScaler), typeof(GraphicRaycaster));
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(1536, 2048);
        foreach (var layer in new[] { "Loading", "Low", "Middle", "High", "Guide", "System" })
            Child(canvas, layer, typeof(RectTransform));
        Child(root, "EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
        var cameras = Child(root, "Cameras");
        Child(cameras, "UICamera", typeof(Camera), typeof(AudioLowPassFilter));
        Child(cameras, "UIRenderCamera", typeof(Camera));
        root.AddComponent<Root>();
    }

    /// <summary>The checkpoints reach one past the one being resumed (GameManager.SaveID).</summary>
    public static void BuildLevelPlaceholders(Scene scene) => BuildLevelPlaceholders(Math.Max(2, GameManager.SaveID + 1));

    /// <summary>The blank placeholders GameManager.Start needs: itself, a main camera with
    /// CameraEffect, "shop" and the checkpoints 10 apart (the role appears at the saved one).</summary>
    public static SaveTrigger[] BuildLevelPlaceholders(int saves)
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("Main Camera", typeof(Camera), typeof(CameraEffect)) { tag = "MainCamera" };
        new GameObject("shop");
        var triggers = new SaveTrigger[saves];
        for (int i = 0; i < saves; i++)
        {
            triggers[i] = new GameObject("save" + (i + 1), typeof(BoxCollider)).AddComponent<SaveTrigger>();
            triggers[i].number = i + 1;
            triggers[i].transform.position = new Vector3(i * 10, 0, 0);
        }
        return triggers;
    }

    static GameObject Child(GameObject parent, string name, params Type[] types)
    {
        var go = new GameObject(name, types);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>Names of the panels open now, bottom layer first.</summary>
    public static List<string> OpenPanels() =>
        Root.Instance.ccCanvas.GetComponentsInChildren<UIBase>().Select(p => p.name).ToList();
}
