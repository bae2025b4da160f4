/*
 * A selectable gun entry driven by its toggle. Turning it on equips the gun, announces it through
 * EventManager, stores it in UserData and starts swinging the model. The swing is a chain of tween
 * and coroutine: rotate to -180, wait one second of real time, rotate to 0, wait, rotate to -180,
 * and so on until the toggle turns off and the chain is stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class GunItem : ItemBase
{
    private Image selfImage;
    public Image SelfImage
    {
        get
        {
            if (selfImage == null)
                selfImage = GetComponent<Image>();
            return selfImage;
        }
    }
    public GunData gunData;
    public Transform gunModel;
    DG.Tweening.Tweener RoteTweener;
    Coroutine coroutine;
    public override void InitStart(ToggleGroup _toggleGroup, int level = 1001)
    {
        base.InitStart(_toggleGroup, level: 1001);
        gunData = new GunData(level);
    }
    public override void FlushUI(bool isOn)
    {
        if (isOn)
        {
            // Selecting an item that is already chosen switches to HomePanel and returns before
            // base.FlushUI runs.
            if (IsChoose)
            {
                Root.ChangePanel(UIPanelType.HomePanel, UIParentLayer.Low, UIPanelType.GunPanel);
                return;
            }
            else
            {
                ChangeGun();
                GunPanel.ClickItem = gameObject;
            }
            Debug.Log($"<color=cyan>{"选中"}</color>");
        }
        else
        {
            Debug.Log($"<color=cyan>{"未选中"}</color>");
            // The pending wait must stop before NotChoose; otherwise the coroutine would start
            // another turn after the model has been sent back to zero.
            if (coroutine != null)
                StopCoroutine(coroutine);
            NotChoose();
        }
        base.FlushUI(isOn);
    }
    public void NotChoose()
    {
        KillTweener();
        MyDotween.Rote(gunModel, new Vector3(0f, 0f, 0f), 0.5f);
        SelfImage.sprite = Root.Instance.GetGameSprite("changegun_show");
    }
    private void KillTweener()
    {
        RoteTweener.Pause();
        RoteTweener.Kill();
    }
    public override void ResetData()
    {
        if (coroutine != null)
            StopCoroutine(coroutine);
        KillTweener();
        gunModel.localRotation = Quaternion.Euler(Vector3.zero);
    }

    void ChangeGun()
    {
        Debug.Log($"<color=cyan>{"更换枪械"}</color>");
        Common.PlaySoundEffect("Main:button_changegun");
        EventManager.Instance.Dispatch("INIT_GUNDATA", gunData);
        UserData.NowGun.SetValue(gunData.gunLevel, true);
        SelfImage.sprite =  Root.Instance.GetGameSprite("changegun_equipt");
        MyDotween.Rote(ref RoteTweener, gunModel, new Vector3(0f,-180f,0f), 1f, StartCtoutine);
        EventManager.Instance.Dispatch("UIROLE_CHANGEGUN", gunData.gunLevel);
    }
    void StartCtoutine()
    {
        coroutine = StartCoroutine(Rote());
    }
    /// <summary>
    /// angle picks the next link in the chain. After a turn to 0, the callback starts Rote(-180);
    /// after a turn to -180, it starts Rote(0). Each turn is preceded by a one-second realtime
    /// wait.
    /// </summary>
    IEnumerator Rote(float angle = 0f)
    {
        yield return new WaitForSecondsRealtime(1f);
        System.Action act;
        if (angle == 0f)
            act = StartCall;
        else
            act = StartCtoutine;
        MyDotween.Rote(ref RoteTweener, gunModel, new Vector3(0f, angle, 0f), 1f, act);
    }
    void StartCall()
    {
        coroutine = StartCoroutine(Rote(-180f));
    }

    public void InitGun()
    {
        // A Toggle reacts only when its value actually changes, so switching it off and then on
        // makes listeners run even if it was already on.
        toggle.isOn = false;
        toggle.isOn = true;
        GunPanel.ClickItem = gameObject;
    }

    public void TurnOff()
    {
        toggle.isOn = false;
    }
}
