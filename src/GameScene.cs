/*
 * Scene loader that persists across scenes. On start it resumes from saved progress, and its
 * public methods load the next, skipped or current level. Each load sets GameManager's static
 * LevelId, levelTemp and SaveID before loading the template's scene, so the new GameManager reads
 * them in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class GameScene : PBase
{
    const float LoadSceneTime = 1.0f;
    public static GameScene Inst=null;
    public static int maxlevel
    {
        get
        {
            // With 20 templates this is 1020.
            return LevelTemplate.Lis().Count + 1000;
        }
    }
    protected override void SuperStart()
    {
        GameManager.IsEdit = false;
        Inst = this;
        DontDestroyOnLoad(gameObject);
        int maxLevel = UserData.MaxPassLevel.GetInt();
        string nowLevelNode = UserData.NowLevelNode.GetValue();
        int index = 1;
        // The saved node has the form "index/max". When index equals max the saved level is
        // complete, so play moves to the next level at save point 1. Example: "1/1" with
        // MaxPassLevel 1005 loads 1006 at index 1.
        if(nowLevelNode!=string.Empty)
        {
            string[] nodes = nowLevelNode.Split('/');
            index = int.Parse(nodes[0]);
            int max = int.Parse(nodes[1]);
            if (index == max)
            {
                maxLevel++;
                index = 1;
            }
        }
        // The first load has no delay and no cover panel.
        LoadScene(maxLevel, index, false);
    }
    /// <summary>
    /// 下一关
    /// </summary>
    public void NextLevel()
    {
        int level = GameManager.LevelId;
        level++;
        LoadScene(level, 1);
    }
    /// <summary>
    /// 跳过此关
    /// </summary>
    public void SkipLevel()
    {
        // Records the same progress as a boss win, but adds no gold.
        UserData.MaxPassLevel.SetValue(GameManager.LevelId, true);
        UserData.NowLevelNode.SetValue("1/1", true);
        int bestLevel = UserData.BestLevel.GetInt();
        int newBestLevel = GameManager.LevelId + 1;
        if (bestLevel < newBestLevel)
        {
            UserData.BestLevel.SetValue(newBestLevel, true);
        }
        NextLevel();
    }


    public void RePlayLevel()
    {
        LoadScene(GameManager.LevelId, GameManager.SaveID);
    }
    private void LoadScene(int key,int index,bool needCallBack=true)
    {
        UIAPI.DestroyHostageImage();
        // Ids past the last level clamp to it and restart at save point 1.
        if (key>maxlevel)
        {
           key = maxlevel;
            index = 1;
        }
        if (needCallBack)
        {
            UIAPI.OpenKeepOutPanel();
            StartCoroutine(DoLoadScene(LoadSceneTime, key, index));
            // CallBack removes itself after the next scene load and closes the cover panel.
            SceneManager.sceneLoaded += CallBack;
        }
        else
        {
            StartCoroutine(DoLoadScene(0, key, index));
        }

    }
    IEnumerator DoLoadScene(float time, int key,int index)
    {
        // A realtime wait, so a slowed time scale does not lengthen the delay.
        yield return new WaitForSecondsRealtime(time);
        GameManager.LevelId = key;
        GameManager.levelTemp = LevelTemplate.Tem(key);
        GameManager.SaveID = index;
        SceneManager.LoadScene(LevelTemplate.Tem(key).sceneId.ToString()) ;
    }
    public void CallBack(Scene scene, LoadSceneMode sceneType)
	{
        SceneManager.sceneLoaded -= CallBack;
        UIAPI.CloseKeepOutPanel();
	}
    private void OnDestroy()
    {
        Inst = null;
    }
}
