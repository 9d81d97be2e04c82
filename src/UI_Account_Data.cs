using UnityEngine;
using System.Collections.Generic;

// For replay level or enter next level.
public class UI_Account_Data : MonoBehaviour 
{
    #region Level
    /// <summary>
    /// Each page reference must be assigned in the Inspector, because every setter and
    /// SetPage_SwitchTo uses it without a null check.
    /// </summary>
    public UI_Account_Update_Level Update_Level;
    #endregion // Level

    #region Attack
    public UI_Account_Update_Attack Update_Attack;
    #endregion // Attack

    #region Account
    public UI_Account_Update_SoldierList Update_SoldierList;
    public UI_Account_Update_HeroList Update_HeroList;
    #endregion // Account

    public GameObject TweenAwakeObject;
    public Camera Cam;

    /// <summary>
    /// Awake runs once, the first time the object becomes active, so these tweens do not replay
    /// when the window is hidden and shown again.
    /// </summary>
    private void Awake( )
    {
        // GetComponents only looks at TweenAwakeObject itself, not its children. TweenAwakeObject
        // must be assigned in the Inspector, or Awake throws before any tween plays.
        UITween_Alpha[] Tween = TweenAwakeObject.GetComponents<UITween_Alpha>( );
        foreach( UITween_Alpha O in Tween )
        {
            if( O != null )
                O.Play( true, true );
        }
    }


    /// <summary>
    /// The int is widened to the float that Unity uses for depth. A camera with a higher depth
    /// draws over cameras with lower depth.
    /// </summary>
    public void SetCameraDepth( int Depth )
    {
        Cam.depth = Depth;
    }

    #region Level

    /// <summary>
    /// Set the level page's bottom button(e.g. replay, nextlevel).
    /// </summary>
    /// <param name="fun_target">Button send message to this object.</param>
    /// <param name="fun_name">Send message to object's function.</param>
    /// <param name="fun_par">Send message's parameter.</param>
    public void SetLevel_BottomButton( GameObject fun_target, string fun_name, int fun_par )
    {
        Update_Level.SetLevel_BottomButton( fun_target, fun_name, fun_par );
    }

    /// <summary>
    /// Set level page's state(win/failed).
    /// </summary>
    public void SetLevel_State( bool isWin )
    {
        Update_Level.SetLevel_State( isWin );
    }

    public void SetLevel_individual_ModeState( bool isWin )
    {
        Update_Level.Set_individual_Mode( isWin );
    }
    /// <summary>
    /// Set level page's title.
    /// </summary>
    /// <param name="InstanceNameID">Instance's name id.</param>
    public void SetLevel_Title( int InstanceNameID )
    {
        Update_Level.SetLevel_Title( InstanceNameID );
    }

    /// <summary>
    /// Set level page's item list data.
    /// When use this function it will play sorting animation.
    /// </summary>
    /// <param name="index">List index.</param>
    /// <param name="ItemStruct">Item data.</param>
    public void SetLevel_ItemListData( int index, UI_Struct_ComplexItem ItemStruct )
    {
        Update_Level.SetLevel_ItemListData( index, ItemStruct );
    }

