/*
 * Runs the gambling house building and keeps its prize list in the static GamblingGoodList, which
 * all instances share. SetupMe decodes the building's binary data into that list, then runs the
 * base setup and refreshes the slot bubble. UpdateMe watches the public static UpdateGamblingItem
 * flag; when it is set, UpdateMe takes the list held by the user info manager, forces the bubble
 * on and broadcasts a UI message. The bubble is shown only when no entry has status 1 and the
 * building is not marked as new. nowId holds the id of whichever instance ran SetupMe last.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// 赌场
/// </summary>
public class CacinoBuilding : BaseGameBuilding
{
    public static List<GamblingItem> GamblingGoodList = new List<GamblingItem>();
    public static List<GamblingItem> OtherGamblingGoodList = new List<GamblingItem>();
    public static bool UpdateGamblingItem = false;
    public static uint nowId = 0;

    public CacinoBuilding(uint idValue)
        : base(idValue)
    {
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_GamblingHouse;
    }

    public override void GetIn()
    {
        base.GetIn();

        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            // In the upgrade state the base button list is already built, and this re-points
            // button 1 so it opens the casino function.
            GameObject obj = HomelandUIMnger.UiOwnerHomeLand;
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(obj, 1, obj, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.PlayCasino, UI_Type_Resources.None, 0);
        }

    }

    public override void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
    {
        nowId = id;

        List<byte> shopData = bInfo.data_bin.GetValue();
        if (shopData != null && shopData.Count > 0)
        {
            byte[] val = shopData.ToArray();
            int index = 0;

            // The data is one count byte followed by count records of 12 bytes each: a status
            // byte, a type byte, a uint32 goods ID, a uint32 goods number and a uint16 quality.
            // BitConverter reads them in the machine's byte order. For example, a count of 2
            // requires exactly 1 + 2 * 12 = 25 bytes.
            int count = val[index++];
            int checkLength = 1 + count * 12;

            // The list is cleared before the length check, so data whose length does not match
            // leaves the list empty instead of keeping the old items.
            GamblingGoodList.Clear();

            if (checkLength == shopData.Count)
            {
                for (int i = 0; i < count; i++)
                {
                    GamblingItem item = new GamblingItem();

                    byte status = val[index];
                    index++;

                    byte detail = val[index];
                    index++;

                    uint goodsID = BitConverter.ToUInt32(val, index);
                    index += 4;

                    uint goodsNum = BitConverter.ToUInt32(val, index);
                    index += 4;

                    ushort quality = BitConverter.ToUInt16(val, index);
                    index += 2;

                    item.status.SetValue(status);
                    item.goodsType.SetValue(detail);
                    item.goodsID.SetValue(goodsID);
                    item.goodsNum.SetValue(goodsNum);
                    item.quality.SetValue(quality);

                    GamblingGoodList.Add(item);
                }
            }
        }

        base.SetupMe(bInfo, bUpInfo);
        // The bubble is worked out from the list that was just decoded above.
        ShowBubble(GetIsShowBubble());
    }

    public override void UpdateMe(float timePassed)
    {
        base.UpdateMe(timePassed);

        if (UpdateGamblingItem)
        {
            // The flag is cleared first, so each time it is raised the list is replaced only once.
            UpdateGamblingItem = false;
            GamblingGoodList = GameManager.UserInfoMgr.GamblingItemFromSv;

            // Forced on here without checking item statuses; ShowBubble can still hide it for a
            // building marked as new.
            ShowBubble(true);

            HomelandUIMnger.BroadCast("OnUpdataCasinoSuccess");
        }
    }

    public override void ShowFunction(bool bFromUI)
    {
        // Opened from the UI, the casino screen goes on top of the current stack; otherwise the
        // stack is reset.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_Casino, 0,
            bFromUI ? UIOpenOption.None : UIOpenOption.ResetStack);
    }

    public bool GetIsShowBubble()
    {
        // Returns false as soon as any item has status 1. An empty list gives true.
        for (int i = 0; i < GamblingGoodList.Count; i++)
        {
            if (GamblingGoodList[i].status.GetValue() == 1)
            {
                return false;
            }
        }

        return true;
    }

    public static void ShowBubble(bool isShow)
    {
        // Even when a show is asked for, the bubble stays hidden while the gambling house is still
        // in the new-building list.
        if (isShow && NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BUILDING_NEW, (uint)BuildingDetailType_Enum.BuildingDType_GamblingHouse))
        {
            isShow = false;
        }

        GameHomeland gameHomeland = GameHomeland.gCtl;
        // The icon is set on the slot of the first gambling house the homeland finds; passing
        // false hides it.
        IGameBuilding building = gameHomeland.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_GamblingHouse);
        gameHomeland.SetSlotIcon(building.SlotIndex, isShow, 0, 0.0f, 0);
    }
}
