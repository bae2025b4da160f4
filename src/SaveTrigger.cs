/*
 * Checkpoint trigger. The first time the Role stays inside it, it lights the save building if this
 * checkpoint is not already the saved one, and records progress as "number/total". It also moves
 * GameManager.SaveID here. totalNumber counts every SaveTrigger in the scene at Start; the
 * checkpoint whose number equals that total also finishes the level. An optional shop halts the
 * role and opens. The empty OnTriggerExit override leaves IsTrigger set, so each instance fires
 * once.
 */
using UnityEngine;

public class SaveTrigger : TriggerBase
{
    public int number;
    private int totalNumber;

    [EnumAttirbute("存档点")]
    public GameObject saveBuilding;

    [EnumAttirbute("商店")] public OpenShop shop;

    private void Start()
    {
        // A scene with a single SaveTrigger (total 1) skips the progress saving and level finish
        // below.
        totalNumber = (FindObjectsOfType(typeof(SaveTrigger)) as SaveTrigger[]).Length;
        // When the level is reloaded at this checkpoint, its building starts in the active state.
        if (saveBuilding != null && GameManager.SaveID == number)
        {
            saveBuilding.transform.Find("save_unacttive").gameObject.SetActive(false);
            saveBuilding.transform.Find("save_active").gameObject.SetActive(true);
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (IsTrigger) return;
        Role role = other.GetComponent<Role>();
        if (role == null) return;
        IsTrigger = true;
        // Visuals, sound, text and analytics run only for a checkpoint that is not already saved;
        // LevelEnd is reported with number − 1 and LevelStart with number.
        if (saveBuilding != null && GameManager.SaveID != number)
        {
            saveBuilding.transform.Find("save_unacttive").gameObject.SetActive(false);
            saveBuilding.transform.Find("save_active").gameObject.SetActive(true);
            Common.PlaySoundEffect("Game:load_ammo");
            if (!GameManager.IsEdit)
            {
                //显示savetext
                UIAPI.ShowSceneText(TextType.SavePointText, saveBuilding.transform.position + Vector3.up);
                RenveVanHelper.LevelEnd(RenveVanHelper.LevelEndType.Success, 0, number - 1);
                RenveVanHelper.LevelStart(RenveVanHelper.LevelStartType.FromSaveTrigger, number);
            }
        }
        UIAPI.LightGameContentItem();
        if (GameManager.LevelId > 0 && totalNumber != 1)
        {
            UserData.MaxPassLevel.SetValue(GameManager.LevelId, true);
            // For example, the 2nd of 5 checkpoints stores "2/5".
            UserData.NowLevelNode.SetValue(number + "/" + totalNumber, true);
            GameManager.SaveID = number;
        }

        // The last checkpoint kills the remaining enemies, with the second flag true only when
        // there is no shop. It raises BestLevel to LevelId + 1 if that is higher, so LevelId 7
        // makes it at least 8.
        if (totalNumber != 1 && totalNumber == number)
        {
            GameManager.KillAllEnemy(false, shop == null);
            int bestlevel = UserData.BestLevel.GetInt();
            int newBestLevel = GameManager.LevelId + 1;
            if (bestlevel < newBestLevel)
            {
                UserData.BestLevel.SetValue(newBestLevel, true);
            }
            if (!GameManager.IsEdit)
                RenveVanHelper.LevelEnd(RenveVanHelper.LevelEndType.Success, GameManager.AddGold,number);
        }
        if (shop != null)
        {
            Role.Inst.ChangeAction(ActionTrigger.AcitonType.Idle);
            shop.Open();
        }
    }

    protected override void OnTriggerExit(Collider other)
    {
    }
}