    /// <summary>
    /// If you need a item's button call this function,
    /// when you press this button the fun_target.fun_name(fun_par) will perform.
    /// </summary>
    public void SetLevel_ItemListButton( int index, GameObject fun_target, string fun_name, object fun_par )
    {
        Update_Level.SetLevel_ItemListButton( index, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Add a item to item list, when use this function it will not play sorting animation.
    /// </summary>
    /// <param name="index">List index.</param>
    /// <param name="ItemStruct">Item data.</param>
    public void SetLevel_AddItem( int index, UI_Struct_ComplexItem ItemStruct )
    {
        Update_Level.SetLevel_AddItem( index, ItemStruct );
    }

    /// <summary>
    /// Change the item' information, but the change can only be Count.
    /// </summary>
    /// <param name="index">List index.</param>
    /// <param name="Count">New count.</param>
    public void Change_ItemListCount( int index, int Count )
    {
        Update_Level.Change_ItemListCount( index, Count );
    }

    /// <summary>
    /// Change the item' information, and you can change all the information.
    /// </summary>
    /// <param name="index">List index.</param>
    /// <param name="ItemStruct">New item data.</param>
    public void Change_ItemList( int index, UI_Struct_ComplexItem ItemStruct )
    {
        Update_Level.Change_ItemList( index, ItemStruct );
    }

    /// <summary>
    /// Display the next level button.
    /// </summary>
    public void ShowButton_Next( )
    {
        Update_Level.ShowButton_Next( );
    }

    /// <summary>
    /// Get the item's position, you can use this data to play particle effect.
    /// </summary>
    public Vector3 GetItemList_Position( int index )
    {
        return Update_Level.GetItemList_Position( index );
    }

    /// <summary>
    /// Get level page's animation finish time.
    /// </summary>
    public float GetLevel_AnimeFinishTime( )
    {
        return Update_Level.GetLevel_AnimeFinishTime( );
    }

    #endregion // Level

    #region Attack

    /// <summary>
    /// Set the attack page's bottom button(e.g. replay, nextlevel).
    /// </summary>
    /// <param name="fun_target">Button send message to this object.</param>
    /// <param name="fun_name">Send message to object's function.</param>
    /// <param name="fun_par">Send message's parameter.</param>
    public void SetAttack_BottomButton( GameObject fun_target, string fun_name, int fun_par )
    {
        Update_Attack.SetAttack_BottomButton( fun_target, fun_name, fun_par );
    }

    /// <summary>
    /// Set the attack page's spoil data.
    /// </summary>
    /// <param name="evaluate">Battle evaluate.</param>
    /// <param name="credit">Battle credit.</param>
    /// <param name="percent">Percent</param>
    /// <param name="time">Battle time.</param>
    /// <param name="Spoil_golds">Gain golds.</param>
    /// <param name="Spoil_Cry">Gain crys.</param>
    /// <param name="Spoil_Rune">Gain runes.</param>
    public void SetAttack_Info( UI_Type_BattleEvaluate evaluate, int credit, int percent, string time, int Spoil_golds, int Spoil_Cry, int Spoil_Rune )
    {
        Update_Attack.SetAttack_Info( evaluate, credit, percent, time, Spoil_golds, Spoil_Cry, Spoil_Rune );
    }

    /// <summary>
    /// Set attack page's state(win/failed).
    /// </summary>
    public void SetAttack_State( bool isWin )
    {
        Update_Attack.SetAttack_State( isWin );
    }


    #endregion // Attack

    #region Account
    /// <summary>
    /// The index is passed through unchanged, so any range checking is left to the soldier list
    /// panel.
    /// </summary>
    public void SetAccount_KillList_Unit( int index, UI_Type_Icon unit_Type, int unit_id, int count )
    {
        Update_SoldierList.SetAccount_KillList_Unit( index, unit_Type, unit_id, count );
    }

    public void SetAccount_LostList_Unit( int index, UI_Type_Icon unit_Type, int unit_id, int count )
    {
        Update_SoldierList.SetAccount_LostList_Unit( index, unit_Type, unit_id, count);
    }

    /// <summary>
    /// The levels and experience values are passed through as given. This method does not check
    /// that the level after is at least the level before.
    /// </summary>
    public void SetAccount_HeroList_Hero( int index, int unit_id, int unit_level_before, int unit_level_after, int exp_now, int exp_get )
    {
        Update_HeroList.SetAccount_HeroList_Hero( index, unit_id, unit_level_before, unit_level_after, exp_now, exp_get );
    }


    /// <summary>
    /// Account page.
    /// If you need a button call this function.
    /// When you press this button the fun_target.fun_name(fun_par) will perform.
    /// </summary>
    /// <param name="fun_target">Button send message to this object.</param>
    /// <param name="fun_name">Send message to object's function.</param>
    /// <param name="fun_par">Send message's parameter.</param>
    public void SetAccount_BottomButton( GameObject fun_target, string fun_name, int fun_par )
    {
        // The account page's bottom button belongs to the soldier list panel, so the call goes to
        // Update_SoldierList.
        Update_SoldierList.SetAccount_BottomButton( fun_target, fun_name, fun_par ); 
    }

    #endregion // Account



    /// <summary>
    /// Switch the window.
    /// </summary>
    /// <param name="Type">Page to change to.</param>
    public void SetPage_SwitchTo( UI_Type_AccountPage Type )
    {
        // Each case hides the other two pages before showing its own, so only one page is visible
        // after a switch. Update_HeroList is never shown or hidden here; only its sorting runs
        // with the account page. Any other value changes nothing.
        switch( Type )
        {
            #region Level
            case UI_Type_AccountPage.Level:
                Update_SoldierList.Disappear( );
                Update_Attack.Disappear( );
                Update_Level.Display( );
                break;
            #endregion // Level
            
            #region Attack
            case UI_Type_AccountPage.Attack:
                Update_SoldierList.Disappear( );
                Update_Level.Disappear( );
                Update_Attack.Display( );
                break;
            #endregion // Attack

            #region Account
            case UI_Type_AccountPage.Account:
                Update_Level.Disappear( );
                Update_Attack.Disappear( );
                Update_SoldierList.Display( );
                // Sorting runs only after the soldier list is displayed, and it runs again on
                // every switch to the account page.
                Update_SoldierList.SetAccount_SoldierListSorting( );
                Update_HeroList.SetAccount_HeroListSorting( );
                break;
            #endregion // Account

            default:
                break;
        } 
    }


    /// <summary>
    /// Display and Open do the same thing. Neither one picks a page, so call SetPage_SwitchTo to
    /// choose what is visible.
    /// </summary>
    public void Display( )
    {
        gameObject.SetActive( true );
    }

    public void Disappear( )
    {
        // Unlike Close, this destroys the whole window at the end of the frame, so Display or Open
        // cannot bring it back afterwards. The caller must build a new instance to show the
        // results again.
        Destroy(gameObject);
    }


    #region Legacy

    /// <summary>
    /// Open this window.
    /// </summary>
    public void Open( )
    {
        gameObject.SetActive( true );
    }

    /// <summary>
    /// Close this window.
    /// </summary>
    public void Close( )
    {
        // Close only deactivates the window, so its data and buttons stay in place for a later
        // Open.
        gameObject.SetActive( false );
    }
	
	#endregion
}
