using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the Unity host's part for the menu scene: builds the scene, runs the engine's loop and
/// presses the menu's buttons named on standard input, one line a press, printing what a player
/// would see after each line.
/// </summary>
public static class MenuScene
{

    #region Declare Variables
    private static FieldInfo[] sceneFields = typeof(MenuManager).GetFields(BindingFlags.Public | BindingFlags.Instance);
    #endregion

    #region Build
    // Starts a new run and builds the menu scene: one object for each public field of MenuManager,
    // 11 lock images for each terrain, all hidden as the saved scene has them but desertLockImg.
    public static MenuManager Build()
    {
        Engine.Reset();
        new GameObject("AdsManager").AddComponent<AdsManager>();
        MenuManager menu = new GameObject("MenuManager").AddComponent<MenuManager>();
        foreach (FieldInfo field in sceneFields)
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject panel = new GameObject(field.Name);
                panel.SetActive(field.Name == "desertLockImg");
                field.SetValue(menu, panel);
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                GameObject[] images = new GameObject[11];
                for (int i = 0; i < images.Length; i++)
                {
                    images[i] = new GameObject(field.Name + i);
                    images[i].SetActive(false);
                }
                field.SetValue(menu, images);
            }
            else
            {
                field.SetValue(menu, Activator.CreateInstance(field.FieldType));
            }
        }
        return menu;
    }
    #endregion

    #region Press
    // A line is a public method of MenuManager and its argument, if it takes one, called as a
    // Button's OnClick calls it and followed by one frame; or "wait S" for S seconds of game time.
    static void Press(MenuManager menu, string line)
    {
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        MethodInfo button = words.Length == 0 ? null : typeof(MenuManager).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (words.Length == 2 && words[0] == "wait")
        {
            Engine.Wait(float.Parse(words[1]));
        }
        else if (button == null || button.GetParameters().Length != words.Length - 1)
        {
            Console.WriteLine("No button: " + line);
        }
        else
        {
            object[] argument = words.Skip(1).Select(word => Convert.ChangeType(word, button.GetParameters()[0].ParameterType)).ToArray();
            button.Invoke(menu, argument);
            Engine.Frame();
        }
    }
    #endregion

    #region Show
    static void Show(MenuManager menu)
    {
        List<string> shown = new List<string>();
        List<string> locks = new List<string>();
        foreach (FieldInfo field in sceneFields)
        {
            object value = field.GetValue(menu);
            if (value is GameObject panel && panel.activeInHierarchy)
            {
                shown.Add(field.Name);
            }
            else if (value is GameObject[] images)
            {
                locks.Add(field.Name + ":" + string.Concat(Enumerable.Range(0, images.Length).Where(i => images[i].activeInHierarchy).Select(i => " " + i)));
            }
        }
        Console.WriteLine("shown: " + string.Join(", ", shown));
        Console.WriteLine("locks shown: " + string.Join("; ", locks));
        Console.WriteLine("objective: \"" + menu.ObjTxt.text + "\" | " + menu.LevelTxt.text + " | cash: " + menu.CashTxt.text
            + " | sensitivity: " + menu.sensitivityText.text + " | coins: " + menu.TotalCashMain.text);
        Console.WriteLine("loading bar: " + menu._loadingBar.size + " | scene: " + SceneManager.GetActiveScene().buildIndex);
    }
    #endregion

    #region Main
    static void Main()
    {
        MenuManager menu = Build();
        Engine.Frame();
        Show(menu);
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            Press(menu, line);
            Show(menu);
        }
        if (Application.isPlaying)
        {
            Application.Quit();
        }
    }
    #endregion
}
