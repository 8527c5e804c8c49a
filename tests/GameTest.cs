using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Boots the example's scene in a save folder of the test's own, drives it through the shell and,
/// at the end, quits it and clears the static events so that no handler hears the next scene.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "parking-test-" + Guid.NewGuid().ToString("N"));
    protected Shell shell;

    protected GameTest()
    {
        Boot();
    }

    void Boot()
    {
        ClearStaticEvents();
        shell = new Shell(GameScene.Build(saveFolder));
    }

    /// <summary>Starts the app again; with quit false it stops as a killed app does, saving nothing.</summary>
    protected void Restart(bool quit = true)
    {
        if (quit) shell.scene.Quit();
        else UnityEngine.Object.Destroy(shell.scene.root);
        Boot();
    }

    protected string Run(params string[] lines)
    {
        string output = string.Empty;
        foreach (string line in lines) output = shell.Execute(line);
        return output;
    }

    protected string Screen { get { return shell.Execute("show"); } }

    protected bool Visible(string path) { return shell.Find(path).activeInHierarchy; }

    protected static GameDataObject GameData { get { return DataCenter.Instance.gameData; } }
    protected static ManagementGame Game { get { return Management.Instance.game; } }
    protected static ManagementGamePlay Play { get { return Management.Instance.gamePlay; } }

    protected void PlayLevel(int index = 0)
    {
        Run("click BtnPlay", "click BtnOpenMap", "click LevelGrid/" + index + "/BtnPlayLevel", "frames 2");
    }

    protected void ParkFirstLevel()
    {
        Run("enter Car_001 Sensor_FRONT_CENTER", "enter Car_001 Sensor_BACK_CENTER", "frames 100");
    }

    public void Dispose()
    {
        shell.scene.Quit();
        ClearStaticEvents();
        Billing.AppStoreBilling.answerPaidForTest(false);
        if (Directory.Exists(saveFolder)) Directory.Delete(saveFolder, true);
        File.Delete(saveFolder + ".prefs.json");
    }

    static void ClearStaticEvents()
    {
        foreach (FieldInfo field in StaticEvents()) field.SetValue(null, null);
    }

    /// <summary>The static events and delegate fields of the game and the stand-ins.</summary>
    protected static IEnumerable<FieldInfo> StaticEvents()
    {
        return new[] { typeof(Management).Assembly, typeof(Camera).Assembly }
            .SelectMany(assembly => assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
            .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(field => typeof(Delegate).IsAssignableFrom(field.FieldType) && !field.IsInitOnly);
    }
}
