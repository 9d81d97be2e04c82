using UnityEngine;

/// <summary>
/// One hero card of the hero list. It is the hero info card with the parts only the list card
/// has: the sprites greyed out for heroes not yet summoned, the summon condition, the info button
/// and the new-hero mark.
/// </summary>
public class UI_Hero_Update_HeroList_sub : UI_Hero_Update_HeroInfo_sub
{
	public UISprite Bak_sprite_bak;
	public UIButtonMessage_Plus Button_info;
	public UISprite Exp_sprite_bak;
	public UISprite Exp_sprite_bar;
	public UISprite Exp_sprite_icon;
	public UISprite Icon_sprite_bak;
	public GameObject Icon_obj_condition;
	public UILabel Icon_label_condition;
	public UISprite Info_sprite_1;
	public UISprite Info_sprite_2;
	public UISprite Info_sprite_3;
	public UISprite Level_sprite_bak;
	public GameObject NewMark;
}
