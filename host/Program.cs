// The start: boots the game as Unity would, shows Home and the coins, loads the saved level, taps
// to start it, and prints what is open and what was saved.
using System;
using UnityEngine;

Boot.BuildLevel = Boot.BuildLevelPlaceholders;
Boot.Start();
Engine.Run(2f);
Console.WriteLine("Scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + ", level " + GameManager.LevelId);
Console.WriteLine("Open: " + string.Join(", ", Boot.OpenPanels()) + "; coins " + MoneyPanel.instance.ccMoneyText_Text.text);
Engine.Tap();
Engine.Run(2f);
Console.WriteLine("After the tap, open: " + string.Join(", ", Boot.OpenPanels()));
Console.WriteLine("Saved: level " + UserData.MaxPassLevel.GetValue() + " node '" + UserData.NowLevelNode.GetValue()
    + "' best " + UserData.BestLevel.GetValue() + " gold " + UserData.Gold.GetValue() + " gun " + UserData.NowGun.GetValue()
    + " skin " + UserData.NowSkin.GetValue());
